/*
 * Parameterless handler type signalling that sync was canceled.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public delegate void SyncCanceledEventHandler();
}
