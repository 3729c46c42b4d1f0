using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FastColoredTextBoxNS;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

internal sealed class ViewSettingsPage : StatefulBase, IConnectionOption, IPageActions
{
    private string optionName;
    private bool optionEnabled;
    private bool optionChecked;
    private TextObservable optionBox;
    private TextObservable optionPanel;
    private TextObservable optionLabel;
    private TextObservable optionHint;
    private bool applied;
    private IUserStore userStore;

    public ViewSettingsPage() { }

    public bool TryAttach(IUserStore store)
    {
        if (store == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399401586));

        userStore = store;

        SetOptionName(store.GetTooltip());
        SetOptionEnabled(store.GetConnection().Settings.IsPrimaryEnabled());
        SetOptionChecked(store.GetConnection().Settings.Secondary.IsEnabled);
        SetOptionBox(new TextObservable(store.GetConnection().Settings.PrimaryText));
        GetOptionBox().AddChangedHandler(OnOptionBoxChanged);
        SetOptionLabel(new TextObservable(store.GetConnection().Settings.Secondary.Entry.Text));
        GetOptionLabel().AddChangedHandler(OnOptionLabelChanged);
        SetOptionPanel(new TextObservable(string.Empty));
        SetOptionHint(new TextObservable(string.Empty));

        UpdateState();
        NotifyIfReady();

        return applied;
    }

    public override void ApplyChanges()
    {
        if (IsOptionEnabled())
        {
            userStore.GetConnection().Settings.PrimaryText = GetOptionBox().GetValue();
            userStore.GetConnection().Settings.PrimaryExtraText = GetOptionPanel().GetValue();
        }

        if (IsOptionChecked())
        {
            userStore.GetConnection().Settings.Secondary.Entry.Text = GetOptionLabel().GetValue();
            userStore.GetConnection().Settings.Secondary.Entry.ExtraText = GetOptionHint().GetValue();
        }

        applied = true;
        CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        return true;
    }
    
    private void UpdateState()
    {
        GetFlags().SetEnabled(((!IsOptionEnabled() || !GetOptionBox().HasText()) && (!IsOptionChecked() || !GetOptionLabel().HasText())));
    }
    
    public string GetOptionName()
    {
        return optionName;
    }

    private void SetOptionName(string value)
    {
        optionName = value;
    }
    public bool IsOptionEnabled()
    {
        return optionEnabled;
    }

    private void SetOptionEnabled(bool value)
    {
        optionEnabled = value;
    }
    public bool IsOptionChecked()
    {
        return optionChecked;
    }

    private void SetOptionChecked(bool value)
    {
        optionChecked = value;
    }
    public TextObservable GetOptionBox()
    {
        return optionBox;
    }

    private void SetOptionBox(TextObservable value)
    {
        optionBox = value;
    }
    public TextObservable GetOptionPanel()
    {
        return optionPanel;
    }

    private void SetOptionPanel(TextObservable value)
    {
        optionPanel = value;
    }
    public TextObservable GetOptionLabel()
    {
        return optionLabel;
    }

    private void SetOptionLabel(TextObservable value)
    {
        optionLabel = value;
    }
    public TextObservable GetOptionHint()
    {
        return optionHint;
    }

    private void SetOptionHint(TextObservable value)
    {
        optionHint = value;
    }
    private void OnOptionBoxChanged(string value)
    {
        UpdateState();
    }
    private void OnOptionLabelChanged(string value)
    {
        UpdateState();
    }
}
