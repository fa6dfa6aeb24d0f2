namespace Talrarel.KorDss.Domain.Services
{
    using Talrarel.ElroLin;
    /// <summary>
    /// A cancelled sync also ends with this event, with Canceled as the type.
    /// </summary>
    public delegate void SyncEndedEventHandler(SyncEndedType syncEndedType, IHandheld connectedDevice);

    public enum SyncEndedType
    {
        /// <summary>
        /// The sync completed. The same value as Finished.
        /// </summary>
        Completed = Finished,

        Finished = 0, 
        Canceled = 1,

        /// <summary>
        /// The sync succeeded. The same value as Finished.
        /// </summary>
        Success = Finished
    }
}
