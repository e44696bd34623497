// Stand-in for IIS, which is not here: a plain console host that serves the service at the
// address IIS would, with RoutingService/Web.config as its configuration file.
using System;
using System.ServiceModel;
using RoutingService.Common;
using RoutingService.Common.Configuration;

namespace RoutingServiceHost
{
    class Program
    {
        static void Main(string[] args)
        {
            const string address = "http://localhost/routingservice/RoutingService.StoredConnectionStringService.svc";
            using (ServiceHost host = new ServiceHost(typeof(ConnectionStringService)))
            {
                host.AddServiceEndpoint(typeof(IConnectionStringService), new BasicHttpBinding(), address);
                host.Open();
                Console.WriteLine("Listening at " + address + "; press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
