namespace DaldeVex.Cards
{
    /// <summary>
    /// Pairs a driver name with the proximity layout it applies to.
    /// </summary>
    public class ProxCardFormat
    {
        public string DriverName { get; set; }
        public ProxCardData ProxDataStructure { get; set; }
        public ProxCardFormat()
        {
        }
    }
}
