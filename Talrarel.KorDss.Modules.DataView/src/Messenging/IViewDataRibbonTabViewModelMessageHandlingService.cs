namespace Talrarel.KorDss.Modules.DataView.Messenging
{
    /// <summary>
    /// Turns the navigation messages meant for the view data ribbon tab into its navigation.
    /// </summary>
    public interface IViewDataRibbonTabViewModelMessageHandlingService : IMessageHandlerService
    {
    }
}
