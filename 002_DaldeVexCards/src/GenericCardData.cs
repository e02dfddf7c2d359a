namespace DaldeVex.Cards
{
    /// <summary>
    /// Field values in a single form that does not depend on the format, used to build data
    /// packets.
    /// </summary>
    public class GenericCardData : IGenericCardData
    {
        public CardField cardCode { get; set; }
        public CardField facility { get; set; }
        public CardField agencyCode { get; set; }
        public CardField credentialSeries { get; set; }
        public CardField issue { get; set; }
        public CardField personIdentifier { get; set; }
        public CardField organizationCat { get; set; }
        public CardField organizationIdentifier { get; set; }
        public CardField perAssociationCat { get; set; }
        public InputType inputType { get; set; }

        public GenericCardData(CardField cardCode, CardField facility, CardField agencyCode,
            CardField credentialSeries, CardField issue,
            CardField personIdentifier, CardField organizationCat,
            CardField organizationIdentifier, CardField perAssociationCat, InputType inputType)
        {
            this.inputType = inputType;
            this.cardCode = cardCode;
            this.facility = facility;
            this.agencyCode = agencyCode;
            this.credentialSeries = credentialSeries;
            this.issue = issue;
            this.personIdentifier = personIdentifier;
            this.organizationCat = organizationCat;
            this.organizationIdentifier = organizationIdentifier;
            this.perAssociationCat = perAssociationCat;
        }
    }
}
