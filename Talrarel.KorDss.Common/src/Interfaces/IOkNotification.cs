namespace Talrarel.KorDss.Common.Interfaces
{
    /// <summary>
    /// A notification the user only acknowledges with OK.
    /// </summary>
    public interface IOkNotification : INotification
    {
    }
}
