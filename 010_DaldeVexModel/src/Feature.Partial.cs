namespace DaldeVex.Model
{
    // Defining declarations of the partial methods whose bodies are written in the generated part.
    public partial class Feature
    {
        partial void OnCommModeChanging(bool value);
        partial void OnDisableUnitChanging(bool value);
        partial void OnDoorAjarChanging(bool value);
        partial void OnDoorNoChanging(int value);
        partial void OnExitPassageChanging(bool value);
        partial void OnForceLockChanging(bool value);
        partial void OnForceUnlockChanging(bool value);
        partial void OnForcedDoorDetectionChanging(bool value);
        partial void OnGroup23PassageChanging(bool value);
        partial void OnGroup2PassageChanging(bool value);
        partial void OnPassageToggleChanging(bool value);
        partial void OnPrivacyEnableChanging(bool value);
        partial void OnRelayOnAjarChanging(bool value);
        partial void OnStatusRelayChanging(bool value);
        partial void OnTwoDoorModeChanging(bool value);
    }
}
