/*
 * Exposes one ping reply's IPStatus as a read-only property.
 */
using System.Net.NetworkInformation;

namespace Talrarel.KorDss.Shell.Services
{
    public interface IPingReplyProvider
    {
        IPStatus Status { get; }
    }
}
