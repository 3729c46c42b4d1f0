/*
 * Panel pairing an item combo with an integer limit spinner; callers read or replace the combo's
 * items as strings and can line both editors up at a shared left edge.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable

internal sealed class ItemLimitPanel : PlaceholderPanel
{
  private IContainer components;
  public LabelControl SelectionLabel;
  public LabelControl LimitLabel;
  public SpinEdit LimitSpin;
  public ComboBoxEdit ItemCombo;

  public ItemLimitPanel() => this.InitializeComponent();

  public IEnumerable<string> GetItems()
  {
    List<string> stringList = new List<string>();
    // Each item is cast to string, so a non-string item throws InvalidCastException.
    foreach (object item in this.ItemCombo.Properties.Items)
      stringList.Add((string) item);
    return (IEnumerable<string>) stringList;
  }

  public void SetItems(IEnumerable<string> items)
  {
    this.ItemCombo.Properties.Items.Clear();
    foreach (string str in items)
      this.ItemCombo.Properties.Items.Add((object) str);
  }

  public int GetComboLeft() => this.ItemCombo.Left;

  public void AlignControls(int left)
  {
    // The left edge moves but the right edge stays: with Left 63 and left 100, num is -37, so the
    // combo narrows from 306 to 269 and the spinner from 101 to 64, each ending where it did.
    int num = this.ItemCombo.Left - left;
    this.ItemCombo.Left = left;
    this.ItemCombo.Width += num;
    this.LimitSpin.Left = left;
    this.LimitSpin.Width += num;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.SelectionLabel = new LabelControl();
    this.ItemCombo = new ComboBoxEdit();
    this.LimitLabel = new LabelControl();
    this.LimitSpin = new SpinEdit();
    this.ItemCombo.Properties.BeginInit();
    this.LimitSpin.Properties.BeginInit();
    this.SuspendLayout();
    this.SelectionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.SelectionLabel.Location = new Point(0, 3);
    this.SelectionLabel.Margin = new Padding(4);
    this.SelectionLabel.Name = StringLookup.GetString(-1399707253);
    this.SelectionLabel.Size = new Size(25, 16 /*0x10*/);
    this.SelectionLabel.TabIndex = 0;
    this.SelectionLabel.Text = StringLookup.GetString(-1399707240);
    this.ItemCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.ItemCombo.EditValue = (object) StringLookup.GetString(-1399679682);
    this.ItemCombo.Location = new Point(63, 0);
    this.ItemCombo.Margin = new Padding(4);
    this.ItemCombo.Name = StringLookup.GetString(-1399810737);
    this.ItemCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.ItemCombo.Properties.Appearance.Options.UseFont = true;
    this.ItemCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.ItemCombo.Properties.AppearanceDropDown.Options.UseFont = true;
    this.ItemCombo.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.ItemCombo.Size = new Size(306, 25);
    this.ItemCombo.TabIndex = 1;
    this.LimitLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.LimitLabel.Location = new Point(0, 34);
    this.LimitLabel.Margin = new Padding(4);
    this.LimitLabel.Name = StringLookup.GetString(-1399707216);
    this.LimitLabel.Size = new Size(23, 16 /*0x10*/);
    this.LimitLabel.TabIndex = 2;
    this.LimitLabel.Text = StringLookup.GetString(-1399707195);
    this.LimitSpin.EditValue = (object) new Decimal(new int[4]
    {
      27017,
      0,
      0,
      0
    });
    this.LimitSpin.Location = new Point(63, 31);
    this.LimitSpin.Margin = new Padding(4);
    this.LimitSpin.Name = StringLookup.GetString(-1399813481);
    this.LimitSpin.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.LimitSpin.Properties.Appearance.Options.UseFont = true;
    this.LimitSpin.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton()
    });
    this.LimitSpin.Properties.IsFloatValue = false;
    this.LimitSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
    this.LimitSpin.Properties.MaxValue = new Decimal(new int[4]
    {
      70000,
      0,
      0,
      0
    });
    this.LimitSpin.Properties.MinValue = new Decimal(new int[4]
    {
      1,
      0,
      0,
      0
    });
    this.LimitSpin.Size = new Size(101, 25 /*0x19*/);
    this.LimitSpin.TabIndex = 3;
    this.Controls.Add((Control) this.LimitSpin);
    this.Controls.Add((Control) this.LimitLabel);
    this.Controls.Add((Control) this.ItemCombo);
    this.Controls.Add((Control) this.SelectionLabel);
    this.Font = new Font(StringLookup.GetString(-1399670926), 10f);
    this.Margin = new Padding(4);
    this.Name = StringLookup.GetString(-1399813433);
    this.Size = new Size(369, 55);
    this.ItemCombo.Properties.EndInit();
    this.LimitSpin.Properties.EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
