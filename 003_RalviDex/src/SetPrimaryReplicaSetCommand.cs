using System;
using System.Drawing;

/// <summary>
/// The set primary replica set menu.
/// </summary>
internal class SetPrimaryReplicaSetCommand : MenuCommand
{
    /// <summary>
    /// The member name.
    /// </summary>
    private readonly string memberName;

    /// <summary>
    /// Initializes a new instance of the <see cref="SetPrimaryReplicaSetCommand"/> class.
    /// </summary>
    /// <param name="member">
    /// The member.
    /// </param>
    internal SetPrimaryReplicaSetCommand(string member) : base("setprimaryreplicaset")
    {
        // A null member is rejected here, so the label never shows empty quotes.
        if (member == null)
        {
            throw new ArgumentNullException("name");
        }

        this.memberName = member;
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override Image Icon
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Gets the name of the Menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            // For example, a member "hostA:27017" gives "Force 'hostA:27017' to become Primary".
            // ClickAction stays None.
            return string.Format("Force '{0}' to become Primary", this.memberName);
        }
    }
}
