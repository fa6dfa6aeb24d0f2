/*
 * Read-only title and message text; IYesNoNotification builds on this.
 */
namespace Talrarel.KorDss.Common.Interfaces
{
    public interface INotification
    {
        string Title { get;  }
        string Message { get; }
    }
}
