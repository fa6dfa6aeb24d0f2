/*
 * Three auto-stable states with fixed numbers: 0, 1 and 2.
 */
namespace Talrarel.KorDss.Domain.Enums
{
    public enum AutoStableType
    {
        Enabled_Audio = 0,
        Enabled_NoAudio = 1,
        Disabled = 2
    }
}
