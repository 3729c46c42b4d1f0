/*
 * Fills a DevExpress ComboBoxEdit's item list from a sequence of strings and otherwise relies on
 * the EditBinding base for the binding itself.
 */
using DevExpress.XtraEditors;

internal sealed class ComboItemsBinder : EditBinding<string>, IFieldList, TextBinding, IValueHolder4<string>, IPageFlags
{
    private readonly ComboBoxEdit comboBox;

    public ComboItemsBinder(ComboBoxEdit comboBox, LabelControl label = null) : base(comboBox, label)
    {
        this.comboBox = comboBox;
    }

    public void SetItems(System.Collections.Generic.IEnumerable<string> values)
    {
        // BeginUpdate and EndUpdate group the clear and all adds into one change. The finally
        // block ensures EndUpdate still runs if enumerating the values throws.
        comboBox.Properties.Items.BeginUpdate();

        try
        {
            // Existing items are always cleared first, so an empty sequence leaves the combo box
            // with no items.
            comboBox.Properties.Items.Clear();

            foreach (string value in values)
            {
                comboBox.Properties.Items.Add(value);
            }
        }
        finally
        {
            comboBox.Properties.Items.EndUpdate();
        }
    }
}
