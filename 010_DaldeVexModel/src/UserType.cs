namespace DaldeVex.Model
{
    /// <summary>
    /// User types
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// No member is 0, so default(UserType) names no user type. Administrator is 2.
        /// </summary>
        Operator = 1,
        Administrator
    }
}
