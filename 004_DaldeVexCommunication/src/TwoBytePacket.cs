/*
 * Holds an upper and a lower byte that only the constructor or a subclass can set. getDefault
 * builds a new instance with both bytes zero on each call.
 */
namespace DaldeVex.Communication
{
    public class TwoBytePacket
    {
        public TwoBytePacket(byte upper, byte lower)
        {
            this.upper = upper;
            this.lower = lower;
        }
        public static TwoBytePacket getDefault()
        {
            return new TwoBytePacket(0x00, 0x00);
        }

        public byte upper { get; protected set; }
        public byte lower { get; protected set; }
    }
}
