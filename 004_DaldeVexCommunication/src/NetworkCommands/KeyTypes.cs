namespace DaldeVex.Communication.NetworkCommands
{
    /// <summary>
    /// Gateway.KeyType: how Key1 is written (EncryptionKeyTypes typeHex / typePassphrase).
    /// </summary>
    public enum KeyTypes
    {
        Hex = 0,
        Ascii = 1
    }
}
