/*
 * Pairs an address string with a data string, both stored as given; the private setters fix them
 * at construction.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class Code
    {
        public Code(string address, string data)
        {
            Address = address;
            Data = data;
        }
        public string Address { get; private set; }
        public string Data { get; private set; }

    }
}
