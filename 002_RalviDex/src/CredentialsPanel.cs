/*
 * Panel for entering a user name, password and domain under a mode chosen from a five-item combo;
 * changing the mode's text swaps the user name and password captions. The password box shows plain
 * text while typing but a run of asterisks of the same length when only displayed, until
 * SetPasswordVisible(false) masks typing as well.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable

internal sealed class CredentialsPanel : PlaceholderPanel
{
  private IContainer components;
  public LabelControl UserNameLabel;
  public LabelControl PasswordLabel;
  public TextEdit UserNameEdit;
  public TextEdit PasswordEdit;
  public LabelControl DomainLabel;
  public TextEdit DomainEdit;
  public ComboBoxEdit ModeCombo;
  public LabelControl ModeLabel;

  public CredentialsPanel()
  {
    this.InitializeComponent();
    // Clearing the mask char leaves masking of the shown value to OnPasswordCustomDisplayText.
    this.PasswordEdit.Properties.PasswordChar = '\0';
    this.UpdateModeState();
  }

  public void SetPasswordVisible(bool visible) => this.PasswordEdit.Properties.PasswordChar = visible ? '\0' : '*';

  private void OnModeEditValueChanged(object sender, EventArgs e) => this.UpdateModeState();

  private void OnPasswordCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
  {
    // A non-string value, such as null, is displayed with no asterisks at all.
    int length = e.Value is string ? ((string) e.Value).Length : 0;
    e.DisplayText = new string('*', length);
  }

  private void UpdateModeState()
  {
  }

  private void OnModeTextChanged(object sender, EventArgs e)
  {
    if (this.ModeCombo.Text == StringLookup.GetString(-1399811041))
    {
      this.UserNameLabel.Text = StringLookup.GetString(-1399811031);
      this.PasswordLabel.Text = StringLookup.GetString(-1399811003);
    }
    else
    {
      // Any other mode restores the captions InitializeComponent set.
      this.UserNameLabel.Text = StringLookup.GetString(-1399705656);
      this.PasswordLabel.Text = StringLookup.GetString(-1399707389);
    }
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.UserNameLabel = new LabelControl();
    this.UserNameEdit = new TextEdit();
    this.PasswordLabel = new LabelControl();
    this.PasswordEdit = new TextEdit();
    this.DomainLabel = new LabelControl();
    this.DomainEdit = new TextEdit();
    this.ModeCombo = new ComboBoxEdit();
    this.ModeLabel = new LabelControl();
    this.UserNameEdit.Properties.BeginInit();
    this.PasswordEdit.Properties.BeginInit();
    this.DomainEdit.Properties.BeginInit();
    this.ModeCombo.Properties.BeginInit();
    this.SuspendLayout();
    this.UserNameLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.UserNameLabel.Location = new Point(0, 33);
    this.UserNameLabel.Margin = new Padding(4);
    this.UserNameLabel.Name = StringLookup.GetString(-1399705672);
    this.UserNameLabel.Size = new Size(26, 16);
    this.UserNameLabel.TabIndex = 7;
    this.UserNameLabel.Text = StringLookup.GetString(-1399705656);
    this.UserNameEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.UserNameEdit.Location = new Point(127, 31);
    this.UserNameEdit.Margin = new Padding(4);
    this.UserNameEdit.Name = StringLookup.GetString(-1399810979);
    this.UserNameEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.UserNameEdit.Properties.Appearance.Options.UseFont = true;
    this.UserNameEdit.Size = new Size(252, 25 /*0x19*/);
    this.UserNameEdit.TabIndex = 8;
    this.PasswordLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.PasswordLabel.Location = new Point(0, 64 /*0x40*/);
    this.PasswordLabel.Margin = new Padding(4);
    this.PasswordLabel.Name = StringLookup.GetString(-1399705619);
    this.PasswordLabel.Size = new Size(55, 16);
    this.PasswordLabel.TabIndex = 9;
    this.PasswordLabel.Text = StringLookup.GetString(-1399707389);
    this.PasswordEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.PasswordEdit.Location = new Point(127, 61);
    this.PasswordEdit.Margin = new Padding(4);
    this.PasswordEdit.Name = StringLookup.GetString(-1399810962);
    this.PasswordEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.PasswordEdit.Properties.Appearance.Options.UseFont = true;
    this.PasswordEdit.Size = new Size(252, 25 /*0x19*/);
    this.PasswordEdit.TabIndex = 10;
    this.PasswordEdit.CustomDisplayText += new CustomDisplayTextEventHandler(this.OnPasswordCustomDisplayText);
    this.DomainLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.DomainLabel.Location = new Point(0, 95);
    this.DomainLabel.Margin = new Padding(4);
    this.DomainLabel.Name = StringLookup.GetString(-1399810949);
    this.DomainLabel.Size = new Size(100, 16 /*0x10*/);
    this.DomainLabel.TabIndex = 11;
    this.DomainLabel.Text = StringLookup.GetString(-1399810657);
    this.DomainEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.DomainEdit.Location = new Point(127, 92);
    this.DomainEdit.Margin = new Padding(4);
    this.DomainEdit.Name = StringLookup.GetString(-1399810633);
    this.DomainEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.DomainEdit.Properties.Appearance.Options.UseFont = true;
    this.DomainEdit.Size = new Size(252, 25 /*0x19*/);
    this.DomainEdit.TabIndex = 12;
    this.ModeCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.ModeCombo.EditValue = (object) StringLookup.GetString(-1399810610);
    this.ModeCombo.Location = new Point(127, 0);
    this.ModeCombo.Margin = new Padding(4);
    this.ModeCombo.Name = StringLookup.GetString(-1399810607);
    this.ModeCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.ModeCombo.Properties.Appearance.Options.UseFont = true;
    this.ModeCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.ModeCombo.Properties.AppearanceDropDown.Options.UseFont = true;
    this.ModeCombo.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.ModeCombo.Properties.Items.AddRange(new object[5]
    {
      (object) StringLookup.GetString(-1399810610),
      (object) StringLookup.GetString(-1399810579),
      (object) StringLookup.GetString(-1399714275),
      (object) StringLookup.GetString(-1399714197),
      (object) StringLookup.GetString(-1399714219)
    });
    this.ModeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
    this.ModeCombo.Size = new Size(252, 25 /*0x19*/);
    this.ModeCombo.TabIndex = 6;
    this.ModeCombo.EditValueChanged += new EventHandler(this.OnModeEditValueChanged);
    this.ModeCombo.TextChanged += new EventHandler(this.OnModeTextChanged);
    this.ModeLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.ModeLabel.Location = new Point(0, 3);
    this.ModeLabel.Margin = new Padding(4);
    this.ModeLabel.Name = StringLookup.GetString(-1399810562);
    this.ModeLabel.Size = new Size(81, 16 /*0x10*/);
    this.ModeLabel.TabIndex = 5;
    this.ModeLabel.Text = StringLookup.GetString(-1399810793);
    this.Controls.Add((Control) this.ModeCombo);
    this.Controls.Add((Control) this.ModeLabel);
    this.Controls.Add((Control) this.DomainLabel);
    this.Controls.Add((Control) this.DomainEdit);
    this.Controls.Add((Control) this.PasswordLabel);
    this.Controls.Add((Control) this.PasswordEdit);
    this.Controls.Add((Control) this.UserNameLabel);
    this.Controls.Add((Control) this.UserNameEdit);
    this.Font = new Font(StringLookup.GetString(-1399670926), 10f);
    this.Margin = new Padding(4);
    this.Name = StringLookup.GetString(-1399810772);
    this.Size = new Size(379, 116);
    this.UserNameEdit.Properties.EndInit();
    this.PasswordEdit.Properties.EndInit();
    this.DomainEdit.Properties.EndInit();
    this.ModeCombo.Properties.EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
