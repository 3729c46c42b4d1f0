/*
 * Tree node for one server-side function, with the function's name as its title, a context menu,
 * and a script that runs the function.
 */
using System;
using System.Drawing;

internal class FunctionNode : DatabaseScopedNode, IEntityBinding, IItem, IBindable2
{
	private readonly ServerFunction target;
	private static Bitmap icon;
	private const string ExecuteFunctionScript = "executefunction";
	internal FunctionNode(ServerFunction properties, IMongoRepository database) : base("function", database)
	{
		if (properties == null)
		{
			throw new ArgumentNullException("properties");
		}
		this.target = properties;
	}
	/// <summary>
	/// Copies the given function's fields into the existing target, so references to Target stay
	/// valid and see the new values.
	/// </summary>
	public void Bind(ServerFunction function)
	{
		this.target.CopyFrom(function);
	}
	public ServerFunction Target
	{
		get
		{
			return this.target;
		}
	}
	public override string Title
	{
		get
		{
			return this.target.GetName();
		}
	}
	public override Image Icon
	{
		get
		{
			return icon ?? (icon = ResourceImages.GetFunctionBlueIcon());
		}
	}
	public override EntityBase GetScriptObject()
	{
		return this.target;
	}
	protected override ItemCollection3 GetItems()
	{
		ItemCollection3 items = new ItemCollection3
		{
			new DefaultCommand()
		};
		// Marked as default, so DefaultItem returns this execute item.
		items.Add(new ExecuteFunctionItem(this.Title)
		{
			IsDefault = true
		});
		items.Add(new CollectionGroup(this.Title));
		FunctionNode.AddScriptGroup(items);
		items.Add(new DisconnectCommand
		{
			BeginGroup = true
		});
		items.Add(new RefreshCommand());
		items.Add(new ExpandFeature
		{
			BeginGroup = true
		});
		items.Add(new ListCommand
		{
			BeginGroup = true
		});
		items.Add(new EditItem());
		items.Add(new ExportCommand());
		return items;
	}
	public override string GetScriptFor(string scriptName)
	{
		if (scriptName == ExecuteFunctionScript)
		{
			// For a function titled "sum" this yields db.loadServerScripts(), a CRLF, then sum(),
			// so the stored scripts are loaded before the call.
			return string.Format("db.loadServerScripts()\r\n{0}()", this.Title);
		}
		// Any other script name yields the empty string.
		return string.Empty;
	}
	private static void AddScriptGroup(ItemCollection3 items)
	{
		items.Add(new ScriptAsGroup(new ActionContext[]
		{
			new CommandItem(ExecuteFunctionScript, "Execute")
		}));
	}
}
