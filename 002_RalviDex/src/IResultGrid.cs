/// <summary>
/// IFormLayout extension exposing check bindings and field lists; UseCurrentUser is overloaded as a
/// bool getter and setter.
/// </summary>
internal interface IResultGrid : IFormLayout
{
    CheckBinding ConfirmCommand();
    CheckBinding CancelCommand();
    IFieldList FieldList();
    CheckBinding ExtraOption();
    IFieldList FirstComboValue();
    IFieldList SecondComboValue();
    CheckBinding ListOption();
    bool UseCurrentUser();
    void UseCurrentUser(bool value);
}
