/*
 * Describes a shard: its name, host, port and an optional maximum size, with copying, comparison
 * and a host:port address string. Maximum size uses -1 to mean "not set", and HasMaxSize treats
 * any value of zero or more as set.
 */
using System;
using System.Globalization;

public class IndexInfo : EntityBase, ICloneable
{
	internal IndexInfo(string name, string host, int port) : base(name)
	{
		SetHost(host);
		SetPort(port);
		// -1 marks the maximum size as unset until a caller supplies one.
		SetMaxSize(-1L);
	}

	public object Clone()
	{
		IndexInfo copy = new IndexInfo(GetName(), GetHost(), GetPort());
		copy.CopyFrom(this);
		return copy;
	}

	public override bool IsEqualTo(EntityBase other)
	{
		IndexInfo otherInfo = (IndexInfo)other;
		return base.IsEqualTo(other) && GetHost() == otherInfo.GetHost() && GetPort() == otherInfo.GetPort() && GetMaxSize() == otherInfo.GetMaxSize();
	}

	public override void CopyFrom(EntityBase other)
	{
		IndexInfo otherInfo = (IndexInfo)other;
		base.CopyFrom(other);
		SetHost(otherInfo.GetHost());
		SetPort(otherInfo.GetPort());
		SetMaxSize(otherInfo.GetMaxSize());
	}

	public bool HasName()
	{
		return GetName() != string.Empty;
	}

	public string GetHost()
	{
		return host;
	}

	private void SetHost(string value)
	{
		host = value;
	}

	public int GetPort()
	{
		return port;
	}

	private void SetPort(int value)
	{
		port = value;
	}

	public long GetMaxSize()
	{
		return maxSize;
	}

	public void SetMaxSize(long value)
	{
		maxSize = value;
	}

	public bool HasMaxSize()
	{
		return GetMaxSize() >= 0L;
	}

	/// <summary>
	/// Invariant culture keeps the port free of locale formatting. For example, host "db1" and port
	/// 27018 give "db1:27018".
	/// </summary>
	public string GetAddress()
	{
		return string.Format(CultureInfo.InvariantCulture, "{0}:{1}", new object[]
		{
			GetHost(),
			GetPort()
		});
	}

	private string host;

	private int port;

	private long maxSize;
}
