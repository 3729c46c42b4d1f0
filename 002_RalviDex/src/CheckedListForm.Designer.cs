using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#nullable disable
internal sealed class CheckedListForm : ConfirmationDialog2, IPageNameCollection, IFormLayout
{
    private IContainer components;
    private PanelControl listPanel;
    private CheckedListBoxControl itemListBox;

    public CheckedListForm(DialogContext context, System.Windows.Forms.Form owner)
      : base(context, owner)
    {
      this.InitializeComponent();
    }

    public void SetNames(IReadOnlyList<string> names)
    {
      List<string> list = new List<string>((IEnumerable<string>) names);
      list.Sort();
      this.itemListBox.BeginUpdate();
      ((CollectionBase) this.itemListBox.Items).Clear();
      foreach (string name in list)
        this.itemListBox.Items.Add((object) name);
      this.itemListBox.EndUpdate();
    }

    public IReadOnlyList<string> GetNames() => (IReadOnlyList<string>) Enumerable.ToList<string>(Enumerable.Select<CheckedListBoxItem, string>(Enumerable.Where<CheckedListBoxItem>(Enumerable.Cast<CheckedListBoxItem>((IEnumerable) this.itemListBox.Items), (Func<CheckedListBoxItem, bool>) (pc => pc.CheckState == CheckState.Checked)), (Func<CheckedListBoxItem, string>) (pc => (string) pc.Value)));

    public void SetAliases(IReadOnlyList<string> aliases)
    {
      foreach (CheckedListBoxItem checkedListBoxItem in (CollectionBase) this.itemListBox.Items)
      {
        string value = (string) checkedListBoxItem.Value;
        checkedListBoxItem.CheckState = Enumerable.Count<string>(Enumerable.Where<string>(Enumerable.Cast<string>((IEnumerable) aliases), (Func<string, bool>) (a => a == value))) != 0 ? CheckState.Checked : CheckState.Unchecked;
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
      this.listPanel = new PanelControl();
      this.itemListBox = new CheckedListBoxControl();
      ((ISupportInitialize) this.buttonPanel).BeginInit();
      ((System.Windows.Forms.Control) this.buttonPanel).SuspendLayout();
      ((ISupportInitialize) this.contentPanel).BeginInit();
      ((System.Windows.Forms.Control) this.contentPanel).SuspendLayout();
      this.listPanel.BeginInit();
      this.listPanel.SuspendLayout();
      this.itemListBox.BeginInit();
      this.SuspendLayout();
      this.buttonPanel.Location = new System.Drawing.Point(0, 341);
      this.buttonPanel.Size = new System.Drawing.Size(503, 50 /*0x32*/);
      this.contentPanel.Controls.Add((System.Windows.Forms.Control) this.listPanel);
      this.contentPanel.Size = new System.Drawing.Size(503, 341);
      this.okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
      this.okButton.Appearance.Options.UseFont = true;
      this.okButton.Location = new System.Drawing.Point(335, 13);
      this.cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
      this.cancelButton.Appearance.Options.UseFont = true;
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(416, 13);
      this.listPanel.BorderStyle = BorderStyles.NoBorder;
      this.listPanel.Controls.Add((System.Windows.Forms.Control) this.itemListBox);
      this.listPanel.Dock = DockStyle.Fill;
      this.listPanel.Location = new System.Drawing.Point(0, 0);
      this.listPanel.Name = StringLookup.GetString(-1399733493);
      this.listPanel.Size = new System.Drawing.Size(503, 341);
      this.listPanel.TabIndex = 10;
      this.itemListBox.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
      this.itemListBox.Appearance.Options.UseFont = true;
      this.itemListBox.HotTrackItems = true;
      this.itemListBox.Location = new System.Drawing.Point(12, 12);
      this.itemListBox.Name = StringLookup.GetString(-1399733466);
      this.itemListBox.Size = new System.Drawing.Size(479, 318);
      this.itemListBox.TabIndex = 11;
      this.CancelButton = (IButtonControl) this.cancelButton;
      this.ClientSize = new System.Drawing.Size(503, 391);
      this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
      this.Name = StringLookup.GetString(-1399733452);
      this.Text = StringLookup.GetString(-1399733430);
      ((ISupportInitialize) this.buttonPanel).EndInit();
      ((System.Windows.Forms.Control) this.buttonPanel).ResumeLayout(false);
      ((ISupportInitialize) this.contentPanel).EndInit();
      ((System.Windows.Forms.Control) this.contentPanel).ResumeLayout(false);
      this.listPanel.EndInit();
      this.listPanel.ResumeLayout(false);
      this.itemListBox.EndInit();
      this.ResumeLayout(false);
    }
}
