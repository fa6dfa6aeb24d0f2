/*
 * Reads the current language and decimal radix from the PC settings.
 */
using Talrarel.KorDss.Domain.Enums;

namespace Talrarel.KorDss.Domain.Interfaces
{
    public interface IPcSettings
    {
        HandheldLanguage CurrentLanguage { get; }
        RadixType CurrentRadixType { get; }
    }
}
