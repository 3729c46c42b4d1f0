/*
 * Works like the collection batch but on IFilterHandle items. LoadUsers snapshots them and calls
 * Start. Pause passes each one to workareaModel.DropIndex, logs any failure, continues with the
 * rest and finally calls Stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

internal class DropUsersCommand : ObservableModelBase, ISummaryModel, IGroupedItems
{
	private readonly IDatabaseSession2 workareaModel;

	private readonly ILogger errorDialog;

	private List<IFilterHandle> users;

	public void LoadUsers(IEnumerable<IFilterHandle> users)
	{
		// Stores a copy, so later changes to the source sequence do not reach Pause.
		this.users = new List<IFilterHandle>(users);
		this.Start();
	}

	public override void Pause()
	{
		foreach (IFilterHandle current in this.users)
		{
			try
			{
				this.workareaModel.DropIndex(current);
			}
			catch (Exception value)
			{
				this.errorDialog.LogError(value);
			}
		}
		this.Stop();
	}

	[CompilerGenerated]
	public IEnumerable<string> UserNames()
	{
		// Produces the titles lazily, in load order.
		return from user in this.users
        select user.Title;
	}

    public DropUsersCommand(IDatabaseSession2 workareaModel, ILogger errorDialog)
    {
        if (null == workareaModel)
        {
            throw new ArgumentNullException("workareaModel");
        }
        if (null == errorDialog)
        {
            throw new ArgumentNullException("errorDialog");
        }
        this.workareaModel = workareaModel;
        this.errorDialog = errorDialog;
    }
}
