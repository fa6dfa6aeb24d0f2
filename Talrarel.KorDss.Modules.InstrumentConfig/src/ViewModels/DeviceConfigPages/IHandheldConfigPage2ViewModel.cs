/*
 * Declares getting a HandheldConfig model from a page view model and loading one into it.
 */
using Talrarel.KorDss.Domain.Models.Config.Handheld;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public interface IHandheldConfigPage2ViewModel
    {
        HandheldConfig GetModel();
        void SetModel(HandheldConfig model);
    }
}
