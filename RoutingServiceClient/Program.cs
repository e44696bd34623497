/*
 * Calls a remote connection-string service once over basic HTTP and prints the result, building a
 * typed channel from a factory, making one blocking request, then closing both.
 */
using System;
using System.ServiceModel;
using RoutingService.Common;

namespace RoutingServiceClient
{
    class Program
    {
        static void Main(string[] args)
        {

            // Default binding settings must match the service endpoint's binding, or the call
            // fails.
            BasicHttpBinding binding = new BasicHttpBinding();
            EndpointAddress address = new EndpointAddress("http://localhost/routingservice/RoutingService.StoredConnectionStringService.svc");
            var chf = new ChannelFactory<IConnectionStringService>(binding, address);
            var ch = chf.CreateChannel();

            // Blocking call over the channel; the channel and the factory are closed after it
            // returns, or aborted when it throws.
            ConnectionString resp;
            try
            {
                resp = ch.GetConnectionString("RoutingService", "<api-key>", "DefaultConnectionString");

                (ch as IClientChannel).Close();
                (ch as IClientChannel).Dispose();
                chf.Close();
            }
            catch
            {
                // Abort, not Close, because closing a faulted factory can itself throw.
                chf.Abort();
                throw;
            }

            
            Console.WriteLine(resp);
            // Keeps the console open until a key is pressed.
            Console.ReadKey();

        }
    }
}
