namespace Talrarel.KorDss.Domain.Entities
{
    /// <summary>
    /// A handheld as a device type, beside the sonde and sensor types: its address and serial
    /// number.
    /// </summary>
    public class HandheldTypeEntity : BasicTypeEntity
    {
    }
}
