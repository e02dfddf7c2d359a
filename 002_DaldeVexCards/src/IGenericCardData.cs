namespace DaldeVex.Cards
{
    public enum InputType
    {
        ITNone = 0,
        /// <summary>
        /// Numeric input is read as decimal, and every other type as hex.
        /// </summary>
        Numeric = 1,
        BCD = 4,
        Hex = 5
    }

    /// <summary>
    /// Field set shared by all packet layouts; a driver writes only the fields it uses.
    /// </summary>
    public interface IGenericCardData
    {
        CardField cardCode { get; set; }

        CardField facility { get; set; }

        CardField agencyCode { get; set; }

        CardField credentialSeries { get; set; }

        CardField issue { get; set; }

        CardField personIdentifier { get; set; }

        CardField organizationCat { get; set; }

        CardField organizationIdentifier { get; set; }

        CardField perAssociationCat { get; set; }

        InputType inputType { get; set; }
    }
}
