namespace DaldeVex.Model
{
    /// <summary>
    /// DTM Functions
    /// </summary>
    public enum DTMFunctions
    {
        /// <summary>
        /// none is 0, the default. The others follow in declaration order.
        /// </summary>
        none = 0,
        receiveProgram,
        sendProgram,        
        receiveLog
    }
}
