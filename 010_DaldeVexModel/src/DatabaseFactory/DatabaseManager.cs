using DaldeVex.Model.DatabaseFactory;

namespace DaldeVex.DatabaseFactory
{
    /// <summary>
    /// The SQL Server the program works with, set up from the saved connection settings.
    /// </summary>
    public static class DatabaseManager
    {
        public static SQLDatabase server { get; } = new SQLDatabase();
    }
}
