/*
 * Loose message container holding a command, a string payload, an address and two untyped objects;
 * string fields start empty and object fields start null.
 */
namespace Talrarel.KorDss.Common.Utilities
{
    public class MessageObject
    {
        public string Command = string.Empty;
        public string StringData = string.Empty;
        public object GeneralObject;
        public object GeneralObject2;
        public string Address = string.Empty;
    }
}
