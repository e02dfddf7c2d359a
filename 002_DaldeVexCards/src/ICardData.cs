namespace DaldeVex.Cards
{
    /// <summary>
    /// Raw card data is a hex string once encoded.
    /// </summary>
    public interface ICardData
    {
        string rawCardData { get; set; }

        string formatName { get; set; }

        int formatLength { get; set; }

        InputType inputType { get; set; }

        bool nextSequence();
    }
}
