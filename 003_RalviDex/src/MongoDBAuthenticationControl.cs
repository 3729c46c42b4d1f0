/*
 * Edits a user name, password, authentication database and mechanism; the password's shown text is
 * replaced with asterisks, and a mechanism change calls Relayout.
 */
using System;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

internal partial class MongoDBAuthenticationControl : UserControl {
	public MongoDBAuthenticationControl() {
		InitializeComponent();
		PasswordEditor.Properties.PasswordChar = '\0';
		Relayout();
	}

	public void SetPasswordVisible(bool visible) {
		// '\0' turns off character masking while typing; '*' masks each typed character.
		char passwordChar = visible ? '\0' : '*';
		PasswordEditor.Properties.PasswordChar = passwordChar;
	}

	private void AuthMechanism_EditValueChanged(object sender, EventArgs e) {
		Relayout();
	}

	private void PasswordEditor_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
		// A null or non-string value gives length 0 and so an empty display; "secret" shows as
		// ******.
		int length = (e.Value is string) ? ((string)e.Value).Length : 0;
		e.DisplayText = new string('*', length);
	}

	private void Relayout() {
	}
}
