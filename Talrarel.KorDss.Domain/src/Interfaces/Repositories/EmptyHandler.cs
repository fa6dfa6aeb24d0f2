/*
 * A parameterless void callback, used by the site and site group change events.
 */
namespace Talrarel.KorDss.Domain.Interfaces.Repositories
{
    public delegate void EmptyHandler();
}
