/*
 * A menu node whose image comes from ImageResources7.LoadBitmap15 and whose title is one looked-up
 * string. The constructor passes a second, separately keyed string to MenuNode, so the base name
 * and the title may differ.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTreeList;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

internal sealed class IconTitleItem : MenuNode
{
    [System.Runtime.CompilerServices.SpecialName] public override Image GetImage() { return ImageResources7.LoadBitmap15(); }
    [System.Runtime.CompilerServices.SpecialName] public override string Title() { return StringLookup.GetString(-1399416540); }

    internal IconTitleItem() : base(StringLookup.GetString(-1399416566)) { }
}
