namespace DaldeVex.Model
{
    /// <summary>
    /// Account actions
    /// </summary>
    public enum AccountActions
    {
        /// <summary>
        /// Later members number on from 0, so inserting one shifts their values.
        /// </summary>
        unassignedUser = 0,
        disableUser,
        assignedUser,
        Billing
    }
}
