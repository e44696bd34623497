using Microsoft.VisualStudio.TestTools.UnitTesting;
using RoutingService.Common;
using RoutingService.Common.Configuration;
using RoutingService.Tests.Mocks;

namespace RoutingService.Tests
{
	[TestClass]
	public class ConnectionStringServiceTests
	{
		private const string StoredConnectionString = "Data Source=testServer;Initial Catalog=testDataBase;User ID=testUser;Password=testPassword";

		[TestMethod]
		public void GetConnectionStringTest()
		{
			ConnectionStringServiceMock MockObject = new ConnectionStringServiceMock();
			// The three arguments must match the mock's credential constants and dictionary key
			// exactly, or the mock returns null and the assertion fails.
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
			Assert.IsNull(Service.GetConnectionString("TestUser", "WrongKey", "TestConnectionString"));
			Assert.IsNull(Service.GetConnectionString("UnknownUser", "TestKey", "TestConnectionString"));
			Assert.IsNull(Service.GetConnectionString("TestUser", "TestKey", "UnknownConnectionString"));
		}
	}
}
