/*
 * Fixed message for a finished import: always complete, at Percentage.Max, with empty text.
 */
namespace Talrarel.KorDss.Domain.Services.Progress
{
    public class CompleteProgressMessage : IImportProgressMessage
    {
        public bool IsComplete
        {
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public Percentage Progress
        {
            get { return Percentage.Max; }
        }
    }
}
