namespace DaldeVex.Model
{
    public partial class NetworkDetail
    {
        /// <summary>
        /// Whether a lock answered the gateway search (stored as an int).
        /// </summary>
        public enum NetworkState
        {
            Offline = 0,
            Online = 1
        }
    }
}
