/*
 * Binds a user model to a page view. When the view's key input changes, that text is written to
 * the model as the user name, and then every view field is refreshed from the model. PushToView
 * runs the same refresh.
 */
using System.Windows.Forms;
using MongoDB.Driver;
using Esprima.Utils;

internal sealed class DetailsPresenter2 : BindingBase<IUserInfo, IPageSettings3>, IDetailsPresenter2, IHandlePair<IUserInfo, IPageSettings3>
{
	public DetailsPresenter2(IUserInfo model, IPageSettings3 view)
		: base(model, view)
	{
		GetSecond().KeyInput.AddValueChanged(new ResultHandler3<string>(OnKeyInputChanged));
	}

	protected override void PushToView()
	{
		UpdateView();
	}

	private void ApplyKeyInput()
	{
		GetFirst().SetUserName(GetSecond().KeyInput.GetValue());
		// Reading back after the write puts the model's stored user name into KeyInput, so the
		// view shows what the model kept rather than the raw typed text.
		UpdateView();
	}

	private void UpdateView()
	{
		GetSecond().KeyInput.SetValue(GetFirst().GetUserName());
		GetSecond().ProductNameInput.SetValue(GetFirst().GetUserDisplayName());
		GetSecond().DetailInput.SetValue(GetFirst().GetDropScript());
		// The view's enabled state follows the model's active flag on every refresh.
		GetSecond().GetState().SetEnabled(GetFirst().IsUserActive());
	}

	private void OnKeyInputChanged(IValueHolder4<string> holder)
	{
		ApplyKeyInput();
	}
}
