namespace DaldeVex.Cards
{
    public static class CardManager
    {
        /// <summary>
        /// Picks a driver by class name in this assembly; an unknown name falls back to the
        /// proximity driver.
        /// </summary>
        public static ICardDriver getInstance(string cardDriver)
        {
            object driver = System.Reflection.Assembly.GetExecutingAssembly().
                CreateInstance("DaldeVex.Cards.Drivers." + cardDriver);
            if (driver == null)
            {
                return new DaldeVex.Cards.Drivers.ProxCardDriver();
            }
            // A type that exists but does not implement ICardDriver gives null here instead of the
            // fallback.
            return driver as ICardDriver;
        }
    }
}
