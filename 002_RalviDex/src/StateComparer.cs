internal static class StateComparer
{
    internal static void CompareStates(IColumnInfo column, ButtonPanelBase panel)
    {
        BindingExtensions.BindEditor(column.GetColumnLeft(), panel.GetFieldName());
        BindingExtensions.BindEditor(column.GetColumnRight(), panel.GetFieldType());
        BindingExtensions.BindEditor(column.GetColumnWidth(), panel.GetFieldLength());
        BindingExtensions.BindEditor(column.GetColumnTop(), panel.GetFieldDefault());
        BindingExtensions.BindEditor(column.GetColumnHeight(), panel.GetFieldNullable());
        BindingExtensions.BindEditor(column.GetColumnBottom(), panel.GetFieldKey());
        BindingExtensions.BindEditor(column.GetColumnMargin(), panel.GetFieldExtra());
        BindingExtensions.BindEditor(column.GetColumnDepth(), panel.GetFieldComment());
        BindingExtensions.BindEditor(column.GetColumnWeight(), panel.GetFieldCollation());
    }
}
