/*
 * Holds one server connection's host, port, SSL flag and options. New instances default to
 * localhost on port 27017 without SSL, and Clone returns a copy built by the copy constructor.
 */
using System;

internal class ConnectionSettings : ICloneable
{
	private string host;

	private int port;

	private bool useSsl;

	private ConnectionOptions options;

	#region Constructor

	internal ConnectionSettings()
	{
		this.Host = "localhost";
		this.Port = 27017;
		this.UseSsl = false;
		this.Options = new ConnectionOptions();
	}

	internal ConnectionSettings(ConnectionSettings source)
	{
		this.Host = source.Host;
		this.Port = source.Port;
		this.UseSsl = source.UseSsl;
		// The copy gets its own ConnectionOptions built from the source's, rather than sharing the
		// source's object.
		this.Options = new ConnectionOptions(source.Options);
	}

	#endregion Constructor

	#region Methods

	public object Clone()
	{
		return new ConnectionSettings(this);
	}

	#endregion Methods

	#region Properties

	internal string Host
	{
		get
		{
			return this.host;
		}
		set
		{
			this.host = value;
		}
	}

	internal int Port
	{
		get
		{
			return this.port;
		}
		set
		{
			this.port = value;
		}
	}

	internal bool UseSsl
	{
		get
		{
			return this.useSsl;
		}
		set
		{
			this.useSsl = value;
		}
	}

	internal ConnectionOptions Options
	{
		get
		{
			return this.options;
		}
		set
		{
			this.options = value;
		}
	}

	#endregion Properties
}
