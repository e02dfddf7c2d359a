namespace DaldeVex.Model.LockModel
{
    /// <summary>
    /// Pairs user-facing text (DisplayValue) with its short catalog code (DisplayText).
    /// </summary>
    public class NomenClature
    {
        /// <summary>
        /// Gets or sets the value shown to the user.
        /// </summary>
        public string DisplayValue { get; set; }

        /// <summary>
        /// Gets or sets the code letter.
        /// </summary>
        public string DisplayText { get; set; }
    }
}
