/*
 * Parameterless handler type signalling that the handheld state changed.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public delegate void HandheldStateChangedEventHandler();
}
