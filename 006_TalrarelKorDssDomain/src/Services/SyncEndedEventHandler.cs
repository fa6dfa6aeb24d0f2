namespace Talrarel.KorDss.Domain.Services
{
    using Talrarel.ElroLin;
    /// <summary>
    /// A cancelled sync also ends with this event, with Canceled as the type.
    /// </summary>
    public delegate void SyncEndedEventHandler(SyncEndedType syncEndedType, IHandheld connectedDevice);

    public enum SyncEndedType
    {
        Finished = 0, 
        Canceled = 1
    }
}
