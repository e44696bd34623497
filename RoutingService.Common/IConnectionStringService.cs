/*
 * Declares a WCF operation that returns a connection string for a username, password and name.
 */
using System.ServiceModel;

namespace RoutingService.Common
{
    [ServiceContract]
    public interface IConnectionStringService
    {
        [OperationContract]
        ConnectionString GetConnectionString(string username, string password, string name);
    }
}
