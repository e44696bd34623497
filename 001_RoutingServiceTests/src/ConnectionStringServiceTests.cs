using Microsoft.VisualStudio.TestTools.UnitTesting;
using RoutingService.Common;
using RoutingService.Tests.Mocks;

namespace RoutingService.Tests
{
	[TestClass]
	public class ConnectionStringServiceTests
	{
		[TestMethod]
		public void GetConnectionStringTest()
		{
			ConnectionStringServiceMock MockObject = new ConnectionStringServiceMock();
			// The three arguments must match the mock's credential constants and dictionary key
			// exactly, or the mock returns null and the assertion fails.
			ConnectionString ConnectionString = MockObject.GetConnectionString("TestUser", "TestPassword", "DefaultConnectionString");
			Assert.IsNotNull(ConnectionString);
		}
	}
}
