/*
 * Drives an import wizard view from its model. The constructor binds sixteen view parts, filling
 * the overlay's choices first, and subscribes seven model events and two view events. OnApplying
 * pushes the current page, the header, footer, cell and tag item lists and the file kind into the
 * view. Model events then forward page, matrix, column and visibility changes to the view, while
 * the two view events send the chosen file kind and edited fields back. OnReverting calls the
 * matching removal method for each of the nine handlers. Fields are converted between
 * FieldDefinition and CsvFieldDefinition on every crossing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal class DocumentBinder : WindowPresenterBase<IGridView, IPanelContent>, ICloseablePresenter<IGridView, IPanelContent>, IPairedSource<IGridView, IPanelContent>, IDocumentPresenter
{
    public DocumentBinder(IGridView subject, IPanelContent provider, IBinder2 binder) : base(subject, provider, binder)
    {
        BindingExtensions.BindTo(Subject().Left(), Provider().Leading());
        BindingExtensions.BindTo(Subject().Right(), Provider().Trailing());
        BindingExtensions.BindTo(Subject().Bottom(), Provider().Spacer());
        BindingExtensions.BindTo(Subject().Top(), Provider().Center());
        BindingExtensions2.BindTextEditor(Subject().Headers(), Provider().Content());
        BindingExtensions2.BindTextEditor(Subject().Rows(), Provider().Lower());
        BindingExtensions2.BindTextEditor(Subject().Footers(), Provider().Upper());
        BindingExtensions2.BindTextEditor(Subject().Cells(), Provider().Middle());
        BindingExtensions2.BindIntegerEditor(Subject().Style(), Provider().Anchor());
        BindingExtensions2.BindBoolEditor(Subject().Format(), Provider().Hint());
        BindingExtensions2.BindTextEditor(Subject().Border(), Provider().Inner());
        BindingExtensions2.BindBoolEditor(Subject().Padding(), Provider().Outer());
        BindingExtensions2.BindTextEditor(Subject().Margin(), Provider().Wrapper());
        BindingExtensions2.BindBoolEditor(Subject().Spacing(), Provider().Base());
        BindingExtensions2.BindTextEditor(Subject().Shadow(), Provider().Extra());
        // The overlay is the only editor whose choices are filled in the constructor; the other
        // item lists are set in OnApplying.
        Provider().Overlay().SetItems(Subject().Captions());
        BindingExtensions2.BindTextEditor(Subject().Fill(), Provider().Overlay());
        Subject().Resized(OnPageChanged);
        Subject().Clicked(OnMatrixChanged);
        Subject().Hovered(OnColumnsLoaded);
        Subject().Focused(OnColumnInserted);
        Subject().Scrolled(OnCleared);
        Subject().Dropped(OnItemShown);
        Subject().Toggled(OnItemHidden);
        Provider().Opened(OnFileKindChanged);
        Provider().Closed(OnFieldEdited);
    }

    protected override void OnApplying()
    {
        // These item lists are set only here in this binder, so later changes to them in the model
        // reach the view on the next apply.
        Provider().SetLayout(ToImportPage(Subject().Alignment()));
        Provider().Lower().SetItems(Subject().HeaderNames());
        Provider().Upper().SetItems(Subject().FooterNames());
        Provider().Middle().SetItems(Subject().CellNames());
        Provider().Inner().SetItems(Subject().Tags2());
        Provider().Mode(ToFileKind(Subject().Orientation()));
    }

    protected override void OnReverting()
    {
        // Each removal call gets the same handler method that the constructor registered, pairing
        // every subscription with its removal.
        Subject().Resized2(OnPageChanged);
        Subject().Clicked2(OnMatrixChanged);
        Subject().Hovered2(OnColumnsLoaded);
        Subject().Focused2(OnColumnInserted);
        Subject().Scrolled2(OnCleared);
        Subject().Dropped2(OnItemShown);
        Subject().Toggled2(OnItemHidden);
        Provider().Opened2(OnFileKindChanged);
        Provider().Closed2(OnFieldEdited);
    }

    private void OnPageChanged()
    {
        // For example, a model page of UserDefined maps to ImportOptions, which also loads the
        // Notes list into the Extra editor.
        ImportPage modelPage = ToImportPage(Subject().Alignment());
        Provider().SetLayout(modelPage);
        // Only the import options page needs extra data (its Notes list). The other known pages need
        // nothing, and an unknown page throws.
        switch (modelPage)
        {
            case ImportPage.ImportOptions:
                Provider().Extra().SetItems(Subject().Notes());
                break;
            default:
                throw new ArgumentOutOfRangeException();
            case ImportPage.SourceFile:
            case ImportPage.CsvFileOptions:
            case ImportPage.CsvCollectionOptions:
            case ImportPage.JsonOptions:
            case ImportPage.Log:
                break;
        }
    }

    private void OnMatrixChanged()
    {
        Provider().LoadMatrix(Subject().Matrix());
    }

    private void OnColumnsLoaded()
    {
        Provider().LoadLabels(Subject().Labels());
        // Columns go through ToCsvFields, so the view gets a new list of CsvFieldDefinition copies
        // rather than the model's list.
        Provider().LoadItems(ToCsvFields(Subject().Columns()));
        Provider().LoadGrid(Subject().Grid());
    }

    private void OnColumnInserted(int index, FieldDefinition field)
    {
        // Uses the same conversion as ToCsvFields, for one field at the given index.
        Provider().InsertItem(index, new CsvFieldDefinition(field.FieldName, field.FieldType, field.IsNullable));
    }

    /// <summary>
    /// Builds a new list with one CsvFieldDefinition per field, in the same order; an empty input
    /// gives an empty list.
    /// </summary>
    private static List<CsvFieldDefinition> ToCsvFields(IList<FieldDefinition> fields)
    {
        return fields.Select(field => new CsvFieldDefinition(field.FieldName, field.FieldType, field.IsNullable)).ToList();
    }

    private void OnCleared()
    {
        Provider().Clear();
    }

    private void OnItemHidden(string name)
    {
        Provider().Hide(name);
    }

    private void OnItemShown(string name, bool flag)
    {
        Provider().Show(name, flag);
    }

    /// <summary>
    /// The view's file kind goes back to the model through ToStorageKind: Json becomes SET, Csv
    /// becomes UM, and any other kind throws.
    /// </summary>
    private void OnFileKindChanged()
    {
        Subject().Orientation(ToStorageKind(Provider().Mode()));
    }

    /// <summary>
    /// The edited view field becomes a new FieldDefinition that replaces the model's column at the
    /// same index, with its third argument taken from the view field's IsUnique.
    /// </summary>
    private void OnFieldEdited(int index, CsvFieldDefinition field)
    {
        Subject().SetColumn(index, new FieldDefinition(field.FieldName, field.FieldType, field.IsUnique));
    }

    /// <summary>
    /// One-to-one mapping from model page to view page; any unlisted value throws.
    /// </summary>
    /// <summary>
    /// The model's pages in wizard order: source file, CSV file options, CSV field mapping, JSON
    /// options, import options (UserDefined, the page with the existing collections), log (View).
    /// </summary>
    private static ImportPage ToImportPage(PageKind page)
    {
        switch (page)
        {
            case PageKind.Database:
                return ImportPage.SourceFile;
            case PageKind.Collection:
                return ImportPage.CsvFileOptions;
            case PageKind.Document:
                return ImportPage.CsvCollectionOptions;
            case PageKind.Import:
                return ImportPage.JsonOptions;
            case PageKind.View:
                return ImportPage.Log;
            case PageKind.UserDefined:
                return ImportPage.ImportOptions;
            default:
                throw new ArgumentOutOfRangeException("modelPage", page, null);
        }
    }

    /// <summary>
    /// Inverse of ToStorageKind: SET gives Json and UM gives Csv. It is used in OnApplying to set
    /// the view's mode.
    /// </summary>
    private FileKind ToFileKind(StorageKind kind)
    {
        switch (kind)
        {
            case StorageKind.SET:
                return FileKind.Json;
            case StorageKind.UM:
                return FileKind.Csv;
            default:
                throw new ArgumentOutOfRangeException("fileType", kind, null);
        }
    }

    private StorageKind ToStorageKind(FileKind kind)
    {
        switch (kind)
        {
            case FileKind.Json:
                return StorageKind.SET;
            case FileKind.Csv:
                return StorageKind.UM;
            default:
                throw new ArgumentOutOfRangeException("fileType", kind, null);
        }
    }
}
