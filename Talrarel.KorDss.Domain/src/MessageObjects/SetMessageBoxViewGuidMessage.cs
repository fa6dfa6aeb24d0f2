/*
 * Carries one GUID string, which can be set only through the constructor because the setter is
 * private.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{
    public class SetMessageBoxViewGuidMessage
    {
        public string Guid { get; private set; }

        public SetMessageBoxViewGuidMessage(string guid)
        {
            Guid = guid;
        }
    }
}
