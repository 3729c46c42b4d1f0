/*
 * A replica set member record keyed by "host:port", carrying id, priority, state, health and an
 * arbiter flag. Host and port are set at construction through private setters and otherwise change
 * only through CopyFrom; the other fields have public setters. Clone, CopyFrom and IsEqualTo all
 * cover the same seven fields plus the base state.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

public class ReplicaMember : EntityBase, ICloneable
{
    private int id;
    private string host;
    private int port;
    private double priority;
    private MemberState state;
    private MemberHealth health;
    private bool isArbiter;

    /// <summary>
    /// Id -1 marks a member whose configuration entry has not been read. Priority starts at 1.0.
    /// </summary>
    internal ReplicaMember(string host, int port) : base(BuildKey(host, port))
    {
        this.SetId(-1);
        this.SetHost(host);
        this.SetPort(port);
        this.SetState(MemberState.Unknown);
        this.SetHealth(MemberHealth.Unknown);
        this.SetPriority(1.0);
    }

    public object Clone()
    {
        // The copy is built with the same host and port so its base key matches; CopyFrom then
        // brings over the remaining fields.
        ReplicaMember copy = new ReplicaMember(this.Host(), this.Port());
        copy.CopyFrom(this);
        return copy;
    }

    [SpecialName]
    public int Id()
    {
        return this.id;
    }

    [SpecialName]
    public void SetId(int value)
    {
        this.id = value;
    }

    [SpecialName]
    public string Host()
    {
        return this.host;
    }

    [SpecialName]
    private void SetHost(string value)
    {
        this.host = value;
    }

    [SpecialName]
    public int Port()
    {
        return this.port;
    }

    [SpecialName]
    private void SetPort(int value)
    {
        this.port = value;
    }

    [SpecialName]
    public double Priority()
    {
        return this.priority;
    }

    [SpecialName]
    public void SetPriority(double value)
    {
        this.priority = value;
    }

    [SpecialName]
    public MemberState State()
    {
        return this.state;
    }

    [SpecialName]
    public void SetState(MemberState value)
    {
        this.state = value;
    }

    [SpecialName]
    public MemberHealth Health()
    {
        return this.health;
    }

    [SpecialName]
    public void SetHealth(MemberHealth value)
    {
        this.health = value;
    }

    [SpecialName]
    public bool IsArbiter()
    {
        return this.isArbiter;
    }

    [SpecialName]
    public void SetIsArbiter(bool value)
    {
        this.isArbiter = value;
    }

    private static string BuildKey(string host, int port)
    {
        // Formats the port with the invariant culture; for example, ("db1", 27018) gives
        // "db1:27018".
        return string.Format("{0}:{1}", host, port.ToString(CultureInfo.InvariantCulture));
    }

    public override bool IsEqualTo(EntityBase other)
    {
        // The cast throws InvalidCastException when other is a different EntityBase type.
        ReplicaMember member = (ReplicaMember) other;
        // Priority is compared with FloatComparer.AlmostEqual rather than ==; every other field
        // must match exactly.
        return ((((((base.IsEqualTo(other) && (this.Host() == member.Host())) && (this.Port() == member.Port())) && (this.State() == member.State())) && (this.Id() == member.Id())) && (this.Health() == member.Health())) && FloatComparer.AlmostEqual(this.Priority(), member.Priority())) && (this.IsArbiter() == member.IsArbiter());
    }

    public override void CopyFrom(EntityBase other)
    {
        ReplicaMember member = (ReplicaMember) other;
        // Base state is copied first, then each field of this class.
        base.CopyFrom(other);
        this.SetHost(member.Host());
        this.SetPort(member.Port());
        this.SetState(member.State());
        this.SetId(member.Id());
        this.SetHealth(member.Health());
        this.SetPriority(member.Priority());
        this.SetIsArbiter(member.IsArbiter());
    }
}
