namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Net types
    /// </summary>
    public enum NetTypes
    {       
        /// <summary>
        /// infrastructure is 0, so an unset value reads as infrastructure.
        /// </summary>
        infrastructure = 0,
        adHoc
    }
}
