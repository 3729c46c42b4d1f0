// Stand-in for DevExpress (DevExpress.Utils): the rich tooltip type; callers only pass it as an empty tip.
namespace DevExpress.Utils
{
	public class SuperToolTip
	{
	}
}
