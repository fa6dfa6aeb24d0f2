/*
 * Read-only progress report: completion flag, message text and percentage.
 */
using System;

namespace Talrarel.KorDss.Domain.Services.Progress
{
    public interface IImportProgressMessage
    {
        Boolean IsComplete { get; }
        String Message { get; }
        Percentage Progress { get; }
    }
}
