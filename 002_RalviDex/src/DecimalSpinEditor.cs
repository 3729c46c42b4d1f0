/*
 * Binds a DevExpress bar edit item as a decimal value; construction throws ApplicationException
 * unless the item's editor is a spin edit.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

internal sealed class DecimalSpinEditor : BarEditItemBinding<decimal>, SpinBinding, IValueHolder4<decimal>, IPageFlags
{
    public DecimalSpinEditor(BarEditItem item) : base(item)
    {
        if (!(item.Edit is RepositoryItemSpinEdit))
        {
            throw new ApplicationException(StringLookup.GetString(-1399705382));
        }
    }
}
