namespace DaldeVex.Model
{
    /// <summary>
    /// User state
    /// </summary>
    public enum UserState
    {
        /// <summary>
        /// none is 0. The rest follow by position.
        /// </summary>
        none = 0,
        added,
        modified,
        removed,
        // Names the lock parsers use.
        None = none,
        New = added,
        Delete = removed
    }
}
