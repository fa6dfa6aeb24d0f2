namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    /// <summary>
    /// This interface defines the viewmodel of the instrument map: the device tree and the
    /// calibration details of the selected node. Its view takes the class itself.
    /// </summary>
    public interface IInstrumentMapViewModel
    {
    }
}
