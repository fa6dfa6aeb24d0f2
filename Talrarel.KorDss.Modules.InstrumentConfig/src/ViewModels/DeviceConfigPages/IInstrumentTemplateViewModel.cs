/*
 * Adds an IsValid check to getting and setting an InstrumentConfig model on a template page.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    using Talrarel.KorDss.Domain.Models.Config;

    public interface IInstrumentTemplateViewModel
    {
        bool IsValid();
        InstrumentConfig GetModel();
        void SetModel(InstrumentConfig model);
    }
}
