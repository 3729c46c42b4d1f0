/*
 * Modal message box with an image on the left and a wrapping label, which the user cannot close.
 * ShowMessage sets the text and blocks in ShowDialog over the owner form. The FormClosing handler
 * cancels every close until Dismiss is called.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

#nullable disable

internal sealed class MessageDialog3 : Form
{
  private readonly Form ownerForm;
  private bool canClose;
  private IContainer components;
  private PictureBox pictureBox;
  private LabelControl messageLabel;

  public MessageDialog3(System.Windows.Forms.Form owner)
  {
    this.ownerForm = owner;
    this.InitializeComponent();
  }

  public void ShowMessage(string text)
  {
    this.SetMessage(text);
    this.ShowDialog((IWin32Window) this.ownerForm);
  }

  public void Dismiss()
  {
    // Must come before Close, or the close is cancelled.
    this.canClose = true;
    this.Close();
  }

  public string GetMessage()
  {
    return this.messageLabel.Text;
  }

  public void SetMessage(string value)
  {
    this.messageLabel.Text = value;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.pictureBox = new PictureBox();
    this.messageLabel = new LabelControl();
    ((ISupportInitialize) this.pictureBox).BeginInit();
    this.SuspendLayout();
    this.pictureBox.Dock = DockStyle.Left;
    this.pictureBox.Image = ImageResources6.GetBitmapQuaternary();
    this.pictureBox.Location = new Point(0, 0);
    this.pictureBox.Name = StringLookup.GetString(-1399709671);
    this.pictureBox.Size = new Size(97, 115);
    this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
    this.pictureBox.TabIndex = 3;
    this.pictureBox.TabStop = false;
    this.messageLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
    this.messageLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
    this.messageLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
    this.messageLabel.Dock = DockStyle.Fill;
    this.messageLabel.Location = new Point(97, 0);
    this.messageLabel.Margin = new Padding(4);
    this.messageLabel.Name = StringLookup.GetString(-1399657363);
    this.messageLabel.Padding = new Padding(0, 15, 15, 15);
    this.messageLabel.Size = new Size(430, 115);
    this.messageLabel.TabIndex = 4;
    this.messageLabel.Text = StringLookup.GetString(-1399657358);
    this.ClientSize = new Size(527, 115);
    this.Controls.Add((Control) this.messageLabel);
    this.Controls.Add((Control) this.pictureBox);
    this.Cursor = Cursors.Default;
    this.Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.Margin = new Padding(4);
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = StringLookup.GetString(-1399709650);
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterParent;
    this.FormClosing += (FormClosingEventHandler) ((sender, e) => e.Cancel = !this.canClose);
    ((ISupportInitialize) this.pictureBox).EndInit();
    this.ResumeLayout(false);
  }
}
