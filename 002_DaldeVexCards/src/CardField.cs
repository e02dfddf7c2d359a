namespace DaldeVex.Cards
{
    public class CardDataException : System.Exception
    {
        public CardDataException(string message) : base(message)
        {

        }
    }

    /// <summary>
    /// Takes a 1-based first bit and keeps it as a 0-based offset; a null first bit means offset 0.
    /// </summary>
    public abstract class FieldBase
    {
        public int offset { get; protected set; }
        public int length { get; protected set; }
        public FieldBase(int? firstBit, int length)
        {
            this.offset = firstBit.HasValue ? firstBit.Value - 1 : 0;
            this.length = length;
        }
    }

    public class CardField : FieldBase
    {
        public string value { get; set; }
        public CardField(string value, int? firstBit, int length)
            : base(firstBit, length)
        {
            this.value = value;
        }

        public CardField(int? firstBit, int length)
            : base(firstBit, length)
        {

        }
    }

    /// <summary>
    /// The parity bit position is kept 0-based as well, and null also maps to 0.
    /// </summary>
    public class ParityFiled : FieldBase
    {
        public int parityBitOffset { get; protected set; }
        public ParityFiled(int? parityBit, int? firstBit, int length)
            : base(firstBit, length)
        {
            parityBitOffset = parityBit.HasValue ? parityBit.Value - 1 : 0;
        }
    }

    /// <summary>
    /// Carries the parity settings for one bit: its 1-based position, its type and a hex mask of
    /// the bits it covers.
    /// </summary>
    public class SmartParity
    {
        /// <summary>
        /// Initializes a new instance of the SmartParity class.
        /// </summary>
        public SmartParity(int? position, int? type, string mask)
        {
            ParityBitPosition = position;
            ParityBitType = type;
            ParityMask = mask;
        }

        public int? ParityBitPosition { get; set; }
        public int? ParityBitType { get; set; }
        public string ParityMask { get; set; }
    }
}
