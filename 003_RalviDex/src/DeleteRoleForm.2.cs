/*
 * Confirmation dialog for dropping roles, whose prompt Exclude builds from the role names passed
 * in: it names the role when there is exactly one and otherwise states the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

internal partial class DeleteRoleForm : ConfirmationDialogForm, IExclusionList, IAccessible {
	#region Constructors (1) 

	public DeleteRoleForm(IControlBinder controlBinder, Form owner)
		: base(controlBinder, owner) {
		this.InitializeComponent();
	}

	#endregion Constructors 

	#region Methods (1) 

	public void Exclude(IEnumerable<string> roles) {
		// The list is built once so that Count and indexing read the same items; an empty input
		// gives "drop 0 roles".
		var rolesList = roles.ToList();
		this.SetMessageText(rolesList.Count == 1 ? string.Format("Are you sure you want to drop '{0}' role?", rolesList[0]) : string.Format("Are you sure you want to drop {0} roles?", rolesList.Count));
	}

	#endregion Methods 
}
