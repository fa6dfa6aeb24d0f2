/*
 * Reports progress as an int value together with a change event.
 */
using System.ComponentModel;

namespace Talrarel.KorDss.Domain.Interfaces
{
    public interface IProgressReporter
    {
        event ProgressChangedEventHandler ProgressChangedEvent;

        int CurrentProgress { get; }
    }
}
