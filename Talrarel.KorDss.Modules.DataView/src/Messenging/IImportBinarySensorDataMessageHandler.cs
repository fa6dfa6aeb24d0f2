namespace Talrarel.KorDss.Modules.DataView.Messenging
{
    /// <summary>
    /// Imports the EXO binary log files an ImportBinarySensorDataMessage names.
    /// </summary>
    public interface IImportBinarySensorDataMessageHandler : IMessageHandlerService
    {
    }
}
