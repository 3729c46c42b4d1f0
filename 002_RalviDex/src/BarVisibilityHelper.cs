/*
 * Maps a flag to bar item visibility: false hides the item for good, true always shows it.
 */
using DevExpress.XtraBars;

static class BarVisibilityHelper
{
    public static BarItemVisibility ToBarVisibility(bool value)
    {
        if (value == false)
        {
            return BarItemVisibility.Never;
        }
        else
        {
            return BarItemVisibility.Always;
        }
    }
}
