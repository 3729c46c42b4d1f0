using System.Drawing;

/// <summary>
/// The delete replica set menu.
/// </summary>
internal class DeleteReplicaSetMemberCommand : MenuCommand
{
    /// <summary>
    /// The the name of menu item.
    /// </summary>
    private readonly string memberName;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteReplicaSetMemberCommand"/> class.
    /// </summary>
    /// <param name="member">The member.</param>
    internal DeleteReplicaSetMemberCommand(string member)
        : base("deletereplicaset")
    {
        // Not null-checked; string.Format renders a null member as an empty pair of quotes.
        this.memberName = member;
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override Image Icon
    {
        get
        {
            return IconResources.GetReplicaSetDeleteIcon();
        }
    }

    /// <summary>
    /// Gets the name of the menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            return string.Format("Remove '{0}' Member from Replica Set", this.memberName);
        }
    }

    /// <summary>
    /// Gets the actions on click.
    /// </summary>
    public override CommandKind2 Kind
    {
        get
        {
            // Marks the click as a delete action, unlike SetPrimaryReplicaSetCommand, which keeps
            // None.
            return CommandKind2.Delete;
        }
    }
}
