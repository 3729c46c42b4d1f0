// Stand-in for DevExpress: namespaces the callers import (using directives) with the few types they touch.
namespace DevExpress.Accessibility { public class BaseAccessible { } }
namespace DevExpress.Data.Filtering { public class CriteriaOperator { } }
namespace DevExpress.Utils.About
{
	public enum ProductKind { Default }
	public class ProductStringInfo { public ProductStringInfo(string name) { Name = name; } public string Name { get; } }
	public static class AboutHelper
	{
		public static void Show(ProductKind kind, ProductStringInfo info) => System.Windows.Forms.MessageBox.Show(info?.Name ?? "", "About");
	}
}
namespace DevExpress.Utils.Layout { public class TablePanel : System.Windows.Forms.TableLayoutPanel { } }
namespace DevExpress.XtraEditors.ViewInfo { public class BaseEditViewInfo { } }
namespace DevExpress.XtraEditors.Registrator { public class EditorRegistrationInfo { } }
namespace DevExpress.XtraEditors.Drawing { public class BaseEditPainter { } }
namespace DevExpress.XtraEditors.Filtering { public class FilterControl : System.Windows.Forms.Control { } }
namespace DevExpress.XtraEditors.LayoutControl { public class LayoutControlHelper { } }
namespace DevExpress.XtraEditors.Container
{
	public class ComponentEditorContainer : System.ComponentModel.Component
	{
		public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
	}
}
namespace DevExpress.XtraBars.ViewInfo { public class BarLinkViewInfo { } }

namespace DevExpress.XtraEditors
{
	public class StyleController : System.ComponentModel.Component
	{
		public StyleController() { }
		public StyleController(System.ComponentModel.IContainer container) { container?.Add(this); }
		public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
	}
}
