/// <summary>
/// Wraps a hyperlink label so that clicking it acts as a clear request. Each click calls Clear.
/// Clear first asks the registered veto handlers whether to stop, and notifies the change handlers
/// only if none of them set the flag. The text and enabled-state members do not touch the
/// hyperlink.
/// </summary>
internal sealed class ClickableLink : ControlAdapter2, IColumnView, IPageFlags
{
    #region Fields

    private event VetoHandler _vetoHandlers;

    private event ValueChangedCallback _changeHandlers;

    private readonly DevExpress.XtraEditors.HyperlinkLabelControl _hyperlink;

    #endregion

    #region Constructor

    public ClickableLink(DevExpress.XtraEditors.HyperlinkLabelControl hyperlink) 
        : base(hyperlink)
    {
        _hyperlink = hyperlink;
        // Subscribing here is the only path from a user click into Clear.
        _hyperlink.HyperlinkClick += OnHyperlinkHyperlinkClick;
    }

    #endregion

    #region Methods

    /// <summary>
    /// One bool is passed by ref through every veto handler in the multicast chain, so each handler
    /// sees the value left by the one before it. If the last write is true, the change handlers are
    /// not raised. With no veto handlers, the change handlers fire straight away.
    /// </summary>
    public void Clear()
    {
        if (_vetoHandlers is not null)
        {
            bool handled = false;
            _vetoHandlers(this, ref handled);

            if (handled)
            {
                return;
            }
        }

        if (_changeHandlers is not null)
        {
            _changeHandlers(this);
        }
    }

    protected override void ApplyEnabledState(bool isRequired)
    {

    }

    protected override bool ReadEnabledState()
    {
        return false;
    }

    private void OnHyperlinkHyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
    {
        Clear();
    }

    public string GetText()
    {
        return string.Empty;
    }

    public void SetText(string value)
    {

    }

    public void AddVetoHandler(VetoHandler handler)
    {
        _vetoHandlers += handler;
    }

    public void RemoveVetoHandler(VetoHandler handler)
    {
        _vetoHandlers -= handler;
    }

    public void AddChangeHandler(ValueChangedCallback handler)
    {
        _changeHandlers += handler;
    }

    public void RemoveChangeHandler(ValueChangedCallback handler)
    {
        _changeHandlers -= handler;
    }

    #endregion
}
