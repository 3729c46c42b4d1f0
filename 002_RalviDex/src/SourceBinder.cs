using System;
using System.Collections.Generic;

/// <summary>
/// Binds connection editor controls to form fields and supplies database and collection name lists
/// until the editor reports a result.
/// </summary>
internal sealed class SourceBinder : BinderBase
{
    private readonly IConnectionEditor connectionEditor;
    private readonly IFieldSet fieldSet;

    public SourceBinder(IConnectionEditor outerFormPageController, IFieldSet formPageController)
    {
        if (outerFormPageController == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399658217));
        }
        if (formPageController == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399658214));
        }
        // Fields are assigned before handlers are registered because the handlers read them.
        connectionEditor = outerFormPageController;
        fieldSet = formPageController;
        BindingExtensions.BindEditor(outerFormPageController.GetServerBox(), (TextBinding)formPageController.GetFieldName());
        BindingExtensions.BindEditor(outerFormPageController.GetFirstItemBox(), formPageController.GetFieldSpan());
        BindingExtensions.BindEditor(outerFormPageController.GetSecondItemBox(), formPageController.GetFieldValue());
        BindingExtensions.BindEditor(outerFormPageController.GetThirdPanel(), formPageController.GetFieldBlock());
        BindingExtensions.BindEditor(outerFormPageController.GetFourthPanel(), formPageController.GetFieldState());
        BindingExtensions.BindEditor(outerFormPageController.GetDatabaseBar(), formPageController.GetFieldMode());
        BindingExtensions.BindEditor(outerFormPageController.GetFooterPanel(), (TextBinding)formPageController.GetFieldText());
        // Detach runs on the editor's result and unregisters all three handlers, so the binder
        // stops serving names afterwards.
        outerFormPageController.AddResultHandler(Detach);
        formPageController.AddFieldHandle(ProvideCollectionNames);
        formPageController.AddFieldRule(ProvideDatabaseNames);
    }
    /// <summary>
    /// Removing the same method groups works because delegate equality compares target and method.
    /// </summary>
    private void Detach()
    {
        connectionEditor.RemoveResultHandler(Detach);
        fieldSet.RemoveFieldHandle(ProvideCollectionNames);
        fieldSet.RemoveFieldRule(ProvideDatabaseNames);
    }
    /// <summary>
    /// The list is fetched from the editor on every request, not cached.
    /// </summary>
    private void ProvideDatabaseNames(out IEnumerable<string> names)
    {
        names = connectionEditor.GetDatabaseNameList();
    }
    private void ProvideCollectionNames(out IEnumerable<string> names)
    {
        names = connectionEditor.GetCollectionNameList();
    }
}
