/*
 * Menu command registered as "HomePage" with the world icon and a fixed label. It requires an
 * application name at construction, reports IsSupported as false and lets CanRun accept every
 * node.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

public class HomePageMenuItem : MenuCommand
{
	private readonly string appName;

	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetWorldIcon();
		}
	}

	public override bool IsSupported
	{
		[CompilerGenerated]
		get
		{
			return false;
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "Nosql Mongo官网";
		}
	}

	public HomePageMenuItem(string appName)
		: base("HomePage")
	{
		// A null name is rejected before it is stored, with ArgumentNullException naming appName;
		// an empty string is accepted.
		if (appName == null)
		{
			throw new ArgumentNullException("appName");
		}
		this.appName = appName;
	}

	public override bool CanRun(ITreeNode node)
	{
		return true;
	}
}
