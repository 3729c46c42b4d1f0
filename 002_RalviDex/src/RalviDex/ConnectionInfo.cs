/*
 * Holds the fields of one connection as a mutable bag of get/set pairs; the constructor gives
 * every string field an empty string, so none of them starts out null.
 */
namespace RalviDex
{
	internal sealed class ConnectionInfo
	{
		private string host;

		private int port;

		private bool useTls;

		private string username;

		private int sshPort;

		private string password;

		private string authSource;

		private bool useSsh;

		private string replicaSet;

		private string database;

		/// <summary>
		/// Host and port come from the caller; the SSH port starts at 22, and both flags keep their
		/// default of false.
		/// </summary>
		public ConnectionInfo(string hostName, int portNumber)
		{
			SetHost(hostName);
			SetPort(portNumber);
			SetUsername(string.Empty);
			SetSshPort(22);
			SetPassword(string.Empty);
			SetAuthSource(string.Empty);
			SetReplicaSet(string.Empty);
			SetDatabase(string.Empty);
		}

		/// <summary>
		/// Chains to the two-argument constructor with an empty host and port 27017, so the
		/// remaining defaults are set in one place.
		/// </summary>
		public ConnectionInfo()
			: this(string.Empty, 27017)
		{
		}

		public string GetHost()
		{
			return host;
		}

		public void SetHost(string value)
		{
			host = value;
		}

		public int GetPort()
		{
			return port;
		}

		/// <summary>
		/// No range check is made: any int, including zero or a negative value, is stored as given.
		/// </summary>
		public void SetPort(int value)
		{
			port = value;
		}

		public bool GetUseTls()
		{
			return useTls;
		}

		public void SetUseTls(bool value)
		{
			useTls = value;
		}

		public string GetUsername()
		{
			return username;
		}

		public void SetUsername(string value)
		{
			username = value;
		}

		public int GetSshPort()
		{
			return sshPort;
		}

		public void SetSshPort(int value)
		{
			sshPort = value;
		}

		public string GetPassword()
		{
			return password;
		}

		public void SetPassword(string value)
		{
			password = value;
		}

		public string GetAuthSource()
		{
			return authSource;
		}

		public void SetAuthSource(string value)
		{
			authSource = value;
		}

		public bool GetUseSsh()
		{
			return useSsh;
		}

		public void SetUseSsh(bool value)
		{
			useSsh = value;
		}

		public string GetReplicaSet()
		{
			return replicaSet;
		}

		public void SetReplicaSet(string value)
		{
			replicaSet = value;
		}

		public string GetDatabase()
		{
			return database;
		}

		public void SetDatabase(string value)
		{
			database = value;
		}
	}
}
