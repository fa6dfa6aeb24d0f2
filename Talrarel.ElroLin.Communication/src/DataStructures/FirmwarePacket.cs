/*
 * Abstract base for firmware upload packets: a string payload in Data and a Send that each
 * subclass implements, returning a success flag.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal abstract class FirmwarePacket
    {
        internal abstract bool Send();

        protected FirmwarePacket(string data)
        {
            Data = data;
        }

        /// <summary>
        /// The protected setter lets subclasses such as CodeChunkPacket extend the payload after
        /// construction.
        /// </summary>
        protected string Data { get; set; }
    }
}
