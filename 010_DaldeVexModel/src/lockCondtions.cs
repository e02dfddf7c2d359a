namespace DaldeVex.Model
{
    /// <summary>
    /// Lock condition
    /// </summary>
    public enum lockCondtions
    {
        /// <summary>
        /// Values are fixed and not in declaration order. Compare by member, not by size.
        /// </summary>
        unassigned = 1,
        assigned = 170,
        unableToConfigure = 128
    }
}
