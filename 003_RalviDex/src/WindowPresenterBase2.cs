public abstract class WindowPresenterBase2<T, U> : PresenterBase3<T, U>, ILoadablePresenter<T, U>, IPairSource<T, U> where T : class, IColorSource where U : class, IWidget {
	private readonly IBindingSource windowManager;

	protected abstract void CreateBindings();

	protected abstract void RebindViews();

	/// <summary>
	/// A null window manager is rejected before any model event is subscribed.
	/// </summary>
	protected WindowPresenterBase2(T first, U second, IBindingSource windowManagerPresenter) : base(first, second) {
		if (windowManagerPresenter == null) {
			throw new System.ArgumentNullException("windowManagerPresenter");
		}
		windowManager = windowManagerPresenter;
		First.Painted += new ActionHandler(OnPainted);
		First.Clicked += new ClickedHandler2(OnClicked);
		First.Hovered += new ClickedHandler2(OnHovered);
	}
	
	private void OnPainted() {
		CreateBindings();
		windowManager.Bind(First, Second);
		Second.Open();
	}
	
	private void OnHovered(IColorSource source) {
		Second.SetTitle(First.Name);
		Second.SetDescription(First.Description);
		Second.SetAccentColor(First.Color);
	}
	
	/// <summary>
	/// Subclass handlers go first, then this presenter's own. After Unbind, no Painted or Hovered
	/// from this model reaches it.
	/// </summary>
	private void OnClicked(IColorSource source) {
		RebindViews();
		First.Painted -= new ActionHandler(OnPainted);
		First.Clicked -= new ClickedHandler2(OnClicked);
		First.Hovered -= new ClickedHandler2(OnHovered);
		windowManager.Unbind(source);
		Second.Close();
	}
}
