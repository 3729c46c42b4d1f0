/*
 * Builds a new BSON document from one of two tabs: an editor for a single _id value and type, or
 * free JSON text. ShowForm clears the editors and seeds the JSON tab with a document holding a
 * fresh ObjectId. Both add buttons parse the active tab and pass the result to the
 * DocumentValidating subscribers, whose error text decides acceptance. mSynchronizing marks text
 * written by code, so that only user edits set mNeedSynchronize. While that flag is clear,
 * switching to the JSON tab rebuilds the text from the _id tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MongoDB.Bson;

internal partial class NewDocumentForm : DialogForm, IAccessible, IDocumentForm
{
	/// <summary>
	/// Backing field for EditMode, handed to the element editor as its DateTimeRepresentation on
	/// each ShowForm.
	/// </summary>
	private DateTimeFormat mEditMode;
	private DocumentValidator mValidation;

	// Сигнализирует о том, что происходит синхронизация данных
	private bool mSynchronizing;

	/// <summary>
	/// Set once the user has typed in the JSON tab; from then on the typed text is kept instead of
	/// being rebuilt on a tab switch.
	/// </summary>
	private bool mNeedSynchronize;

	// После загрузки формы переводит фокус на редактор идентификатора.
	private bool mSetFocusToId = false;

	/// <summary>
	/// mSetFocusToId makes the first ShowForm open the _id tab with a generated ObjectId.
	/// </summary>
	public NewDocumentForm(IControlBinder source, Form parentForm) : base(source, parentForm)
	{
		InitializeComponent();
		mSetFocusToId = true;

		bAddAndContinue.Anchor = bOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		bCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		edJson.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	}

	/// <summary>
	/// Clearing the editors and the dirty flag before Synchronize gives every showing a fresh
	/// seeded document; the _id tab preselection happens only once.
	/// </summary>
	public override void ShowForm()
	{
		elementEditorControl.ClearAllEditors();
		mNeedSynchronize = false;
		Synchronize();
		elementEditorControl.DateTimeRepresentation = EditMode;

		if (mSetFocusToId)
		{
			tcDocument.SelectedTabPage = tpDocumentId;
			elementEditorControl.CurrentValueKind = BsonDataType.ObjectId;
			elementEditorControl.SetValue(ObjectId.GenerateNewId().ToString());
			elementEditorControl.FocusCurrentEditor();

			mSetFocusToId = false;
		}
		else if (IsDocumentId)
		{
			elementEditorControl.FocusCurrentEditor();
		}
		else
		{
			// Selecting all lets typing replace the seeded JSON.
			edJson.GetEditor().SelectAll();
		}

		UpdateState();

		base.ShowForm();
	}

	protected override void LayoutButtons()
	{
		base.LayoutButtons();

		// Must follow base.LayoutButtons because it reads bOk's final position; with bOk.Left 306
		// and width 120 this gives 306 - 120 - 6 = 180.
		bAddAndContinue.Left = bOk.Left - bAddAndContinue.Width - 6;
		bAddAndContinue.Top = bOk.Top;
	}

	protected override int GetHelpTopicId()
	{
		return 230;
	}

	private void UpdateState()
	{
		// Adding is possible from the _id tab at any time, but from the JSON tab only when its
		// text is not empty.
		bOk.Enabled =
			IsDocumentId ||
			edJson.GetEditorText() != String.Empty;

		bAddAndContinue.Enabled = bOk.Enabled;

		bValidate.Visible = !IsDocumentId;
	}

	private void OkClick(object sender, EventArgs e)
	{
		if (!ValidateAndStore())
			return;

		DialogResult = DialogResult.OK;
	}

	/// <summary>
	/// Adds the document but keeps the dialog open, readying the next entry; a new ObjectId is
	/// generated only when the id kind is ObjectId.
	/// </summary>
	private void bAddAndContinue_Click(object sender, EventArgs e)
	{
		if (!ValidateAndStore())
			return;

		if (IsDocumentId)
		{
			elementEditorControl.FocusCurrentEditor();

			if (elementEditorControl.CurrentValueKind == BsonDataType.ObjectId)
				elementEditorControl.SetValue(ObjectId.GenerateNewId().ToString());
		}
		else
		{
			edJson.GetEditor().Focus();

			// Если стандартный документ, то курсор ставим на id.
			string text = edJson.GetEditorText();

			// The offsets match the layout of the seeded text: the prefix is 12 characters and the
			// suffix 3, so the value after "_id" : is selected (length = total - 15).
			if (text.StartsWith("{\r\n  \"_id\" :") && text.EndsWith("\r\n}"))
			{
				edJson.GetEditor().SelectionStart = "{\r\n  \"_id\" :".Length;

				edJson.GetEditor().SelectionLength = text.Length - "{\r\n  \"_id\" :".Length - "\r\n}".Length;

				return;
			}

			edJson.GetEditor().SelectAll();
		}
	}

	/// <summary>
	/// Returns false, after showing the message, if parsing throws or a validator reports a
	/// non-empty error.
	/// </summary>
	private bool ValidateAndStore()
	{
		BsonDocument document;

		try
		{
			document = GetDocument(true);
		}
		catch (Exception e)
		{
			new ErrorDialogService().LogMessage(e.Message);
			return false;
		}

		string error;
		mValidation(document, out error);

		if (error != String.Empty)
		{
			new ErrorDialogService().LogMessage(error);
			return false;
		}

		return true;
	}

	/// <summary>
	/// addId adds a generated _id only to a JSON document that lacks one; the _id tab always yields
	/// a single-field document.
	/// </summary>
	private BsonDocument GetDocument(bool addId)
	{
		BsonDocument document;

		if (IsDocumentId)
		{
			document = new BsonDocument("_id", BsonConverter.CreateBsonValue(elementEditorControl.CurrentValueKind, elementEditorControl.GetValue()));
		}
		else
		{
			// Получение вставляемого документа из второй вкладки.
			document = BsonConverter.ParseLenientDocument(edJson.GetEditorText());

			if (addId && !document.Contains("_id"))
				document.Add("_id", ObjectId.GenerateNewId());
		}

		return document;
	}

	/// <summary>
	/// Text written by Synchronize or UpdateJsonEditor does not mark the JSON as user-edited.
	/// </summary>
	private void edJson_OnTextChanged(ScriptEditorControlBase sender)
	{
		if (!mSynchronizing)
			mNeedSynchronize = true;

		UpdateState();
	}

	private void tcDocument_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
	{
		UpdateState();
	}

	private void tcDocument_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
	{
		// During the Changing event the _id tab is still selected, so GetDocument reads the
		// element editor.
		if (!mNeedSynchronize && e.Page == tpJson)
			UpdateJsonEditor();
	}

	private void bValidate_Click(object sender, EventArgs e)
	{
		try
		{
			// addId is false, so only parsing is checked and nothing is added.
			GetDocument(false);
			new SimpleInformationService().ShowMessage("JSON is valid.", "OK", "Information");
		}
		catch (Exception exception)
		{
			new ErrorDialogService().LogMessage(exception.Message);
		}
	}

	private void Synchronize()
	{
		mSynchronizing = true;

		try
		{
			BsonDocument document = new BsonDocument("_id", ObjectId.GenerateNewId());
			BsonConverter support = new BsonConverter();
			edJson.SetEditorText(support.ToJson(document));
		}
		finally
		{
			mSynchronizing = false;
		}
	}

	/// <summary>
	/// Parse failures are swallowed, leaving the previous JSON text in place.
	/// </summary>
	private void UpdateJsonEditor()
	{
		mSynchronizing = true;

		try
		{
			BsonDocument document = GetDocument(false); ;
			BsonConverter support = new BsonConverter();
			edJson.SetEditorText(support.ToJson(document));
		}
		catch
		{
		}
		finally
		{
			mSynchronizing = false;
		}
	}

	#region Properties
	private bool IsDocumentId
	{
		get { return tcDocument.SelectedTabPage == tpDocumentId; }
	}
	#endregion

	public DateTimeFormat EditMode
	{
		get
		{
			return mEditMode;
		}
		set
		{
			mEditMode = value;
		}
	}

	public void SetIdTypeEditable(bool value)
	{
		elementEditorControl.Decimal128Enabled = value;
	}

	public void SetFont(string fontName, int fontSize)
	{
		// The multiplication converts the integer size to the float em-size the Font constructor
		// takes.
		Font font = new Font(fontName, fontSize * 1f);

		edJson.GetEditor().Font = font;
		elementEditorControl.ApplyEditorFont(font);
	}

	/// <summary>
	/// Handlers combine into one multicast delegate; with several of them, the error that
	/// ValidateAndStore sees is the one written last.
	/// </summary>
	public event DocumentValidator DocumentValidating
	{
		add { mValidation = (DocumentValidator)Delegate.Combine(mValidation, value); }
		remove { mValidation = (DocumentValidator)Delegate.Remove(mValidation, value); }
	}
}
