/*
 * Stores a four-part version and answers feature checks against it. Every IsAtLeast method
 * compares only Major and Minor, and each Supports method delegates to one of them, except
 * SupportsLegacyProtocol, which uses NumericVersion and so also counts Build. Major, Minor and
 * Label are fixed at construction, while Build and Revision stay settable. ToString prints the
 * four numbers and leaves out Label.
 */
using System;

public class ProtocolVersion
{
    private readonly int major;
    private readonly int minor;
    private int build;
    private int revision;
    private readonly string label;

    public ProtocolVersion() : this(0, 0, 0, 0, string.Empty)
    {
    }

    public ProtocolVersion(int major, int minor, int build, int revision, string label)
    {
        this.major = major;
        this.minor = minor;
        this.Build = build;
        this.Revision = revision;
        this.label = label;
    }

    /// <summary>
    /// Label is not assigned here, so it stays null. System.Version reports -1 for a Build or
    /// Revision it was not given, and that -1 is copied as is.
    /// </summary>
    public ProtocolVersion(Version version)
    {
        this.major = version.Major;
        this.minor = version.Minor;
        this.Build = version.Build;
        this.Revision = version.Revision;
    }

    public bool IsAtLeast2_0() => 
        (this.Major > 2) || ((this.Major == 2) && (this.Minor >= 0));

    public bool IsAtLeast2_2() => 
        (this.Major > 2) || ((this.Major == 2) && (this.Minor >= 2));

    public bool SupportsWriteConcern() => 
        this.IsAtLeast3_2();

    public bool SupportsSessions() => 
        this.IsAtLeast3_4();

    public bool SupportsCollation() => 
        this.IsAtLeast3_4();

    public bool SupportsRetryWrites() => 
        this.IsAtLeast3_4();

    /// <summary>
    /// The threshold is compared with the packed form from NumericVersion, so Build decides the
    /// result when Major and Minor are equal. For example, versions 3.4.0 and 3.2.8 pack to 30400
    /// and 30208.
    /// </summary>
    public bool SupportsLegacyProtocol() => 
        this.NumericVersion() >= 30209;

    public bool IsAtLeast2_4() => 
        (this.Major > 2) || ((this.Major == 2) && (this.Minor >= 4));

    public bool IsAtLeast2_5() => 
        (this.Major > 2) || ((this.Major == 2) && (this.Minor >= 5));

    public bool IsAtLeast2_6() => 
        (this.Major > 2) || ((this.Major == 2) && (this.Minor >= 6));

    public bool IsAtLeast2_8() => 
        (this.Major > 2) || ((this.Major == 2) && (this.Minor >= 8));

    public bool IsAtLeast3_0() => 
        this.Major >= 3;

    public bool IsAtLeast3_2() => 
        (this.Major > 3) || ((this.Major == 3) && (this.Minor >= 2));

    public bool IsAtLeast3_4() => 
        (this.Major > 3) || ((this.Major == 3) && (this.Minor >= 4));

    public bool IsAtLeast3_6() => 
        (this.Major > 3) || ((this.Major == 3) && (this.Minor >= 6));

    public override string ToString() => 
        $"{this.Major}.{this.Minor}.{this.Build}.{this.Revision}";

    public int Major => 
        this.major;

    public int Minor => 
        this.minor;

    public int Build
    {
        get => 
            this.build;
        set => 
            this.build = value;
    }

    public int Revision
    {
        get => 
            this.revision;
        set => 
            this.revision = value;
    }

    public string Label => 
        this.label;

    /// <summary>
    /// Packs the version into one integer as Major*10000 + Minor*100 + Build, so 2.6.1 gives
    /// (2*100+6)*100+1 = 20601. Revision is ignored.
    /// </summary>
    private int NumericVersion() => 
        (((this.Major * 100) + this.Minor) * 100) + this.Build;

    public static ProtocolVersion Version2_6 = new ProtocolVersion(2, 6, 0, 0, "2.6");
}
