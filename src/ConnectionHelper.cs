using System.Data.SqlClient;
using System.Threading.Tasks;

namespace brateRia
{
    public static class ConnectionHelper
    {
        public static string ConnectionStringOlustur(string server, string database, string user, string password)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.UserID = user;
            builder.Password = password;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Opens a connection; the server's error comes through as an exception for Form1 to show.
        /// </summary>
        public static async Task BaglantiTestAsync(string connectionString)
        {
            using (SqlConnection baglanti = new SqlConnection(connectionString))
                await baglanti.OpenAsync();
        }
    }
}
