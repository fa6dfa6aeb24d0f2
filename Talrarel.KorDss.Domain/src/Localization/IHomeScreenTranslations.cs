/*
 * Localized home screen text: a missing user manual, connection states and actions, the connection
 * panel title and an empty label.
 */
namespace Talrarel.KorDss.Domain.Localization
{
    public interface IHomeScreenTranslations
    {
        string UserManualNotFound { get; }
        string TheUserManualCannotBeLocated { get; }
        string Connected { get; }
        string Disconnected { get; }
        string Disconnect { get; }
        string Connect { get; }
        string InstrumentConnectionPanel { get; }
        string Empty { get; }
    }
}
