using System;
using System.Drawing;

/// <summary>
/// Edit the function (the action-menu form of EditFunctionCommand).
/// </summary>
internal class ExecuteFunctionItem : ActionContext
{
	private readonly string name;

	public ExecuteFunctionItem(string name) : base("editfunction")
	{
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}
		this.name = name;
	}

	public override Image Icon
	{
		get { return IconResources.GetFunctionEditIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("编辑 '{0}' Function", this.name); }
	}
}

/// <summary>
/// Drop the function, or the functions selected with it (the action-menu form of DeleteFunctionsCommand).
/// </summary>
internal class CollectionGroup : MultiTargetAction<IEntityBinding>
{
	public CollectionGroup(string name) : base("deletefunction")
	{
		this.SetCaption(string.Format("删除 '{0}' Function", name));
	}

	public override void SetTargets(IItem[] targets)
	{
		base.SetTargets(targets);
		this.SetCaption(string.Format("删除 {0} 选择的 Functions", this.GetItems().Length));
	}

	public override Image Icon
	{
		get { return IconResources.GetFunctionRemoveIcon(); }
	}
}
