/*
 * A widget that takes a title, a message, LegendItem entries and a busy flag. It exposes three
 * ButtonSet panels, several buttons and two check lists. The item-clicked callback receives the
 * clicked LegendItem.
 */
using System.Collections.Generic;

internal interface IPanelView : IWidget {
    void SetTitle3(string title);
    void SetMessage(string message);
    void SetItems(IEnumerable<LegendItem> items);
    void SetBusy(bool busy);
    ButtonSet GetHeaderPanel();
    ButtonSet GetBodyPanel();
    ButtonSet GetFooterPanel();
    IColumnView GetTopButton();
    IColumnView GetMiddleButton();
    IColumnView GetLeftButton();
    IColumnView GetRightButton();
    IColumnView GetCancelButton();
    CheckBinding GetOkList();
    CheckBinding GetCancelList();
    IColumnView GetCloseButton();
    void AddItemClicked(ItemHandler3 handler);
    void RemoveItemClicked(ItemHandler3 handler);
    void AddValueChanged(PageItemHandler handler);
    void RemoveValueChanged(PageItemHandler handler);
}
