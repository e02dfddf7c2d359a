namespace DaldeVex.Model
{
    // Defining declarations of the partial methods whose bodies are written in the generated part.
    public partial class CardFormat
    {
        partial void OnAgencyCodeFirstChanged();
        partial void OnAgencyCodeLastChanged();
        partial void OnCardCodeFirstChanged();
        partial void OnCardCodeLastChanged();
        partial void OnCardSerialNumberFirstChanged();
        partial void OnCardSerialNumberLastChanged();
        partial void OnCredentialSeriesFirstChanged();
        partial void OnCredentialSeriesLastChanged();
        partial void OnEvenParityFiledFirstChanged();
        partial void OnEvenParityFiledLastChanged();
        partial void OnFacilityFirstChanged();
        partial void OnFacilityLastChanged();
        partial void OnFirstParityBitTypeChanged();
        partial void OnFormatLengthChanged();
        partial void OnIssueFirstChanged();
        partial void OnIssueLastChanged();
        partial void OnOddParityFiledFirstChanged();
        partial void OnOddParityFiledLastChanged();
        partial void OnOrganizationCatFirstChanged();
        partial void OnOrganizationCatLastChanged();
        partial void OnOrganizationIdentifierFirstChanged();
        partial void OnOrganizationIdentifierLastChanged();
        partial void OnPerAssociationCatFirstChanged();
        partial void OnPerAssociationCatLastChanged();
        partial void OnPersonIdentifierFirstChanged();
        partial void OnPersonIdentifierLastChanged();
        partial void OnSecondParityBitTypeChanged();
        partial void OnSystemCodeFirstChanged();
        partial void OnSystemCodeLastChanged();
        partial void OnThirdParityBitTypeChanged();
    }
}
