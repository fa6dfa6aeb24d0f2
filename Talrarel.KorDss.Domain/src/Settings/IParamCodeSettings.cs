/*
 * Reports whether a parameter code is enabled and raises an event when enablement changes.
 */
namespace Talrarel.KorDss.Domain.Settings
{
    using Talrarel.Common.Enums;

    public interface IParamCodeSettings
    {
        bool IsEnabled(ParamCode parameter);

        event ParamCodeEnablementChangedEventHandler ParamCodeEnablementChangedEvent;
    }
}
