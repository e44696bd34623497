/*
 * Carries the four parts of a SQL Server connection string (server, database, user and password)
 * as a WCF data contract, so a service can return them to a client. Values are set at
 * construction, either copied from a SqlConnectionStringBuilder or given one by one, and ToString
 * joins them back into a single connection string through a new builder.
 */
using System.Runtime.Serialization;
using System.Data.SqlClient;

namespace RoutingService.Common
{
    [DataContract]
    public class ConnectionString
    {
        private string _DataSource;
        private string _InitialCatalog;
        private string _UserId;
        private string _Password;

        /// <summary>
        /// Copies only these four keys, so any other settings held by the given builder are
        /// dropped.
        /// </summary>
        public ConnectionString(SqlConnectionStringBuilder connectionString)
        {
            _DataSource = connectionString.DataSource;
            _InitialCatalog = connectionString.InitialCatalog;
            _UserId = connectionString.UserID;
            _Password = connectionString.Password;
        }

        public ConnectionString(string dataSource, string initialCatalog, string userId, string password)
        {
            _DataSource = dataSource;
            _InitialCatalog = initialCatalog;
            _UserId = userId;
            _Password = password;
        }

        /// <summary>
        /// The private setters let the data contract serializer fill the fields when a client reads
        /// the object back.
        /// </summary>
        [DataMember]
        public string DataSource
        {
            get
            {
                return _DataSource;
            }
            private set
            {
                _DataSource = value;
            }
        }

        [DataMember]
        public string InitialCatalog
        {
            get
            {
                return _InitialCatalog;
            }
            private set
            {
                _InitialCatalog = value;
            }
        }

        [DataMember]
        public string UserId
        {
            get
            {
                return _UserId;
            }
            private set
            {
                _UserId = value;
            }
        }

        [DataMember]
        public string Password
        {
            get
            {
                return _Password;
            }
            private set
            {
                _Password = value;
            }
        }

        public override string ToString()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // Each null part goes to the builder as an empty string instead.
            builder.DataSource = DataSource ?? string.Empty;
            builder.InitialCatalog = InitialCatalog ?? string.Empty;
            builder.UserID = UserId ?? string.Empty;
            builder.Password = Password ?? string.Empty;
            return builder.ToString();
        }
    }
}
