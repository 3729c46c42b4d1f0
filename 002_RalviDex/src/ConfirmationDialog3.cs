/*
 * Confirmation dialog with a fill-docked content panel above a bottom-docked strip holding OK and
 * Cancel; ShowDialogResult shows it modally over the owner, and subclasses fill contentPanel and
 * may move the buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

internal class ConfirmationDialog3 : FixedSizeDialog {
	protected readonly Form ownerForm;
	private System.ComponentModel.IContainer components;
	private SeparatorLine separatorLine;
	public PanelControl buttonPanel;
	public PanelControl contentPanel;
	public SimpleButton okButton;
	public SimpleButton cancelButton;

	public ConfirmationDialog3() {
		InitializeComponent();
	}

	public ConfirmationDialog3(Form owner) {
		ownerForm = owner;
		InitializeComponent();
	}

	public DialogResult ShowDialogResult() {
		return ShowDialog(ownerForm);
	}

	public void CloseHidden() {
		Hide();
		Close();
	}

	/// <summary>
	/// Runs on each Load to right-align the buttons: with the 524-wide panel and 75-wide buttons,
	/// Cancel lands at 524-75-12=437 and OK at 437-75-6=356.
	/// </summary>
	protected virtual void LayoutButtons() {
		cancelButton.Left = buttonPanel.Width - cancelButton.Width - 12;
		okButton.Left = cancelButton.Left - okButton.Width - 6;
		okButton.Top = cancelButton.Top = 15;
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		buttonPanel = new PanelControl();
		separatorLine = new SeparatorLine();
		okButton = new SimpleButton();
		cancelButton = new SimpleButton();
		contentPanel = new PanelControl();
		((System.ComponentModel.ISupportInitialize)(buttonPanel)).BeginInit();
		buttonPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(contentPanel)).BeginInit();
		SuspendLayout();
		buttonPanel.BorderStyle = BorderStyles.NoBorder;
		buttonPanel.Controls.Add(separatorLine);
		buttonPanel.Controls.Add(okButton);
		buttonPanel.Controls.Add(cancelButton);
		buttonPanel.Dock = DockStyle.Bottom;
		buttonPanel.Location = new System.Drawing.Point(0, 185);
		buttonPanel.Margin = new Padding(3, 4, 3, 4);
		buttonPanel.Name = StringLookup.GetString(-1399660127);
		buttonPanel.Size = new System.Drawing.Size(524, 50);
		buttonPanel.TabIndex = 0;
		separatorLine.BackColor = System.Drawing.SystemColors.Control;
		separatorLine.Dock = DockStyle.Top;
		separatorLine.SetLineColor(System.Drawing.SystemColors.ScrollBar);
		separatorLine.Location = new System.Drawing.Point(0, 0);
		separatorLine.Margin = new Padding(3, 4, 3, 4);
		separatorLine.Name = StringLookup.GetString(-1399672767);
		separatorLine.Size = new System.Drawing.Size(524, 6);
		separatorLine.TabIndex = 2;
		okButton.Anchor = (AnchorStyles)((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
		((BaseStyleControl)okButton).Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		((BaseStyleControl)okButton).Appearance.Options.UseFont = true;
		okButton.Location = new System.Drawing.Point(356, 14);
		okButton.Name = StringLookup.GetString(-1399672828);
		okButton.Size = new System.Drawing.Size(75, 25);
		okButton.TabIndex = 0;
		okButton.Text = StringLookup.GetString(-1399672818);
		cancelButton.Anchor = (AnchorStyles)((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
		((BaseStyleControl)cancelButton).Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		((BaseStyleControl)cancelButton).Appearance.Options.UseFont = true;
		cancelButton.Location = new System.Drawing.Point(437, 14);
		cancelButton.Name = StringLookup.GetString(-1399672809);
		cancelButton.Size = new System.Drawing.Size(75, 25);
		cancelButton.TabIndex = 1;
		cancelButton.Text = StringLookup.GetString(-1399672795);
		contentPanel.BorderStyle = BorderStyles.NoBorder;
		contentPanel.Dock = DockStyle.Fill;
		contentPanel.Location = new System.Drawing.Point(0, 0);
		contentPanel.Margin = new Padding(3, 4, 3, 4);
		contentPanel.Name = StringLookup.GetString(-1399671170);
		contentPanel.Size = new System.Drawing.Size(524, 185);
		contentPanel.TabIndex = 1;
		ClientSize = new System.Drawing.Size(524, 235);
		Controls.Add(contentPanel);
		Controls.Add(buttonPanel);
		Margin = new Padding(3, 4, 3, 4);
		Name = StringLookup.GetString(-1399707563);
		Text = StringLookup.GetString(-1399660094);
		Load += (sender, e) => {
			LayoutButtons();
		};
		((System.ComponentModel.ISupportInitialize)(buttonPanel)).EndInit();
		buttonPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(contentPanel)).EndInit();
		ResumeLayout(false);
	}
}
