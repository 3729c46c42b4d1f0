/*
 * Wraps a host combo and a port spin box; callers replace or read the host list and align several
 * controls by passing a common left edge to SetEditorsLeft.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

internal partial class MongoDBHostPortControl : UserControl {
	public MongoDBHostPortControl() {
		InitializeComponent();
	}

	public IEnumerable<string> GetHostItems() { //host name list
		List<string> hosts = new List<string>();
		foreach (object host in HostEditor.Properties.Items) {
			hosts.Add((string)host);
		}
		return hosts;
	}

	public void SetHostItems(IEnumerable<string> value) {
		// Clearing first replaces the list rather than appending to it.
		HostEditor.Properties.Items.Clear();
		foreach (string host in value) {
			HostEditor.Properties.Items.Add(host);
		}
	}

	public int GetHostEditorLeft() { //same left align of several MongoDBHostPortControl for form layout
		return HostEditor.Left;
	}

	public void SetEditorsLeft(int value) {
		// Right edges stay fixed: moving HostEditor from 63 to 100 gives shift -37, so both widths
		// shrink by 37.
		int shiftLength = HostEditor.Left - value;
		HostEditor.Left = value;
		HostEditor.Width += shiftLength;
		PortEditor.Left = value;
		PortEditor.Width += shiftLength;
	}
}
