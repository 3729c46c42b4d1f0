/*
 * Menu command registered as "ImportSqlDatabase" whose label is sealed, so subclasses cannot
 * replace it, and whose IsApplicableTo returns true for any node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class ImportSqlDatabaseMenuItem : MenuCommand
{
	public sealed override string Label
	{
		[CompilerGenerated]
		get
		{
			return "从外部数据库导入数据...";
		}
	}

	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetImportSqlDatabaseIcon();
		}
	}

	public ImportSqlDatabaseMenuItem()
		: base("ImportSqlDatabase")
	{
	}

	public override bool IsApplicableTo(ITreeNode node)
	{
		return true;
	}
}
