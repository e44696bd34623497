/*
 * Tests connection-string lookup by user, key and name in three ways: through a mock subclass, by
 * calling the service object directly, and over HTTP through a self-hosted WCF endpoint. The
 * direct and HTTP tests compare the result's ToString() against one expected string, so a
 * formatting change in ConnectionString breaks both.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using RoutingService.Common;
using RoutingService.Common.Configuration;
using RoutingService.Tests.Mocks;
using ConnectionStringServiceClient = RoutingServiceClient.StoredConnectionStringService.ConnectionStringServiceClient;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;

namespace RoutingService.Tests
{
	[TestClass]
	public class ConnectionStringServiceTests
	{
		/// <summary>
		/// Expected text of the stored entry named TestConnectionString; both the direct and HTTP
		/// results must match it exactly.
		/// </summary>
		private const string StoredConnectionString = "Data Source=testServer;Initial Catalog=testDataBase;User ID=testUser;Password=testPassword";

		[TestMethod]
		public void GetConnectionStringTest()
		{
			ConnectionStringServiceMock MockObject = new ConnectionStringServiceMock();
			// The mock accepts only TestUser with TestPassword, and DefaultConnectionString is the
			// single entry its constructor adds, so this call must return non-null.
			ConnectionString ConnectionString = MockObject.GetConnectionString("TestUser", "TestPassword", "DefaultConnectionString");
			Assert.IsNotNull(ConnectionString);
		}

		/// <summary>
		/// The real service, with the user, key and connection string of the test App.config.
		/// </summary>
		[TestMethod]
		public void StoredConnectionStringTest()
		{
			ConnectionStringService Service = new ConnectionStringService();
			ConnectionString ConnectionString = Service.GetConnectionString("TestUser", "TestKey", "TestConnectionString");
			Assert.AreEqual(StoredConnectionString, ConnectionString.ToString());
			// A wrong key, an unknown user and an unknown name each must yield null rather than an
			// exception.
			Assert.IsNull(Service.GetConnectionString("TestUser", "WrongKey", "TestConnectionString"));
			Assert.IsNull(Service.GetConnectionString("UnknownUser", "TestKey", "TestConnectionString"));
			Assert.IsNull(Service.GetConnectionString("TestUser", "TestKey", "UnknownConnectionString"));
		}

		/// <summary>
		/// The service over HTTP on a free loopback port, called through the client's service
		/// reference and through a channel as the client's Program makes it.
		/// </summary>
		[TestMethod]
		public void ServiceOverHttpTest()
		{
			// Binding to port 0 lets the OS pick a free loopback port; the listener is stopped
			// straight away so the ServiceHost can take that port.
			TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
			Listener.Start();
			string Address = "http://localhost:" + ((IPEndPoint)Listener.LocalEndpoint).Port + "/routingservice/RoutingService.StoredConnectionStringService.svc";
			Listener.Stop();
			// Disposing the host closes the endpoint after both calls finish.
			using (ServiceHost Host = new ServiceHost(typeof(ConnectionStringService)))
			{
				Host.AddServiceEndpoint(typeof(IConnectionStringService), new BasicHttpBinding(), Address);
				Host.Open();

				ConnectionStringServiceClient Client = new ConnectionStringServiceClient(new BasicHttpBinding(), new EndpointAddress(Address));
				// Both calls use a BasicHttpBinding to match the host; each client is closed
				// before the host is disposed.
				Assert.AreEqual(StoredConnectionString, Client.GetConnectionString("TestUser", "TestKey", "TestConnectionString").ToString());
				Client.Close();

				IConnectionStringService Channel = new ChannelFactory<IConnectionStringService>(new BasicHttpBinding(), new EndpointAddress(Address)).CreateChannel();
				Assert.AreEqual(StoredConnectionString, Channel.GetConnectionString("TestUser", "TestKey", "TestConnectionString").ToString());
				((IClientChannel)Channel).Close();
			}
		}
	}
}
