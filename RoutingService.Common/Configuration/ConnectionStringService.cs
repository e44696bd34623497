using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;

namespace RoutingService.Common.Configuration
{
    /// <summary>
    /// Hands out the SQL Server connection strings of the configuration file to callers whose
    /// user name and API key stand in its appSettings.
    /// </summary>
    public class ConnectionStringService : IConnectionStringService
    {
        protected Dictionary<string, ConnectionString> _ConnectionStrings;

        /// <summary>
        /// Stores every SQL Server entry of the configuration file's connectionStrings; entries of
        /// other providers are left out.
        /// </summary>
        public ConnectionStringService()
        {
            _ConnectionStrings = new Dictionary<string, ConnectionString>();
            foreach (ConnectionStringSettings settings in ConfigurationManager.ConnectionStrings)
            {
                if (string.IsNullOrEmpty(settings.ProviderName) || settings.ProviderName == "System.Data.SqlClient")
                    _ConnectionStrings[settings.Name] = new ConnectionString(new SqlConnectionStringBuilder(settings.ConnectionString));
            }
        }

        /// <summary>
        /// Returns the entry stored under name when password is the API key that appSettings
        /// holds under username; null otherwise, or for an unknown name.
        /// </summary>
        public virtual ConnectionString GetConnectionString(string username, string password, string name)
        {
            string apiKey = ConfigurationManager.AppSettings[username];
            if (apiKey == null || !apiKey.Equals(password))
                return null;

            ConnectionString connectionString;
            _ConnectionStrings.TryGetValue(name, out connectionString);
            return connectionString;
        }
    }
}
