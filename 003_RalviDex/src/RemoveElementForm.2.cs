/*
 * Asks the user to confirm a removal, optionally letting them choose its scope. Confirm shows the
 * message, resets the choice to the current document and returns true on OK. SelectedMode maps the
 * combo text back to a RemoveMode.
 */
using System;
using System.Windows.Forms;

internal partial class RemoveElementForm : DialogForm, IAccessible, IRemoveDialog
{
	/// <summary>
	/// Records whether the last Confirm showed the mode picker; SelectedMode depends on it.
	/// </summary>
	private bool mAcceptedForModes;

	public RemoveElementForm(IControlBinder source, Form parentForm)
		: base(source, parentForm)
	{
		InitializeComponent();

		ConfigureModes(false);
	}

	const string rmCurrent = @"Current document";
	const string rmAll = @"All documents in collection";
	const string rmFiltered = @"Documents matching query criteria on Filter Panel";

	/// <summary>
	/// The filtered option is offered only when the flag is true.
	/// </summary>
	public void ConfigureModes(bool acceptedForRemoveWholeCollection)
	{
		edMode.Properties.Items.Clear();
		edMode.Properties.Items.Add(rmCurrent);
		edMode.Properties.Items.Add(rmAll);

		if (acceptedForRemoveWholeCollection)
			edMode.Properties.Items.Add(rmFiltered);

		edMode.Text = rmCurrent;
	}
	
	public bool Confirm(string text, bool acceptedForModes)
	{
		mAcceptedForModes = acceptedForModes;

		laText.Text = text;

		edMode.Text = rmCurrent; ;

		laMode.Visible = acceptedForModes;
		edMode.Visible = acceptedForModes;

		return ShowDialog() == System.Windows.Forms.DialogResult.OK;
	}

	#region Properties
	public RemoveMode SelectedMode
	{
		get
		{
			// When the picker was hidden, the result is always the current document, whatever the
			// combo holds.
			if (!mAcceptedForModes)
				return RemoveMode.rmCurrent;

			switch (edMode.Text)
			{
				case rmCurrent:
					return RemoveMode.rmCurrent;
				case rmAll:
					return RemoveMode.rmAll;
				case rmFiltered:
					return RemoveMode.rmFiltered;
				default:
					return RemoveMode.rmCurrent;
			}
		}
		set
		{
			switch (value)
			{
				case RemoveMode.rmCurrent:
					edMode.Text = rmCurrent;
					break;
				case RemoveMode.rmAll:
					edMode.Text = rmAll;
					break;
				case RemoveMode.rmFiltered:
					edMode.Text = rmFiltered;
					break;
				default:
					// Only the three known modes have a text, so any other value throws.
					throw new ArgumentOutOfRangeException("value", value, null);
			}
		}
	}
	#endregion
}
