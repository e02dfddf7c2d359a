namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Encryption key types
    /// </summary>
    public enum EncryptionKeyTypes
    {
        /// <summary>
        /// typeHex is 0 and typePassphrase is 1, by position.
        /// </summary>
        typeHex,
        typePassphrase
    }
}
