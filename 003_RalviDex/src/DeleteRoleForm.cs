/*
 * Builds the confirmation text for dropping roles. A single role is named in quotes, and any other
 * count is reported as a number.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using SolbeDex.MongoDB.Common;

public partial class DeleteRoleForm : ConfirmationDialogForm, IFlagView, INode
{
	public DeleteRoleForm(IControlFactory factory, Form owner) : base(factory, owner)
	{
		InitializeComponent();
	}

    public void ConfirmRoleDrop(IEnumerable<string> roles)
    {
        // The input is materialized once, so Count and data[0] don't enumerate it twice. An empty
        // input yields "drop 0 roles".
        var data = roles.ToList();
        Message = data.Count == 1
                      ? string.Format("Are you sure you want to drop '{0}' role?", data[0])
                      : string.Format("Are you sure you want to drop {0} roles?", data.Count);
    }
}
