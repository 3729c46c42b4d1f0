/// <summary>
/// A grouped item that takes a note through a setter and exposes its note text and an attachments
/// state.
/// </summary>
public interface IAnnotated : IGroupedItems
{
    void SetNote(string note);

    [System.Runtime.CompilerServices.SpecialName]
    string GetNoteText();

    [System.Runtime.CompilerServices.SpecialName]
    ObservableState GetAttachments();
}
