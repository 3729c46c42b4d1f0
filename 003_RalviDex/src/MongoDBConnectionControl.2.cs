/*
 * Exposes the editors laid out by InitializeComponent as get/set pairs for host, host list, port,
 * user and password. Whenever the host, user or password editor changes, it raises a
 * ValueChangedHandler5 delegate with that editor. Subscribers register through AddValueChanged and
 * RemoveValueChanged, which update the shared delegate field atomically. SetLeft moves the input
 * column of the host and port editors.
 */
using System.Collections.Generic;
using System.Windows.Forms;

internal partial class MongoDBConnectionControl : UserControl
{
    private ValueChangedHandler5 valueChanged;

    public MongoDBConnectionControl()
    {
        InitializeComponent();
    }

    private void OnValueChanged(object sender)
    {
        if (this.valueChanged != null)
        {
            this.valueChanged(sender);
        }
    }

    /// <summary>
    /// Wired in InitializeComponent to the host, user and password editors alike, so sender tells
    /// which one changed.
    /// </summary>
    private void PasswordEditor_EditValueChanged(object sender, System.EventArgs e)
    {
        this.OnValueChanged(sender);
    }

    public string GetHost()
    {
        return this.HostEditor.Text;
    }

    public void SetHost(string value)
    {
        this.HostEditor.Text = value;
    }

    public IEnumerable<string> GetHostItems()
    {
        var list = new List<string>();
        // Copies into a new list so callers get a snapshot unaffected by later SetHostItems calls.
        foreach (string text in this.HostEditor.Properties.Items)
        {
            list.Add(text);
        }
        return list;
    }

    public void SetHostItems(IEnumerable<string> items)
    {
        this.HostEditor.Properties.Items.Clear();
        foreach (string item in items)
        {
            this.HostEditor.Properties.Items.Add(item);
        }
    }

    public int GetPort()
    {
        // The spin editor holds a decimal; the cast drops any fraction.
        return (int)this.PortEditor.Value;
    }

    public void SetPort(int value)
    {
        this.PortEditor.Value = value;
    }

    public string GetUser()
    {
        return this.UserEditor.Text;
    }

    public void SetUser(string value)
    {
        this.UserEditor.Text = value;
    }

    public string GetPassword()
    {
        return this.PasswordEditor.Text;
    }

    public void SetPassword(string value)
    {
        this.PasswordEditor.Text = value;
    }

    public int GetLeft()
    {
        return this.HostEditor.Left;
    }

    public void SetLeft(int value)
    {
        // Keeps each editor's right edge fixed: with Left 63 and width 306, SetLeft(80) gives num
        // -17, Left 80 and width 289, still ending at 369.
        int num = this.HostEditor.Left - value;
        this.HostEditor.Left = value;
        this.HostEditor.Width += num;
        this.PortEditor.Left = value;
        this.PortEditor.Width += num;
    }

    public void AddValueChanged(ValueChangedHandler5 value)
    {
        ValueChangedHandler5 previous;
        ValueChangedHandler5 current = this.valueChanged;
        do
        {
            previous = current;
            ValueChangedHandler5 combined = (ValueChangedHandler5)System.Delegate.Combine(previous, value);
            // Retries when another thread replaced the delegate between the read and the exchange,
            // so no concurrent add or remove is lost.
            current = System.Threading.Interlocked.CompareExchange(ref this.valueChanged, combined, previous);
        }
        while ((current != previous));
    }

    public void RemoveValueChanged(ValueChangedHandler5 value)
    {
        ValueChangedHandler5 previous;
        ValueChangedHandler5 current = this.valueChanged;
        do
        {
            previous = current;
            ValueChangedHandler5 removed = (ValueChangedHandler5)System.Delegate.Remove(previous, value);
            current = System.Threading.Interlocked.CompareExchange(ref this.valueChanged, removed, previous);
        }
        while ((current != previous));
    }
}
