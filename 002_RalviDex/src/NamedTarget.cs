/*
 * Passes the fixed string "Target" to its base constructor and adds nothing else.
 */
using DevExpress.XtraEditors;

#nullable disable

internal sealed class NamedTarget : TitledIconItem
{
    public NamedTarget()
        : base("Target")
    {
    }
}
