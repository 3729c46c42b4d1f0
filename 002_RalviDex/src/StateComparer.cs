/// <summary>
/// Binds nine column editors to nine panel fields pairwise, in a fixed order.
/// </summary>
internal static class StateComparer
{
    internal static void CompareStates(IColumnInfo column, ButtonPanelBase panel)
    {
        // Each call binds one column editor to the matching panel field. Adding a field here needs
        // both a column getter and a panel getter.
        BindingExtensions3.BindEditor(column.GetColumnLeft(), panel.GetFieldName());
        BindingExtensions3.BindEditor(column.GetColumnRight(), panel.GetFieldType());
        BindingExtensions3.BindEditor(column.GetColumnWidth(), panel.GetFieldLength());
        BindingExtensions3.BindEditor(column.GetColumnTop(), panel.GetFieldDefault());
        BindingExtensions3.BindEditor(column.GetColumnHeight(), panel.GetFieldNullable());
        BindingExtensions3.BindEditor(column.GetColumnBottom(), panel.GetFieldKey());
        BindingExtensions3.BindEditor(column.GetColumnMargin(), panel.GetFieldExtra());
        BindingExtensions3.BindEditor(column.GetColumnDepth(), panel.GetFieldComment());
        BindingExtensions3.BindEditor(column.GetColumnWeight(), panel.GetFieldCollation());
    }
}
