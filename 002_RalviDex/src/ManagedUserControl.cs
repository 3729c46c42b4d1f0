/*
 * Base user control for widgets driven through IWidget. SetData docks and themes it, then sets its
 * parent. Open hooks shortcut handling on the bar managers from GetBarManagers, shows the control
 * and calls OnDisplayed. Close unhooks those managers and disposes the control. Subclasses supply
 * the help topic, icon, bar managers and display logic through the virtual members.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

internal class ManagedUserControl : UserControl, IWidget {
	private Color? color;
	/// <summary>
	/// Raised once, the first time the control becomes visible while not disposing.
	/// </summary>
	public EventHandler FirstShown;
	/// <summary>
	/// Starts false, so shortcut items are cancelled until SetShortcutsEnabled(true) is called.
	/// </summary>
	private bool isActive;
	private bool firstShownRaised;
	private System.ComponentModel.IContainer components;
	private string description = string.Empty;

	public ManagedUserControl() {
		InitializeComponent();
	}

	void IWidget.Open() {
		foreach (BarManager barManager in GetBarManagers()) {
			barManager.ShortcutItemClick += OnShortcutItemClick;
		}

		Show();
		OnDisplayed();
	}

	void IWidget.Close() {
		// GetBarManagers must return the same managers here as in Open, or the handlers stay
		// attached.
		foreach (BarManager barManager in GetBarManagers()) {
			barManager.ShortcutItemClick -= OnShortcutItemClick;
		}

		Dispose();
	}

	public virtual void OnAttached() {
	}

	public virtual void SetShortcutsEnabled(bool visible) {
		isActive = visible;
	}

	void IWidget.SetData(object parent) {
		Dock = DockStyle.Fill;
		ThemedForm.ApplyTheme(this, true);
		(this as IRefreshable4)?.ApplyTheme();
		Parent = (Control)parent;
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
		// F1 is consumed only when a subclass returns something other than -1 from HelpTopicId;
		// otherwise the key goes on to the base handling.
		if (keyData == Keys.F1 && HelpTopicId() != -1) {
			ShowHelp();
			return true;
		}

		return base.ProcessCmdKey(ref msg, keyData);
	}

	protected virtual int HelpTopicId() {
		return -1;
	}

	protected override void OnVisibleChanged(EventArgs e) {
		base.OnVisibleChanged(e);
		if (!firstShownRaised && !Disposing && Visible) {
			firstShownRaised = true;
			FirstShown?.Invoke(this, EventArgs.Empty);
		}
	}

	private void ShowHelp() {
		if (HelpTopicId() != -1) {
			HelpLauncher.ShowTopicHelp(this, HelpTopicId());
		}
	}

	private void OnShortcutItemClick(object sender, ShortcutItemClickEventArgs e) {
		e.Cancel = !isActive;
	}

	protected virtual BarManager[] GetBarManagers() {
		return Array.Empty<BarManager>();
	}

	protected virtual Image GetIcon() {
		return null;
	}

	protected virtual void OnDisplayed() {
	}

	string IWidget.GetTitle() {
		return Text;
	}

	void IWidget.SetTitle(string title) {
		Text = title;
	}

	string IWidget.GetDescription() {
		return description;
	}

	void IWidget.SetDescription(string value) {
		description = value;
	}

	Image IWidget.GetImage() {
		return GetIcon();
	}

	Color? IWidget.GetAccentColor() {
		return color;
	}

	void IWidget.SetAccentColor(Color? value) {
		color = value;
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		SuspendLayout();
		BackColor = System.Drawing.SystemColors.ControlLightLight;
		Name = StringLookup.GetString(-1399657454);
		Size = new System.Drawing.Size(295, 209);
		ResumeLayout(false);
	}
}
