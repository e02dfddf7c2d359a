namespace DaldeVex.Model
{
    /// <summary>
    /// Selected batch actions
    /// </summary>
    public enum SelectedBatchActions
    {
        /// <summary>
        /// Values follow declaration order from 0. Adding a member mid-list shifts later ones.
        /// </summary>
        selectAll = 0,
        unselectAll,
        selectHighlighted,
        invertHighlighted
    }
}
