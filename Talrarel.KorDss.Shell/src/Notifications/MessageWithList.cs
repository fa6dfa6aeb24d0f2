/*
 * Formats a heading, a list of items one per line, and optional closing text into a single string
 * used as a notification body.
 */
namespace Talrarel.KorDss.Shell.Notifications
{
	public class MessageWithList
	{

		private readonly string _beginning;
		private readonly System.Collections.Generic.IEnumerable<string> _items;
		private readonly string _end;

		public MessageWithList(string beginning, System.Collections.Generic.IEnumerable<string> items, string end)
		{
			_beginning = beginning;
			_items = items;
			_end = end;
		}

		public MessageWithList(string beginning, System.Collections.Generic.IEnumerable<string> items)
			: this(beginning, items, "")
		{

		}

		/// <summary>
		/// Every item, including the last, gets a trailing line break, and the items are enumerated
		/// again on each ToString call.
		/// </summary>
		private string GetItemsString(System.Collections.Generic.IEnumerable<string> items)
		{
			var message = new System.Text.StringBuilder();

			foreach (string item in items)
			{
				message.Append(item + System.Environment.NewLine);
			}

			return message.ToString();
		}

		public override string ToString()
		{
			// Example with NewLine as \n: beginning B, items a and b, end E gives B\n\na\nb\n\nE;
			// with no items it gives B\n\n\nE.
			var message =
				   _beginning
				   + System.Environment.NewLine
				   + System.Environment.NewLine
				   + GetItemsString(_items)
				   + System.Environment.NewLine
				   + _end;

			return message;
		}
	}
}
