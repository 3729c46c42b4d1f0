using System;
using System.Drawing;

/// <summary>
/// Menu entry that refreshes one database, named in its caption.
/// </summary>
internal sealed class StatusItemDescriptor : MenuNode
{
    #region Fields

    private readonly string databaseNameValue;

    #endregion

    #region Constructors

    /// <summary>
    ///     Initializes a new instance of the <see cref="StatusItemDescriptor" /> class.
    /// </summary>
    /// <param name="databaseName">The name of the database.</param>
    /// <exception cref="ArgumentNullException">databaseName</exception>
    internal StatusItemDescriptor( string databaseName ) : base( "73459E4C-5936-460e-A161-47C6DCFAC5D2" )
    {
        // The name goes into the caption, so it must not be null. An empty name is accepted.
        if( databaseName == null )
        {
            throw new ArgumentNullException( nameof(databaseName) );
        }

        this.databaseNameValue = databaseName;
    }

    #endregion

    #region Methods

    /// <summary>
    ///     Icon that represents this node.
    /// </summary>
    /// <returns>Image.</returns>
    public override Image GetImage() => ImageResources7.LoadBitmap78();

    /// <summary>
    ///     Gets the caption of this node.
    /// </summary>
    /// <value>The caption.</value>
    public override string Title() => $"Atualizar Banco de dados ({this.databaseNameValue})";

    /// <summary>
    ///     Gets the send mode of this node.
    /// </summary>
    /// <value>The send mode.</value>
    public override KeyCommand Shortcut() => KeyCommand.Enter;

    #endregion
}
