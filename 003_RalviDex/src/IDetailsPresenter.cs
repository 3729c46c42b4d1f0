/// <summary>
/// The SQL database sub-presenter a composite import presenter creates for its expandable view
/// (PanelBinder, DetailsPresenter).
/// </summary>
public interface IDetailsPresenter
{
}
