namespace DaldeVex.Cards
{
    /// <summary>
    /// Converts between field values, raw card data and lock packets.
    /// </summary>
    public interface ICardDriver
    {
        ICardData decipher(ICardData cardData);

        ICardData cipher(ICardData cardData);

        ICardDataPacket createDataPacket(IGenericCardData cardData, int formatNumber, int lockCodeNumber);
    }
}
