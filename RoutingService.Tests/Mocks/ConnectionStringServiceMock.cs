/*
 * Replaces the service's lookup with fixed test credentials and a single in-memory entry, so
 * callers can be tested without the stored configuration.
 */
using RoutingService.Common;
using RoutingService.Common.Configuration;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace RoutingService.Tests.Mocks
{
	internal class ConnectionStringServiceMock : ConnectionStringService
	{
		#region CONSTANTS
		private const string Username = "TestUser";
		private const string Password = "TestPassword";
		#endregion

		#region CONSTRUCTORS
		public ConnectionStringServiceMock()
		{
			// Overwrites the inherited dictionary with one known entry.
			_ConnectionStrings = new Dictionary<string, ConnectionString>();
			_ConnectionStrings.Add("DefaultConnectionString", new ConnectionString(
				new SqlConnectionStringBuilder("Data Source=myServerAddress;Initial Catalog=myDataBase;User Id=myUsername;Password=myPassword;")));
		}
		#endregion

		#region INTERFACE
		public override ConnectionString GetConnectionString(string username, string password, string name)
		{
			// Credentials are checked first; a null username or password throws here instead of
			// returning null.
			if (!username.Equals(Username) || !password.Equals(Password))
				return null;

			// An unknown name gives null, just as bad credentials do.
			if (_ConnectionStrings.ContainsKey(name))
				return _ConnectionStrings[name];
			return null;
		}
		#endregion
	}
}
