internal interface IProgressDialog
{
	void Show(string initialText);

	void Close();
}
