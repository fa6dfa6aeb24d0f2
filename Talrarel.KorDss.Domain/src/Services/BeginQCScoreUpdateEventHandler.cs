/*
 * Handler type for the start of a QC score update, given the current device's serial number.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public delegate void BeginQCScoreUpdateEventHandler(string currentDeviceSerialNumber);
}
