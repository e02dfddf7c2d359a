namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Export type
    /// </summary>
    public enum ExportType
    {
        /// <summary>
        /// text is 0 and csv is 1, by position.
        /// </summary>
        text,
        csv
    }
}
