/*
 * Contracts that separate the program's forms and panels from the code that drives them, plus a
 * few small services. A view interface exposes its bound controls through getters that return
 * binding objects, and takes callbacks through paired Add and Remove methods, several of whose
 * delegate types are declared in Delegates.cs. Driving code reads and sets values through those
 * bindings and is notified through the callbacks it registers. The other interfaces include a
 * block cipher, an indexed byte store, a string transformer, a tree node and a generic type
 * registry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;

using MongoDB.Bson;

using SolbeDex.MongoDB.Common;

/// <summary>
/// Block and IV sizes come from methods rather than constants, so buffers for Transform have to be
/// sized from them at run time.
/// </summary>
internal interface IBlockCipher
{
	int GetBlockSize();

	int GetIVSize();

	/// <summary>
	/// Input and output are each an array with a start offset, and input also has a byte count, so
	/// one call can work on a slice of a larger buffer. The RandomNumberGenerator is passed per
	/// call rather than held by the cipher, so the caller chooses the random source.
	/// </summary>
	int Transform( byte[] input, int inputOffset, int inputCount,
		byte[] output, int outputOffset, RandomNumberGenerator random );
}

/// <summary>
/// GetLength returns an int while GetPosition returns a long, so code comparing the two has to
/// widen the length to long.
/// </summary>
internal interface IMetadataReader
{
	int GetLength();

	byte[] ReadBytes();

	long GetPosition();
}

/// <summary>
/// Clone returns another IByteStream, which is itself IDisposable, so each clone needs its own
/// Dispose in addition to the original's.
/// </summary>
internal interface IByteStream : IDisposable
{
	int GetCount();

	/// <summary>
	/// Returns no success flag; because value is an out parameter, an implementation has to assign
	/// it on every normal return.
	/// </summary>
	void TryReadByte( int index, out byte value );

	/// <summary>
	/// value is taken by ref, so an implementation can change the caller's variable as well as read
	/// it.
	/// </summary>
	void SetByte( int index, ref byte value );

	void Flush();

	IByteStream Clone();
}

internal interface IEditorView2 : IPageActions
{
	void Bind( BindingNode node );

	string GetTitle();
}

internal interface IWorkspaceView : IFormLayout
{
	void SetEnabled( bool enabled );

	void SetItems( IEnumerable<string> items );

	void SetSelectedItems( IEnumerable<string> items );

	IFieldList GetPrimaryList();

	IFieldList GetSecondaryList();

	CheckBinding GetPrimaryButton();

	CheckBinding GetSecondaryButton();

	CheckBinding GetTertiaryButton();

	void SetRange( IEnumerable<string> first, IEnumerable<string> second );

	IEnumerable<string> GetNames();

	/// <summary>
	/// Removal matches by delegate equality, so a caller should keep the DoneCallback it adds and
	/// pass that same instance to RemoveSubscriber; a newly written lambda won't match.
	/// </summary>
	void AddSubscriber( DoneCallback callback );

	void RemoveSubscriber( DoneCallback callback );
}

internal interface INodeView2 : INodeBase, IPageValueSource
{
	DocumentQuery GetRootNode();
}

/// <summary>
/// Besides binding to an entry and listing names and labels, this contract offers seven Add/Remove
/// handler pairs.
/// </summary>
internal interface IDocumentView : IPageEditor, IDataNode
{
	void Bind( IDocumentEntry entry );

	IEnumerable<string> GetNames();

	IEnumerable<string> GetLabels();

	IEnumerable<TemplateInfo> FindItems( string first, string second );

	IEditorState GetToolbar();

	IPageDocumentStore GetMenu();

	void AddClickHandler( PageIdHandler handler );

	void RemoveClickHandler( PageIdHandler handler );

	void AddChangeHandler( BoolHandler handler );

	void RemoveChangeHandler( BoolHandler handler );

	void AddSelectHandler( VoidHandler2 handler );

	void RemoveSelectHandler( VoidHandler2 handler );

	void AddOpenHandler( IOpenSource handler );

	void RemoveOpenHandler( IOpenSource handler );

	void AddCloseHandler( ICloseSource handler );

	void RemoveCloseHandler( ICloseSource handler );

	/// <summary>
	/// LogEntryHandler is the four-argument log delegate from Delegates.cs; a method matching
	/// ExtendedLogHandler has the same parameters, but that delegate's instances are a different
	/// type and can't be passed here as they are.
	/// </summary>
	void AddLogHandler( LogEntryHandler handler );

	void RemoveLogHandler( LogEntryHandler handler );

	void AddRefreshHandler( PageSizeHandler handler );

	void RemoveRefreshHandler( PageSizeHandler handler );
}

internal interface IBatchAdder
{
	void AddItems( IEnumerable<IDocumentEntry> items );
}

internal interface IItemNamer
{
	void SetItemName( IDocumentEntry entry, string name );
}

/// <summary>
/// SetRootNode and GetRootNode work on a RoleDocument here; IFolderView has the same shape for
/// DocumentBase.
/// </summary>
internal interface IGridNodeView : INodeBase, IPageEntryProvider
{
	void SetRootNode( RoleDocument document );

	RoleDocument GetRootNode();
}

internal interface ICommandHandler
{
	void Execute( IDocumentBatch2 batch, IDocumentEditor4 editor );
}

internal interface ISelectionSink : IFormLayout
{
	void SetSelection( IEnumerable<string> selection );
}

internal interface INodeCollection : INodeBase
{
	IEnumerable<IPageReader> GetNodes();

	IPageReader GetFirstNode();
}

/// <summary>
/// Exposes ten TextObservable getters (a title label and nine fields), five BoolSetting panels and
/// one IntegerValue grid.
/// </summary>
internal interface IEditorPane : IPageActions
{
	void Attach( IUserEditor editor, IAsyncHandler handler );

	void Attach( IUserEditor editor, string name, IAsyncHandler handler );

	/// <summary>
	/// Detach takes both the editor and a name, so the caller needs the name an editor was attached
	/// under in order to detach it.
	/// </summary>
	void Detach( IUserEditor editor, string name );

	bool IsDirty();

	IEditorState GetOpenButton();

	IEditorState GetSaveButton();

	TextObservable GetTitleLabel();

	BoolSetting GetBodyPanel();

	BoolSetting GetHeaderPanel();

	BoolSetting GetSidePanel();

	BoolSetting GetFooterPanel();

	TextObservable GetFirstField();

	TextObservable GetSecondField();

	TextObservable GetThirdField();

	TextObservable GetFourthField();

	bool IsReadOnly();

	TextObservable GetFifthField();

	TextObservable GetSixthField();

	TextObservable GetSeventhField();

	TextObservable GetEighthField();

	BoolSetting GetPanel();

	IntegerValue GetGrid();

	TextObservable GetNinthField();

	void AddShowHandler( ShowHandler2 handler );

	void RemoveShowHandler( ShowHandler2 handler );

	void AddHideHandler( SimpleHandler2 handler );

	void RemoveHideHandler( SimpleHandler2 handler );

	void AddIndexHandler( IndexHandler2 handler );

	void RemoveIndexHandler( IndexHandler2 handler );

	void AddValidateHandler( StringSequenceHandler handler );

	void RemoveValidateHandler( StringSequenceHandler handler );
}

internal interface IFilterSink2 : IFormLayout
{
	void SetFilters( IEnumerable<string> filters );
}

internal interface INameProvider
{
	string GetName();
}

internal interface IFolderView : INodeBase, IPageEntryProvider
{
	void SetRootNode( DocumentBase document );

	DocumentBase GetRootNode();
}

public interface IStartable
{
	void Start();
}

internal interface ITableView2 : IDataNode
{
	void Bind( IDocumentEntry entry, string name );

	IEditorState GetAddButton();

	IEditorState GetRemoveButton();

	IEnumerable<string> GetColumnNames();

	IEnumerable<string> GetRowNames();

	void SetColumns( IEnumerable<string> columns );

	TextObservable GetFirstPanel();

	TextObservable GetSecondPanel();

	TextObservable GetThirdPanel();

	TextObservable GetFourthPanel();

	IntegerValue GetFirstGrid();

	IntegerValue GetSecondGrid();

	BoolSetting GetTree();

	IEnumerable<string> GetHeaders();

	IEnumerable<string> GetFooters();

	IEnumerable<string> GetSelectedRows();

	IEnumerable<string> GetSelectedColumns();

	void AddRowHandler( OpenHandler handler );

	void RemoveRowHandler( OpenHandler handler );

	void AddCellHandler( ICellSource handler );

	void RemoveCellHandler( ICellSource handler );

	void AddSortHandler( ISortSource handler );

	void RemoveSortHandler( ISortSource handler );
}

internal interface IRoleView : IPageTimer, IWidget
{
	void SetConnections( IEnumerable<ConnectionParameters> connections );

	CheckBinding GetRoleCheck();

	SpinBinding GetRoleTree();

	IFieldList GetRoleEditor();

	ButtonSet GetRoleBadge();
}

internal interface IRefreshable3
{
	void Refresh();

	void Reload();

	void Invalidate();
}

internal interface IDialogHost
{
	void ShowDialog( RoleDocument document, ScanPosition position );

	void ShowGridDialog( IGridNodeView view, ScanPosition position );

	void ShowGridDialogWithNode( IGridNodeView view, RoleDocument document, ScanPosition position );
}

internal interface IPathReceiver
{
	void SetPath( string path );
}

/// <summary>
/// GetMode and SetMode exchange an ExportFormat2, which Structures.cs defines as Json (0) or Csv
/// (1).
/// </summary>
internal interface IDataView : IWidget
{
	void Bind( FileTypePage page );

	void Clear2();

	void SetValue( string name, bool value );

	void SetCaption( string caption );

	void SetRows( List<List<string>> rows );

	void SetColumns( IEnumerable<string> columns );

	void SetItems( List<RoleKey> items );

	void SetTable( List<List<string>> table );

	void InsertItem( int index, RoleKey item );

	IColumnView GetFirstList();

	IColumnView GetSecondList();

	IColumnView GetThirdList();

	IColumnView GetFourthList();

	ExportFormat2 GetMode();

	void SetMode( ExportFormat2 mode );

	TextBinding GetHeaderView();

	IFieldList GetFirstButton();

	IFieldList GetSecondButton();

	IFieldList GetThirdButton();

	SpinBinding GetSpinner();

	CheckBinding GetLink();

	IFieldList GetFirstInput();

	IFieldList GetSecondInput();

	CheckBinding GetLabel();

	TextBinding GetFooterView();

	CheckBinding GetHint();

	IFieldList GetFirstStatus();

	IFieldList GetSecondStatus();

	/// <summary>
	/// RefreshHandler4 takes no arguments, so a handler gets no data from the call and has to read
	/// any state it needs back from the view.
	/// </summary>
	void AddRefreshHandler( RefreshHandler4 handler );

	void RemoveRefreshHandler( RefreshHandler4 handler );

	void AddFormatHandler( ProgressHandler2 handler );

	void RemoveFormatHandler( ProgressHandler2 handler );
}

/// <summary>
/// Text is read and written as a single string; changes can be vetoed through VetoHandler or
/// observed through the change handlers.
/// </summary>
public interface IColumnView : IPageFlags
{
	void Clear();

	string GetText();

	void SetText( string text );

	void AddVetoHandler( VetoHandler handler );

	void RemoveVetoHandler( VetoHandler handler );

	void AddChangeHandler( ValueChangedCallback handler );

	void RemoveChangeHandler( ValueChangedCallback handler );
}

/// <summary>
/// Encode and Decode both map one string to another; IsValid returns only a bool, so it tests a
/// value without producing a transformed one.
/// </summary>
internal interface IStringTransformer
{
	string Encode( string value );

	string Decode( string value );

	bool IsValid( string value );
}

internal interface IDocumentHost
{
	void Bind( BindingNode node );
}

/// <summary>
/// Besides AddChild, RemoveChild and GetChildren, this contract exposes the previous/next sibling
/// links and the first/last child links directly.
/// </summary>
internal interface INodeBase
{
	void AddChild( INodeBase child );

	void RemoveChild( INodeBase child );

	void Expand();

	void Collapse();

	StatusInfo3 CreateView( MenuNode menu );

	EntityBase GetMenu();

	string GetName();

	string GetKey();

	string FormatName( string name );

	ItemList GetItems();

	MenuNode GetContext();

	string GetTooltip();

	string GetDescription();

	Image GetImage();

	Color? GetColor();

	bool IsSelected();

	void SetSelected( bool selected );

	int GetDepth();

	bool IsExpanded();

	bool IsVisible();

	int GetChildCount();

	IEnumerable<INodeBase> GetChildren();

	/// <summary>
	/// These setters change links directly, so code calling them must keep previous, next, first
	/// and last consistent with GetChildren and GetChildCount; otherwise walking by links and
	/// enumerating children will disagree.
	/// </summary>
	INodeBase GetPrevious();

	void SetPrevious( INodeBase node );

	INodeBase GetNext();

	void SetNext( INodeBase node );

	INodeBase GetFirstChild();

	void SetFirstChild( INodeBase node );

	INodeBase GetLastChild();

	void SetLastChild( INodeBase node );
}

/// <summary>
/// SetProgress and SetCount both take a string and an int, so either can be passed as a
/// ProgressHandler4 or StatusChangedHandler from Delegates.cs through method-group conversion.
/// </summary>
internal interface IStatusView2
{
	void Show();

	void Hide();

	void SetStatus( string title, string text );

	void SetProgress( string text, int value );

	void Reset();

	void SetCount( string text, int count );

	void Close();
}

/// <summary>
/// TryGetHandler and MatchHandler both return bool; if several are combined into one multicast
/// delegate, only the last handler's return value reaches the caller.
/// </summary>
internal interface IListView : IWidget
{
	void SetItems( IReadOnlyList<string> items );

	void SetRoles( IReadOnlyList<RoleEditorDBRole> roles );

	void SetEntries( IReadOnlyList<TextPair> entries );

	void SetFilter( string filter );

	IColumnView GetFirstButton();

	IColumnView GetSecondButton();

	IColumnView GetThirdButton();

	IColumnView GetFourthButton();

	TextBinding GetTree();

	void AddSelectHandler( TryGetValuesHandler handler );

	void RemoveSelectHandler( TryGetValuesHandler handler );

	void AddOpenHandler( StringHandler handler );

	void RemoveOpenHandler( StringHandler handler );

	void AddTryGetHandler( TryGetHandler handler );

	void RemoveTryGetHandler( TryGetHandler handler );

	void AddDeleteHandler( IDeletable handler );

	void RemoveDeleteHandler( IDeletable handler );

	void AddMatchHandler( MatchHandler handler );

	void RemoveMatchHandler( MatchHandler handler );
}

/// <summary>
/// Exposes thirteen IColumnView fields, two label and check-button pairs, and a ButtonSet timer.
/// </summary>
internal interface IFormView : IWidget
{
	IColumnView GetFirstField();

	IColumnView GetSecondField();

	IColumnView GetThirdField();

	IColumnView GetFourthField();

	IColumnView GetFifthField();

	IColumnView GetSixthField();

	IColumnView GetSeventhField();

	IColumnView GetEighthField();

	IColumnView GetNinthField();

	IColumnView GetTenthField();

	IColumnView GetEleventhField();

	IColumnView GetTwelfthField();

	IColumnView GetThirteenthField();

	TextBinding GetFirstLabel();

	CheckBinding GetFirstButton();

	TextBinding GetSecondLabel();

	CheckBinding GetSecondButton();

	ButtonSet GetTimer();

	void SetTitle2( string title );

	void SetInterval( TimeSpan interval );

	void Start();

	void SetHint( string hint );

	void SetMessage( string message );

	void SetItem( string item, int index );

	void SetStatus( string status );

	void SetWidth( int width );

	void SetColumn( int index, string name, string caption, bool visible );

	void SetHeight( int height );

	void SetRow( int index, string name, bool visible );

	void SetDepth( int depth );

	void SetCell( int index, string name, string value );

	void SetIndex( int index );

	void SetOffset( string name, int offset );

	int GetCount();

	void SetLimit( int limit );

	void AddLoadHandler( DataHandler handler );

	void RemoveLoadHandler( DataHandler handler );

	void AddCountHandler( CountHandler handler );

	void RemoveCountHandler( CountHandler handler );

	void AddUpdateHandler( PageTotalHandler handler );

	void RemoveUpdateHandler( PageTotalHandler handler );

	void AddSubmitHandler( ProgressHandler3 handler );

	void RemoveSubmitHandler( ProgressHandler3 handler );

	void AddRangeHandler( RangeChangedHandler handler );

	void RemoveRangeHandler( RangeChangedHandler handler );

	void AddResetHandler( IntCallback handler );

	void RemoveResetHandler( IntCallback handler );
}

internal interface IObjectIdExporter
{
	/// <summary>
	/// The ids come back through an out parameter rather than a return value, so an implementation
	/// must assign them on every normal return.
	/// </summary>
	void Export( IDocumentEntry entry, string name, out IEnumerable<BsonObjectId> ids );
}

internal interface IOptionsView : IFormLayout
{
	void SetOptions( bool first, bool second, bool third, bool fourth );

	TextBinding GetFirstToggle();

	CheckBinding GetFirstCheckButton();

	TextBinding GetSecondToggle();

	TextBinding GetThirdToggle();

	CheckBinding GetSecondCheckButton();

	CheckBinding GetThirdCheckButton();

	IPageSet GetFirstRadio();

	IPageSet GetSecondRadio();

	IFieldList GetFirstList();

	IFieldList GetSecondList();

	TextBinding GetFirstText();

	TextBinding GetSecondText();

	IFieldList GetThirdList();

	SpinBinding GetGroup();

	IColumnView GetTable();

	ButtonPanelBase GetProgress();
}

internal interface ITextProvider2 : ISettingsProvider
{
	string GetFirstText();

	string GetSecondText();
}

internal interface IPlainTextSink
{
	void WriteText( string text );
}

internal interface IBeginSource : IFormLayout
{
	TextBinding GetPrimaryList();
}

internal interface ISettingsView2
{
	void Show();

	void Hide();

	void SetVisible( bool visible );

	void SetTag( object tag );

	string GetTitle();

	void SetTitle( string title );

	string GetDescription();

	void SetDescription( string description );

	Image GetImage();

	Color? GetColor();

	void SetColor( Color? color );
}

/// <summary>
/// Click, double-click, hover and focus all take PageRefreshHandler, so one method can serve
/// several events, and each subscription needs its own matching Remove call.
/// </summary>
internal interface IToolbarView
{
	void Bind( ClickHandler3 handler );

	void Clear();

	bool IsEnabled();

	void SetEnabled( bool enabled );

	bool IsChecked();

	void SetChecked( bool isChecked );

	bool IsVisible();

	void AddClickHandler( PageRefreshHandler handler );

	void RemoveClickHandler( PageRefreshHandler handler );

	void AddDoubleClickHandler( PageRefreshHandler handler );

	void RemoveDoubleClickHandler( PageRefreshHandler handler );

	void AddHoverHandler( PageRefreshHandler handler );

	void RemoveHoverHandler( PageRefreshHandler handler );

	void AddKeyHandler( NameFlagHandler handler );

	void RemoveKeyHandler( NameFlagHandler handler );

	void AddErrorHandler( ErrorHandler handler );

	void RemoveErrorHandler( ErrorHandler handler );

	void AddFocusHandler( PageRefreshHandler handler );

	void RemoveFocusHandler( PageRefreshHandler handler );
}

/// <summary>
/// Several views return this type from getters named for buttons, inputs or statuses as well as
/// lists, so a getter's name doesn't tell which binding type comes back.
/// </summary>
internal interface IFieldList : TextBinding, IValueHolder4<string>, IPageFlags
{
	void SetItems( IEnumerable<string> items );
}

internal interface ISchemaProvider
{
	IEnumerable<IPageReader> GetSchemas();
}

internal interface IIndexProvider
{
	IEnumerable<ElementDescriptor> GetIndexes();
}

internal interface IConfigView : IPageActions
{
	ObservableValues GetValues();

	BoolSetting GetSecondPanel();

	TrialStateBase GetFirstSelector();

	bool IsEnabled();

	void SetEnabled( bool enabled );

	ObservableValues GetFirstLabel();

	ObservableValues GetSecondLabel();

	BoolSetting GetThirdPanel();

	void AddApplyHandler( NotifyHandler2 handler );

	void RemoveApplyHandler( NotifyHandler2 handler );
}

internal interface ITextItemWriter
{
	void WriteItem( IDocumentEntry entry, string text );
}

internal interface IItemWriter2
{
	void WriteItem( ICollectionHandle collection );
}

/// <summary>
/// Maps a base type or interface to an implementation, under a name, as a singleton, or as an
/// existing instance, and hands out instances through Resolve and ResolveNamed.
/// </summary>
public interface IConverterRegistry
{
	/// <summary>
	/// The constraint TTo : TFrom is checked at compile time; for example,
	/// RegisterType&lt;IStartable, X&gt;() compiles only if X implements IStartable.
	/// </summary>
	void RegisterType<TFrom, TTo>() where TTo : TFrom;

	void RegisterNamedType<TFrom, TTo>( string name ) where TTo : TFrom;

	void RegisterSingletonType<TFrom, TTo>() where TTo : TFrom;

	void Register<T>( T instance );

	T Resolve<T>();

	/// <summary>
	/// Named registrations are looked up with the same name string given to RegisterNamedType; this
	/// contract doesn't fix what Resolve&lt;T&gt; returns for a type registered only by name.
	/// </summary>
	T ResolveNamed<T>( string name );
}
