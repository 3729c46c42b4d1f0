/*
 * Implements IBindingSource by pairing navigator pages with widgets in a linker view. Bind opens
 * the page, links the widget, records the pair in widgetMap and subscribes to the page's Hovered
 * event. Unbind attaches the widget, closes the page and drops the pair. View link and unlink
 * events are mapped back to pages through FindPage. Navigator page changes relink the current
 * page's widget. Edit-validated events on three cells call Reload, GoBack and GoForward.
 */
using System;
using System.Collections;
using System.Linq;

public class SelectionMapPresenter : IBindingSource
{
    private readonly IPageNavigator model;
    private readonly IDataSourceLinker view;
    /// <summary>
    /// Keys are pages and values are widgets. Hashtable.Add throws ArgumentException on a duplicate
    /// key, so a page can be bound only once until it is unbound.
    /// </summary>
    private readonly Hashtable widgetMap;

    public SelectionMapPresenter(IPageNavigator navigator, IDataSourceLinker linker)
    {
        if (navigator == null)
        {
            throw new ArgumentNullException("model");
        }
        if (linker == null)
        {
            throw new ArgumentNullException("view");
        }
        model = navigator;
        view = linker;
        model.AddPageChangedHandler(OnPageChanged);
        ControlBinder.BindView(model.GetHistory(), view.GetTargetRow());
        view.GetSourceCell().AddEditValidatedHandler(OnReloadRequested);
        view.GetTargetCell().AddEditValidatedHandler(OnBackRequested);
        view.GetSourceRow().AddEditValidatedHandler(OnForwardRequested);
        view.AddLinkedHandler(OnLinked);
        view.AddUnlinkedHandler(OnUnlinked);
        widgetMap = new Hashtable();
    }

    private void OnLinked(IWidget widget)
    {
        model.Select(FindPage(widget));
    }

    /// <summary>
    /// Reverse lookup by a linear scan that compares stored values with the widget by reference.
    /// First throws InvalidOperationException when no page is bound to the widget.
    /// </summary>
    private IColorSource FindPage(IWidget widget)
    {
        return widgetMap.Cast<DictionaryEntry>().Where((DictionaryEntry entry) => entry.Value == widget).Select((DictionaryEntry entry) => entry.Key).First() as IColorSource;
    }

    private void OnUnlinked(IWidget widget)
    {
        model.SetCurrentPage(FindPage(widget));
    }

    public void Bind(IColorSource page, IWidget widget)
    {
        model.Open(page);
        view.Link(widget);
        widgetMap.Add(page, widget);
        page.Hovered += OnPageHovered;
    }

    /// <summary>
    /// The widget is read before the pair is removed. An unbound page gives a null widget, since
    /// the Hashtable indexer returns null for a missing key.
    /// </summary>
    public void Unbind(IColorSource page)
    {
        IWidget widget = widgetMap[page] as IWidget;
        view.Attach(widget);
        model.Close(page);
        widgetMap.Remove(page);
    }

    private void OnPageHovered(IColorSource page)
    {
        IWidget widget = widgetMap[page] as IWidget;
        view.Unlink(widget);
    }

    private void OnReloadRequested(ITextEdit edit)
    {
        model.Reload();
    }

    private void OnBackRequested(ITextEdit edit)
    {
        model.GoBack();
    }

    private void OnForwardRequested(ITextEdit edit)
    {
        model.GoForward();
    }

    /// <summary>
    /// With no current page the view is relinked to null. Otherwise the page's widget is looked up,
    /// and a page never bound also yields null.
    /// </summary>
    private void OnPageChanged()
    {
        if (model.GetCurrentPage() == null)
        {
            view.Relink(null);
            return;
        }
        IWidget widget = widgetMap[model.GetCurrentPage()] as IWidget;
        view.Relink(widget);
    }
}
