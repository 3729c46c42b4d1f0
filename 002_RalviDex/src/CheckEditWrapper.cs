/*
 * Wraps a CheckEdit and an optional LabelControl as a bool-valued binding by handing both to the
 * EditBinding<bool> base. It declares no members beyond the constructor.
 */
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using System.Drawing.Drawing2D;

internal sealed class CheckEditWrapper : EditBinding<bool>, CheckBinding, IValueHolder4<bool>, IPageFlags
{
    #region Constructors

    public CheckEditWrapper(CheckEdit checkEdit, LabelControl label = null) : base(checkEdit, label) { }

    #endregion
}
