/*
 * Holds a version as its raw string. ToString returns that string unchanged, and version
 * comparison is done by other code.
 */
namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public class SoftwareVersion
    {
        public string Value { get; set; }

        public SoftwareVersion(string value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
