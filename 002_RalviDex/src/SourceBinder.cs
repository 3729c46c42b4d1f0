/*
 * Links a connection editor's controls to a field set's fields and lets the field set pull name
 * lists from the editor. The constructor binds seven control/field pairs, then registers three
 * handlers. Once the editor invokes its result handlers, Detach removes all three, itself
 * included, so neither object calls into the binder afterwards. Both name lists are read live from
 * the editor on each request.
 */
using System;
using System.Collections.Generic;

internal sealed class SourceBinder : BinderBase
{
    private readonly IConnectionEditor2 connectionEditor;
    private readonly IFieldSet fieldSet;

    public SourceBinder(IConnectionEditor2 outerFormPageController, IFieldSet formPageController)
    {
        if (outerFormPageController == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399658217));
        }
        if (formPageController == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399658214));
        }
        connectionEditor = outerFormPageController;
        fieldSet = formPageController;
        // Both arguments are null-checked first because these bindings and the handler
        // registrations below dereference them.
        BindingExtensions3.BindEditor(outerFormPageController.GetServerBox(), formPageController.GetFieldName());
        BindingExtensions3.BindEditor(outerFormPageController.GetFirstItemBox(), formPageController.GetFieldSpan());
        BindingExtensions3.BindEditor(outerFormPageController.GetSecondItemBox(), formPageController.GetFieldValue());
        BindingExtensions3.BindEditor(outerFormPageController.GetThirdPanel(), formPageController.GetFieldBlock());
        BindingExtensions3.BindEditor(outerFormPageController.GetFourthPanel(), formPageController.GetFieldState());
        BindingExtensions3.BindEditor(outerFormPageController.GetDatabaseBar(), formPageController.GetFieldMode());
        BindingExtensions3.BindEditor(outerFormPageController.GetFooterPanel(), formPageController.GetFieldText());
        outerFormPageController.AddResultHandler(Detach);
        formPageController.AddFieldHandle(ProvideCollectionNames);
        formPageController.AddFieldRule(ProvideDatabaseNames);
    }
    private void Detach()
    {
        connectionEditor.RemoveResultHandler(Detach);
        fieldSet.RemoveFieldHandle(ProvideCollectionNames);
        fieldSet.RemoveFieldRule(ProvideDatabaseNames);
    }
    private void ProvideDatabaseNames(out IEnumerable<string> names)
    {
        names = connectionEditor.GetDatabaseNameList();
    }
    private void ProvideCollectionNames(out IEnumerable<string> names)
    {
        names = connectionEditor.GetServerNameList();
    }
}
