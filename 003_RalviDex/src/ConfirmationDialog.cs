/*
 * Shows a modal confirmation prompt owned by the constructor's form, with Yes and No buttons and
 * an optional third Cancel button. Each Ask method sets the message and toggles the third button,
 * which re-lays out the buttons, before showing the dialog and mapping the result.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

#pragma warning disable 109

internal class ConfirmationDialog : MessageDialogForm
{
	private bool thirdButtonVisible;

	private System.ComponentModel.IContainer components;

	private SimpleButton bCancel2;

	private PictureEdit pictureEdit1;

	private LabelControl laText;

	public ConfirmationDialog(Form ownerForm)
		: base(ownerForm)
	{
		InitializeComponent();
	}

	public DialogChoice AskWithCancel(string message)
	{
		MessageText = message;
		ThirdButtonVisible = true;
		// Any result other than No or Yes counts as Cancel, whether it comes from the Cancel
		// button or from closing the window.
		switch (ShowDialog(OwnerForm))
		{
		case DialogResult.No:
			return DialogChoice.No;
		case DialogResult.Yes:
			return DialogChoice.Yes;
		default:
			return DialogChoice.Cancel;
		}
	}

	public bool AskYesNo(string message)
	{
		MessageText = message;
		ThirdButtonVisible = false;
		// Any result other than Yes gives false, including closing the window.
		return ShowDialog(OwnerForm) == DialogResult.Yes;
	}

	internal bool ThirdButtonVisible
	{
		get
		{
			return thirdButtonVisible;
		}
		set
		{
			thirdButtonVisible = value;
			LayoutButtons();
		}
	}

	protected override void LayoutButtons()
	{
		bCancel2.Visible = thirdButtonVisible;
		if (thirdButtonVisible)
		{
			// Buttons are packed from the right edge with a 12 px margin and 6 px gaps. For
			// example, the 75 px Cancel button in the 454 px panel starts at 454 - 75 - 12 = 367.
			bCancel2.Left = paButtons.Width - bCancel2.Width - 12;
			bCancel.Left = bCancel2.Left - bCancel.Width - 6;
			OkButton.Left = bCancel.Left - OkButton.Width - 6;
			SimpleButton simpleButton = OkButton;
			SimpleButton simpleButton2 = bCancel;
			int top = 15;
			bCancel2.Top = top;
			simpleButton2.Top = top;
			simpleButton.Top = top;
		}
		else
		{
			bCancel.Left = paButtons.Width - bCancel.Width - 12;
			OkButton.Left = bCancel.Left - OkButton.Width - 6;
		}
	}

	public string MessageText
	{
		get
		{
			return laText.Text;
		}
		set
		{
			laText.Text = value;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(ConfirmationDialog));
		this.bCancel2 = new SimpleButton();
		this.pictureEdit1 = new PictureEdit();
		this.laText = new LabelControl();
		((global::System.ComponentModel.ISupportInitialize)this.paButtons).BeginInit();
		this.paButtons.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)this.paMain).BeginInit();
		this.paMain.SuspendLayout();
		this.pictureEdit1.Properties.BeginInit();
		base.SuspendLayout();
		this.paButtons.Controls.Add(this.bCancel2);
		this.paButtons.Location = new global::System.Drawing.Point(0, 91);
		this.paButtons.Margin = new global::System.Windows.Forms.Padding(4);
		this.paButtons.Size = new global::System.Drawing.Size(454, 50);
		this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
		this.paButtons.Controls.SetChildIndex(this.OkButton, 0);
		this.paButtons.Controls.SetChildIndex(this.bCancel2, 0);
		this.paMain.Controls.Add(this.laText);
		this.paMain.Controls.Add(this.pictureEdit1);
		this.paMain.Margin = new global::System.Windows.Forms.Padding(4);
		this.paMain.Size = new global::System.Drawing.Size(454, 91);
		this.OkButton.Anchor = AnchorStyles.Right;
		this.OkButton.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10f);
		this.OkButton.Appearance.Options.UseFont = true;
		this.OkButton.DialogResult = DialogResult.Yes;
		this.OkButton.Location = new global::System.Drawing.Point(228, 12);
		this.OkButton.Margin = new global::System.Windows.Forms.Padding(4);
		this.OkButton.Text = "Yes";
		this.bCancel.Anchor = AnchorStyles.Right;
		this.bCancel.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10f);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = DialogResult.No;
		this.bCancel.Location = new global::System.Drawing.Point(311, 12);
		this.bCancel.Margin = new global::System.Windows.Forms.Padding(4);
		this.bCancel.Text = "No";
		this.bCancel2.Anchor = AnchorStyles.Right;
		this.bCancel2.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10f);
		this.bCancel2.Appearance.Options.UseFont = true;
		this.bCancel2.DialogResult = DialogResult.Cancel;
		this.bCancel2.Location = new global::System.Drawing.Point(366, 12);
		this.bCancel2.Margin = new global::System.Windows.Forms.Padding(4);
		this.bCancel2.Name = "bCancel2";
		this.bCancel2.Size = new global::System.Drawing.Size(75, 25);
		this.bCancel2.TabIndex = 2;
		this.bCancel2.Text = "Cancel";
		this.pictureEdit1.Dock = DockStyle.Left;
		this.pictureEdit1.EditValue = componentResourceManager.GetObject("pictureEdit1.EditValue");
		this.pictureEdit1.Location = new global::System.Drawing.Point(0, 0);
		this.pictureEdit1.Margin = new global::System.Windows.Forms.Padding(4);
		this.pictureEdit1.Name = "pictureEdit1";
		this.pictureEdit1.Properties.Appearance.BackColor = global::System.Drawing.Color.Transparent;
		this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
		this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.pictureEdit1.Properties.ReadOnly = true;
		this.pictureEdit1.Size = new global::System.Drawing.Size(66, 91);
		this.pictureEdit1.TabIndex = 0;
		this.laText.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10f);
		this.laText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.laText.AutoSizeMode = LabelAutoSizeMode.None;
		this.laText.Dock = DockStyle.Fill;
		this.laText.Location = new global::System.Drawing.Point(66, 0);
		this.laText.Margin = new global::System.Windows.Forms.Padding(4);
		this.laText.Name = "laText";
		this.laText.Padding = new global::System.Windows.Forms.Padding(0, 0, 21, 0);
		this.laText.Size = new global::System.Drawing.Size(388, 91);
		this.laText.TabIndex = 1;
		this.laText.Text = "Text";
		this.AutoScaleDimensions = new global::System.Drawing.SizeF(8f, 16f);
		this.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.bCancel;
		base.ClientSize = new global::System.Drawing.Size(454, 141);
		this.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 204);
		base.Margin = new global::System.Windows.Forms.Padding(4);
		base.Name = "ConfirmationDialogForm";
		this.Text = "Confirmation";
		((global::System.ComponentModel.ISupportInitialize)this.paButtons).EndInit();
		this.paButtons.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize)this.paMain).EndInit();
		this.paMain.ResumeLayout(false);
		this.pictureEdit1.Properties.EndInit();
		base.ResumeLayout(false);
	}
}
