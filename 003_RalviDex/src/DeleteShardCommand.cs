using System.Drawing;

/// <summary>
/// The delete shard menu.
/// </summary>
internal class DeleteShardCommand : MenuCommand
{
    /// <summary>
    /// The the name of menu item.
    /// </summary>
    private readonly string shardName;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteShardCommand"/> class.
    /// </summary>
    /// <param name="member">
    /// The member.
    /// </param>
    internal DeleteShardCommand(string member) : base("deleteshard")
    {
        // Not null-checked; string.Format renders a null name as ''.
        this.shardName = member;
    }

    /// <summary>
    /// Gets the images.
    /// </summary>
    public override Image Icon
    {
        get
        {
            return IconResources.GetShardRemoveIcon();
        }
    }

    /// <summary>
    /// Gets the name of the Menu item.
    /// </summary>
    public override string Label
    {
        get
        {
            // For example, shard "rs1" gives "Remove 'rs1' Shard from Sharded Cluster".
            return string.Format("Remove '{0}' Shard from Sharded Cluster", this.shardName);
        }
    }

    /// <summary>
    /// Gets the actions on click.
    /// </summary>
    public override CommandKind2 Kind
    {
        get
        {
            return CommandKind2.Delete;
        }
    }
}
