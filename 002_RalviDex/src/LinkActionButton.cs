/*
 * Adapts a LinkLabel so that a click runs the veto handlers and then, unless one of them vetoes,
 * the change handlers. Text reads as empty and writes to it are ignored. The enabled state reads
 * as false, and setting it does nothing. Handlers are added and removed through compare-and-swap
 * loops, so concurrent subscribers do not lose each other's updates.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

internal sealed class LinkActionButton : ControlAdapter2, IColumnView, IPageFlags
{
    #region vpcs

    private VetoHandler vetoHandlers;
    private ValueChangedCallback changeHandlers;
    private readonly LinkLabel linkLabel;
    #endregion

    public LinkActionButton(LinkLabel hyperLinkEdit) : base(hyperLinkEdit)
    {
        linkLabel = hyperLinkEdit;
        linkLabel.Click += new EventHandler(OnLinkClicked);
    }

    /// <summary>
    /// Every veto handler gets the same flag by reference, and if any of them sets it true the
    /// change handlers do not run. With no veto handlers, the change handlers run directly.
    /// </summary>
    public void Clear()
    {
        if (vetoHandlers != null)
        {
            bool rr = false;

            vetoHandlers(this, ref rr);

            if (rr) return;
        }

        if (changeHandlers != null)
        {
            changeHandlers(this);
        }
    }

    protected override void ApplyEnabledState(bool flag)
    { }

    protected override bool ReadEnabledState()
    {
        return false;
    }

    private void OnLinkClicked(object sender, EventArgs e)
    {
        this.Clear();
    }

    [SpecialName]
    public string GetText()
    {
        return string.Empty;
    }

    [SpecialName]
    public void SetText(string value)
    { }

    [SpecialName]
    public void AddVetoHandler(VetoHandler value)
    {
        VetoHandler p;
        VetoHandler exchanged;
        // Retries until no other thread has replaced the field between the read and the exchange.
        // Delegate.Combine builds a new delegate, so the snapshot p is never altered.
        do
        {
            p = vetoHandlers;

            VetoHandler desired
                = (VetoHandler)Delegate.Combine(p, value);

            exchanged
                = System.Threading.Interlocked.CompareExchange(ref vetoHandlers, desired, p);
        }
        while (exchanged != p);
    }

    [SpecialName]
    public void RemoveVetoHandler(VetoHandler value)
    {
        VetoHandler p;
        VetoHandler exchanged;
        // Uses the same retry as AddVetoHandler. Delegate.Remove yields null once the last handler
        // is gone, which Clear treats as having no handlers.
        do
        {
            p = vetoHandlers;

            VetoHandler desired
                = (VetoHandler)Delegate.Remove(p, value);

            exchanged
                = System.Threading.Interlocked.CompareExchange(ref vetoHandlers, desired, p);
        }
        while (exchanged != p);
    }

    [SpecialName]
    public void AddChangeHandler(ValueChangedCallback value)
    {
        ValueChangedCallback p;
        ValueChangedCallback exchanged;
        do
        {
            p = changeHandlers;

            ValueChangedCallback desired
                = (ValueChangedCallback)Delegate.Combine(p, value);

            exchanged
                = System.Threading.Interlocked.CompareExchange(ref changeHandlers, desired, p);
        }
        while (exchanged != p);
    }

    [SpecialName]
    public void RemoveChangeHandler(ValueChangedCallback value)
    {
        ValueChangedCallback p;
        ValueChangedCallback exchanged;
        do
        {
            p = changeHandlers;

            ValueChangedCallback desired
                = (ValueChangedCallback)Delegate.Remove(p, value);

            exchanged
                = System.Threading.Interlocked.CompareExchange(ref changeHandlers, desired, p);
        }
        while (exchanged != p);
    }
}
