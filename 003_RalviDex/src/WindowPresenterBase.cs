public abstract class WindowPresenterBase<T, U> : PresenterBase<T, U>, ILoadablePresenter<T, U>, IPairSource<T, U> where T : class, IColorSource where U : class, IWidget {
	private readonly IBindingSource windowManager;

	protected abstract void CreateBindings();

	protected abstract void RebindViews();

	/// <summary>
	/// A null window manager is rejected before any model event is subscribed.
	/// </summary>
	protected WindowPresenterBase(T first, U second, IBindingSource windowManagerPresenter) : base(first, second) {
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
		Second.imethod_0();
	}
	
	private void OnHovered(IColorSource source) {
		Second.imethod_5(First.Name);
		Second.imethod_7(First.Description);
		Second.imethod_10(First.Color);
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
		Second.imethod_1();
	}
}
