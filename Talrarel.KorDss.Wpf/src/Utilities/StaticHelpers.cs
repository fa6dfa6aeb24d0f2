namespace Talrarel.KorDss.Wpf.Utilities
{
	public static class StaticHelpers
	{
		/// <summary>
		/// R# no likees it, but it is defnitely needed here
		/// </summary>
		public static bool IsSameAndMakeSameIfDifferent<T>(this T compare1, ref T compare2)
		{
			var isEqual = false;
			if(compare1 == null && compare2 == null)
			{
				isEqual = true;
			}
			else if(compare1 != null)
			{
				isEqual = compare1.Equals(compare2);
				if (!isEqual) 
				{
					compare2 = compare1;
				}
			}
			else
			{
				compare2 = compare1;
			}
			return isEqual;
		}
	}
}
