/*
 * Hands out sequence numbers from 2 to 255, then wraps back to 2, never returning 0 or 1.
 */
namespace Talrarel.ElroLin.Communication.Services
{
    public class SequenceGenerator : ISequenceGenerator
    {
        private byte _sequence = 1;

        public byte GetNext()
        {
            if (_sequence == byte.MaxValue)
            {
                _sequence = 1;
            }

            return _sequence = (byte) (_sequence + 1);
        }
    }
}
