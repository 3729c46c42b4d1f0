/*
 * Wraps a DevExpress BarStaticItem behind get/set methods: the caption serves as the name, Enabled
 * passes straight through, and visibility switches between Always and Never. Locking is not
 * supported, so IsLocked stays false and SetLocked does nothing.
 */
using MongoDB.Driver;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

//=============================================================================================================================
#region Internal Classes

/// <summary>
/// An the wrapper for an xtraBars Static Menu Item.
/// </summary>
internal sealed class BarStaticItemAdapter : ButtonSet, IPageFlags
{
    /// <summary>
    /// The Visability Changed Event Handler.
    /// </summary>
    private VisibilityChangedHandler _VisabilityChanged;

    /// <summary>
    /// The wrapped item.
    /// </summary>
    private readonly BarStaticItem _Item;

    /// <summary>
    /// The constructor for the wrapper.
    /// </summary>
    public BarStaticItemAdapter(BarStaticItem item)
    {
        _Item = item;
    }

    public void Reset()
    {

    }

    public string GetName()
    {
        return _Item.Caption;
    }

    public void SetName(string value)
    {
        _Item.Caption = value;
    }

    public bool IsEnabled()
    {
        return _Item.Enabled;
    }

    public void SetEnabled(bool value)
    {
        _Item.Enabled = value;
    }

    public bool IsHidden()
    {
        // Reports true exactly when visibility is Always, the value SetHidden(true) assigns; Never
        // or any other state counts as false.
        return _Item.Visibility == BarItemVisibility.Always;
    }

    public void SetHidden(bool value)
    {
        _Item.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
        // Raised after the new visibility is assigned, so a handler that calls IsHidden sees the
        // new state; with no handler added nothing is called.
        _VisabilityChanged?.Invoke(this);
    }

    public bool IsLocked()
    {
        return false;
    }

    public void SetLocked(bool value)
    {
    }

    public void AddHandler(VisibilityChangedHandler value)
    {
        _VisabilityChanged += value;
    }

    public void RemoveHandler(VisibilityChangedHandler value)
    {
        _VisabilityChanged -= value;
    }
}

#endregion Internal Classes
