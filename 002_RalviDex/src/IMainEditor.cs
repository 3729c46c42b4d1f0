/*
 * Defines the main form's surface. Setters push in menu items, toolbar visibility, tab groups and
 * tab names. Get/set pairs cover the primary names and the selected index. Many getters return the
 * bound controls grouped by binding type: IFieldList, TextBinding, SpinBinding, CheckBinding and
 * IColumnView. Two add/remove pairs register tab-changed and text-changed callbacks.
 */
using System.Collections.Generic;

#nullable enable

internal interface IMainEditor : IFormLayout {
    /// <summary>
    /// The parameter is named activeTab, but its type is the menu item set.
    /// </summary>
    void SetMenuItems( MenuItemSet activeTab );
    void SetToolbarVisible( bool visible );
    /// <summary>
    /// Tab groups and tab names are set through separate calls.
    /// </summary>
    void SetTabs( IEnumerable<DiagnosticEntry> groups );
    void SetTabNames( IEnumerable<string> list );
    IFieldList GetFirstTextField();
    IFieldList GetSecondTextField();
    IEnumerable<string> GetPrimaryNames();
    void SetPrimaryNames( IEnumerable<string> values );
    TextBinding GetFirstPanel();
    SpinBinding GetFirstTree();
    TextBinding GetSecondPanel();
    IFieldList GetThirdTextField();
    TextBinding GetThirdPanel();
    TextBinding GetFourthPanel();
    TextBinding GetFifthPanel();
    CheckBinding GetFirstMenuItem();
    CheckBinding GetSecondMenuItem();
    TextBinding GetSixthPanel();
    TextBinding GetSeventhPanel();
    TextBinding GetEighthPanel();
    CheckBinding GetThirdMenuItem();
    CheckBinding GetFourthMenuItem();
    CheckBinding GetFifthMenuItem();
    TextBinding GetNinthPanel();
    IColumnView GetFirstToolStrip();
    /// <summary>
    /// A separate member from GetFirstTree, so the two must not be confused when wiring controls.
    /// </summary>
    SpinBinding GetFirstTree2();
    SpinBinding GetSecondTree();
    /// <summary>
    /// A separate member from GetThirdTextField.
    /// </summary>
    IFieldList GetThirdTextField2();
    TextBinding GetTenthPanel();
    TextBinding GetEleventhPanel();
    IFieldList GetFourthTextField();
    IColumnView GetSecondToolStrip();
    IColumnView GetThirdToolStrip();
    CheckBinding GetSixthMenuItem();
    TextBinding GetTwelfthPanel();
    SpinBinding GetThirdTree();
    TextBinding GetThirteenthPanel();
    TextBinding GetFourteenthPanel();
    CheckBinding GetSeventhMenuItem();
    TextBinding GetFifteenthPanel();
    TextBinding GetSixteenthPanel();
    CheckBinding GetEighthMenuItem();
    TextBinding GetSeventeenthPanel();
    /// <summary>
    /// The only getter here that returns a ColorEditorModel.
    /// </summary>
    ColorEditorModel GetMenuBar();
    IColumnView GetFirstStatusLabel();
    IColumnView GetSecondStatusLabel();
    IColumnView GetThirdStatusLabel();
    /// <summary>
    /// Pairs with SetSelectedIndex as a plain int, and no range is declared here.
    /// </summary>
    int GetSelectedIndex();
    void SetSelectedIndex( int value );
    IColumnView GetFourthStatusLabel();
    IColumnView GetFifthStatusLabel();
    void AddTabChangedHandler( PageRowHandler handler );
    void RemoveTabChangedHandler( PageRowHandler handler );
    void AddTextChangedHandler( TextChangedHandler handler );
    void RemoveTextChangedHandler( TextChangedHandler handler );
}
