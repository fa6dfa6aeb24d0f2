/*
 * A notification whose title and message come with the actions to run on a yes or no answer.
 */
namespace Talrarel.KorDss.Common.Interfaces
{
    public interface IYesNoNotification : INotification
    {
        void DoYes();
        void DoNo();
    }
}
