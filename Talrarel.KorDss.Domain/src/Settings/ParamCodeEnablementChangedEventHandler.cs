/*
 * Parameterless handler type signalling that parameter enablement changed.
 */
namespace Talrarel.KorDss.Domain.Settings
{
    public delegate void ParamCodeEnablementChangedEventHandler();
}
