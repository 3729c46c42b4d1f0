/*
 * Models one replica set member and turns its state into text. ReplicaSetMember derives its
 * NamedItem name from address and port. Equality, copying and cloning all go through the same full
 * set of fields. Address and port can only be set by the constructor and CopyFrom.
 * ReplicaStateNames maps each state to a lowercase word.
 */
using System;
using System.Globalization;

internal class ReplicaSetMember : NamedItem, ICloneable
{
    #region Fields

    private int _memberId;
    private string _address;
    private int _port;
    private double _priority;
    private ReplicaSetState _state;
    private MemberHealth _health;
    private bool _arbiterOnly;

    #endregion

    #region Constructor

    /// <summary>
    /// The name is built before the fields are set; ("db1", 27018) gives "db1:27018". The defaults
    /// are id -1, Unknown state and health, priority 1 and not an arbiter.
    /// </summary>
    internal ReplicaSetMember(string address, int port) : base(CreateName(address, port))
    {
        SetMemberId(-1);
        SetAddress(address);
        SetPort(port);
        SetState(ReplicaSetState.Unknown);
        SetHealth(MemberHealth.Unknown);
        SetPriority(1d);
    }

    #endregion

    #region ICloneable Members

    public object Clone()
    {
        var res = new ReplicaSetMember(GetAddress(), GetPort());
        // The constructor sets only address, port and defaults, so CopyFrom is needed to carry
        // over id, state, health, priority, arbiter flag and base fields.
        res.CopyFrom(this);
        return res;
    }

    #endregion

    public override bool IsEqualTo(NamedItem item)
    {
        // A hard cast: comparing with another NamedItem type throws instead of returning false.
        var properties = (ReplicaSetMember)item;
        return
            base.IsEqualTo(item) &&
            GetAddress() == properties.GetAddress() &&
            GetPort() == properties.GetPort() &&
            GetState() == properties.GetState() &&
            GetMemberId() == properties.GetMemberId() &&
            GetHealth() == properties.GetHealth() &&
            DoubleComparer.AreApproximatelyEqual(GetPriority(), properties.GetPriority()) &&
            IsArbiterOnly() == properties.IsArbiterOnly();
    }

	#region Methods

	public override void CopyFrom(NamedItem item)
    {
        var properties = (ReplicaSetMember)item;
        base.CopyFrom(item);
        SetAddress(properties.GetAddress());
        SetPort(properties.GetPort());
        SetState(properties.GetState());
        SetMemberId(properties.GetMemberId());
        SetHealth(properties.GetHealth());
        SetPriority(properties.GetPriority());
        SetArbiterOnly(properties.IsArbiterOnly());
    }

    private static string CreateName(string name, int port)
    {
        // The invariant culture keeps the port free of group separators, so 27017 always prints as
        // "27017".
        return string.Format("{0}:{1}", name, port.ToString(CultureInfo.InvariantCulture));
	}

    public int GetMemberId()
    {
        return _memberId;
    }

    public void SetMemberId(int memberId)
    {
        _memberId = memberId;
    }

    public string GetAddress()
    {
        return _address;
    }

    private void SetAddress(string address)
    {
        _address = address;
    }

    public int GetPort()
    {
        return _port;
    }

    private void SetPort(int port)
    {
        _port = port;
    }

    public double GetPriority()
    {
        return _priority;
    }

    public void SetPriority(double priority)
    {
        _priority = priority;
    }

    public ReplicaSetState GetState()
    {
        return _state;
    }

    public void SetState(ReplicaSetState state)
    {
        _state = state;
    }

    public MemberHealth GetHealth()
    {
        return _health;
    }

    public void SetHealth(MemberHealth health)
    {
        _health = health;
    }

    public bool IsArbiterOnly()
    {
        return _arbiterOnly;
    }

    public void SetArbiterOnly(bool arbiterOnly)
    {
        _arbiterOnly = arbiterOnly;
    }

    #endregion
}

internal static class ReplicaStateNames
{
	#region Methods
	internal static string ToText(ReplicaSetState state)
	{
		switch (state)
		{
			default:
				// An unmapped state throws; note that Unknown is mapped here, to "unknown".
				throw new System.ArgumentOutOfRangeException("state");

			case ReplicaSetState.Startup:
				return "startup";

			case ReplicaSetState.Primary:
				return "primary";

			case ReplicaSetState.Secondary:
				return "secondary";

			case ReplicaSetState.Recovering:
				return "recovering";

			case ReplicaSetState.Startup2:
				return "startup2";

			case ReplicaSetState.Unknown:
				return "unknown";

			case ReplicaSetState.Arbiter:
				return "arbiter";

			case ReplicaSetState.Down:
				return "down";

			case ReplicaSetState.Rollback:
				return "rollback";

			case ReplicaSetState.Removed:
				return "removed";
		}
	}
	#endregion

}
