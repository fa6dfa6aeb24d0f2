/*
 * Hands out one byte per GetNext call, so each value lies between 0 and 255.
 */
namespace Talrarel.ElroLin.Communication.Services
{
    public interface ISequenceGenerator
    {
        byte GetNext();
    }
}
