namespace DaldeVex.Cards
{
    /// <summary>
    /// cardData holds one byte value per char slot.
    /// </summary>
    public interface ICardDataPacket
    {
        char[] cardData { get; set; }

        ulong cardCode { get; set; }

        InputType inputType { get; set; }
    }
}
