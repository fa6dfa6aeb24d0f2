/*
 * Declares a parameterless void delegate for the binary log import-complete event.
 */
namespace Talrarel.KorDss.Modules.DataView.Services
{
    public delegate void ExoBinaryLogFileImportCompleteEventHandler();
}
