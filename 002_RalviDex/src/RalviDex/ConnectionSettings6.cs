/*
 * Mutable connection record in which each instance takes a sequence number from a static counter
 * when it is built, so the first one gets id 1, the next 2, and so on.
 */
namespace RalviDex
{
	internal sealed class ConnectionSettings6
	{
		private int id;

		private string host;

		private int port;

		private bool useSsh;

		private string username;

		private int sshPort;

		private string database;

		private string authSource;

		private bool useTls;

		private string password;

		private string replicaSet;

		/// <summary>
		/// Shared by every instance for the life of the process; it is read and bumped only in the
		/// constructor.
		/// </summary>
		private static int nextId = 0;

		internal ConnectionSettings6()
		{
			// Pre-increments the counter and stores the new value, which is why ids start at 1
			// rather than 0.
			SetId(nextId = nextId + 1);
			SetHost(string.Empty);
			// Strings default to empty and the ports to 27017 and 22, while the two flags stay
			// false.
			SetPort(27017);
			SetUsername(string.Empty);
			SetSshPort(22);
			SetDatabase(string.Empty);
			SetAuthSource(string.Empty);
			SetPassword(string.Empty);
			SetReplicaSet(string.Empty);
		}

		internal int GetId()
		{
			return id;
		}

		/// <summary>
		/// Private, so the id cannot change after construction.
		/// </summary>
		private void SetId(int value)
		{
			id = value;
		}

		internal string GetHost()
		{
			return host;
		}

		internal void SetHost(string value)
		{
			host = value;
		}

		internal int GetPort()
		{
			return port;
		}

		internal void SetPort(int value)
		{
			port = value;
		}

		internal bool GetUseSsh()
		{
			return useSsh;
		}

		internal void SetUseSsh(bool value)
		{
			useSsh = value;
		}

		internal string GetUsername()
		{
			return username;
		}

		internal void SetUsername(string value)
		{
			username = value;
		}

		internal int GetSshPort()
		{
			return sshPort;
		}

		internal void SetSshPort(int value)
		{
			sshPort = value;
		}

		internal string GetDatabase()
		{
			return database;
		}

		internal void SetDatabase(string value)
		{
			database = value;
		}

		internal string GetAuthSource()
		{
			return authSource;
		}

		internal void SetAuthSource(string value)
		{
			authSource = value;
		}

		internal bool GetUseTls()
		{
			return useTls;
		}

		internal void SetUseTls(bool value)
		{
			useTls = value;
		}

		internal string GetPassword()
		{
			return password;
		}

		internal void SetPassword(string value)
		{
			password = value;
		}

		internal string GetReplicaSet()
		{
			return replicaSet;
		}

		internal void SetReplicaSet(string value)
		{
			replicaSet = value;
		}
	}
}
