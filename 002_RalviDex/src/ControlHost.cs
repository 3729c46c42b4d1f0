using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed class ControlHost : ControlAdapter2, ButtonSet, IPageFlags
{
    public ControlHost(Control control) : base(control) { }
    
    protected override void ApplyEnabledState(bool enabled) { }

    protected override bool ReadEnabledState() { return false; }
}
