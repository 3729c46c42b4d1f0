/// <summary>
/// The table-list sub-presenter a composite import presenter creates for its MySQL database view
/// (ModelViewBinder3, ListPresenter2).
/// </summary>
public interface IListPresenter
{
}
