/*
 * Has no members at all; an instance is distinguished only by its type.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{
    public class MeasurementRecordingStoppingMessage
    {
    }
}
