/// <summary>
/// Groups several small types: an SSH check that connects and then disconnects, a name/value
/// authentication pair, two exceptions whose messages come from StringLookup, a binding between a
/// configuration section and a record writer, a tree node with a shared lazily loaded image, a
/// session descriptor with a numbered identifier, and a bridge between a document editor and a
/// command sink. In ChannelBridge, control flows both ways. Editor events go through
/// OnContextChanged and are replayed on the sink inside one BeginCommand/EndCommand bracket. Sink
/// events deselect, replace or remove documents in the editor. Several constructors reject null
/// arguments before storing them.
/// </summary>
internal sealed class SshConnectTask
{

private readonly IConverterRegistry converterRegistry;
private IToolbarView toolbarView;
public SshConnectTask(
IConverterRegistry registry)

{
if(registry == null)
{
throw new System.ArgumentNullException(StringLookup.GetString(- 1399426883));}
converterRegistry = registry;}


private sealed class SshConnectionContext
{
/// <summary>
/// Must be assigned before ConnectAndDisconnect runs, which reads it without a null check.
/// </summary>
public ConnectionSettings8 settings;

public SshConnectionContext() {}

internal void ConnectAndDisconnect(
IRunner runner)
{
// One flag is cleared before connecting and another after Connect returns; an exception from
// Connect reaches the caller before the second flag is set or Disconnect is called.
runner.
SetFlag(StringLookup.GetString(- 1399426180),
false);
Renci.SshNet.SshClient client = !settings.UseSsl?new
Renci.SshNet.SshClient(settings.Host,(int)settings.Port,settings.UserName,
settings.Password):
new Renci.SshNet.SshClient(settings.Host,(int)settings.Port,settings.UserName,
new Renci.SshNet.PrivateKeyFile(settings.Database,
settings.Collection));
client.Connect();
runner.
SetFlag(StringLookup.GetString(- 1399426916),
false);
client.Disconnect();}}
}

internal sealed class AuthenticationInfo
{

private readonly string name;
private readonly string value;
private readonly bool enabled;

internal AuthenticationInfo(string name, string value,
bool enabled = false)

{
if(string.IsNullOrEmpty(name))
{
// A null or empty name is rejected with ArgumentException before any field is set.
throw new System.ArgumentException(StringLookup.GetString(- 1399402477),
StringLookup.GetString(- 1399402454));}this.name = name;
// A null value is rejected with NullReferenceException; an empty string is accepted.
this.value = value ?? throw new
System.NullReferenceException(StringLookup.GetString(- 1399711296)
);
this.enabled = enabled;}

internal string GetName()

{
return        name;}

internal string GetValue()

{
return        value;}

internal bool IsEnabled()

{
return        enabled;}}

internal sealed class InvalidStateException : System.Exception
{

internal InvalidStateException() : base(StringLookup.GetString(- 1399418191))

{}}

internal sealed class ResultMapper : BindingBase<IConfigSection,IRecordWriter2>, IBindingView, IHandlePair<IConfigSection,IRecordWriter2>
{

public ResultMapper(IConfigSection section,IRecordWriter2 writer) : base(section,
writer)

{
// Each call pairs one section setting from GetFirst with one writer state from GetSecond. The ten
// editor bindings and two option bindings are made once, here, at construction.
BindingExtensions3.BindEditor(GetFirst().GetSettingRows(),
GetSecond().GetHeaderState()
);
BindingExtensions3.BindEditor(GetFirst().GetSettingBlock(),
GetSecond().GetDelimiterState()
);
BindingExtensions3.BindEditor(GetFirst().GetSettingMode(),
GetSecond().GetEncodingMode()
);
BindingExtensions3.BindEditor(GetFirst().GetSettingRowsCount(),
GetSecond().GetNewlineState()
);
BindingExtensions3.BindEditor(GetFirst().GetSettingBlockState(),
GetSecond().GetQuoteState()
);
BindingExtensions3.BindEditor(GetFirst().GetSettingOffset(),
GetSecond().GetFieldState()
);
BindingExtensions3.BindEditor(GetFirst().GetSettingLimit(),
GetSecond().GetRowState()
);
BindingExtensions3.BindEditor(GetFirst().GetSettingMode2(),
GetSecond().GetCellMode()
);
BindingExtensions3.BindEditor(GetFirst().GetSettingSpan(),
GetSecond().GetColumnState()
);
BindingExtensions3.BindEditor(GetFirst().GetSettingWidth(),
GetSecond().GetRecordState()
);
BindingExtensions22.BindOptions(GetFirst().GetSecondaryAction(),
GetSecond().GetOptionsState()
);
BindingExtensions22.BindOptions(GetFirst().GetSettingTotal(),
GetSecond().GetTakeCount()
);}protected override
void PushToView()
{
// Copies three values from the section to the writer: the setting names as lines, the lock request
// as the separator, and the default flag as quote-values.
GetSecond().WriteLines(GetFirst().GetSettingNames()
);
GetSecond().SetSeparator(GetFirst().IsLockRequested()
);
GetSecond().SetQuoteValues(GetFirst().IsDefault()
);}}

internal sealed class LogoItem : CachedNodeBase, IDatabaseAware, INodeBase
{
private readonly QueryState queryState;

internal
LogoItem(
QueryState state)

: base(StringLookup.GetString(- 1399738118))
{
if(state == null)
{
throw new System.ArgumentNullException(
StringLookup.GetString(- 1399454935));
}
queryState = state;}
[System.Runtime.CompilerServices.SpecialName]public
override string GetTooltip()

{
return
GetSource().GetName();}
[System.Runtime.CompilerServices.SpecialName]public
override System.Drawing.Image GetImage()

{
if(logoImage == null)
{
// The bitmap is static, so it is loaded on the first request and then shared by every LogoItem.
logoImage = ImageResources7.LoadBitmap73();}
return        logoImage;}private
static System.Drawing.Bitmap logoImage;

// A folder node has no context menu.
public override EntityBase GetMenu() => null;

protected override
ItemList GetDataSource()

{
// A new empty list is returned on each call, so this node never has children.
return        new ItemList();}
[System.Runtime.CompilerServices.SpecialName]public
override bool IsVisible()

{
// GetTooltip returns the source's name, so the node is visible only when that name is non-empty
// and equals the looked-up string.
return        GetTooltip() != string.Empty
&&
GetTooltip() ==
StringLookup.GetString(- 1399454916);}
[System.Runtime.CompilerServices.SpecialName]public
QueryState GetSource()

{
return        queryState;}}

internal sealed class SessionIdentifier : DescriptorBase
{
private readonly string identifier =
string.Concat(StringLookup.GetString(- 1399404766), TextHelpers2.IntToInvariantString(
System.Threading.Interlocked.Increment(ref counter)));
private readonly StatementSplitter splitter = new StatementSplitter();

public
SessionIdentifier()



{}
/// <summary>
/// Seeded from the current millisecond (0 to 999) when the class is first used. Each instance
/// increments it atomically for its identifier, so if the counter is 500, the next instance gets
/// the prefix followed by 501.
/// </summary>
private static int counter = System.DateTime.Now.Millisecond;

internal override string GetInitCommand()

{
return        string.Empty;}
internal override string FormatName(string text)

{
// Only carriage returns and line feeds are trimmed from both ends; spaces stay. The splitter then
// closes the statement.
text = text.Trim(new char[]
{'\r','\n'});
return        splitter.CloseStatement(text);}
internal override string[] GetDefaults()

{
return     new    string[]{StringLookup.GetString(-1399404747),StringLookup.GetString(-1399404710)}    
;}[System.Runtime.CompilerServices.SpecialName]internal
override string GetKind()



{
return        GetPrompt();}
[System.Runtime.CompilerServices.SpecialName]internal
override string GetValue()



{
return        identifier;}
[System.Runtime.CompilerServices.SpecialName]internal
override bool IsEnabled()



{
return        true;}}

internal sealed class MissingConfigurationException : System.Exception
{

public MissingConfigurationException() : base(
StringLookup.GetString(- 1399676455))

{}}

internal sealed class ChannelBridge
{
private readonly IDocumentCollectionEditor documentEditor;
private readonly ICommandSink commandSink;

public
ChannelBridge(
IDocumentCollectionEditor editor,
ICommandSink sink)

{
if(editor == null)
{
throw new
System.ArgumentNullException(
StringLookup.GetString(- 1399658393));
}
if(sink == null)
{
throw new
System.ArgumentNullException(
StringLookup.GetString(- 1399658390));
}
documentEditor = editor;
// Editor select events reach OnContextChanged. Sink events deselect a node, replace the document
// set, or remove a menu node in the editor.
documentEditor.AddSelectHandler(new TwHandler(
OnContextChanged));

commandSink = sink;
commandSink.AddColumnDef(new NodeHandler(
DeselectNode));
commandSink.AddSelectionHandler(
new SelectionChangedHandler((
nodes)=>
{
documentEditor.SetDocuments(
nodes);}
));

commandSink.AddTableDef(
new KgHandler(
RemoveMenuNode));
}private void
DeselectNode(INodeBase node)
{
documentEditor.SetDocumentSelected(node,
false);}
private void
RemoveMenuNode(MenuNode node)
{
documentEditor.RemoveDocument(node);}
private void
OnContextChanged(ServiceContext context)
{
// All sink calls for one event are bracketed, so EndCommand runs even if a case or AddIndexDef
// throws.
commandSink.BeginCommand();
try
{
switch(context.GetMessageKind())
{
case
MessageKind.Unlinked:
commandSink.RemoveSchemaLink(context.GetNode());
break;
case
MessageKind.Swapped:
commandSink.SwapNodes(context.GetNode(),context.GetRelatedNode());
break;
case
MessageKind.Added:
commandSink.AddSchemaRef(context.GetNode());
break;
case
MessageKind.Removed:
commandSink.RemoveSchemaNode(context.GetNode());
break;
case
MessageKind.Changed:
commandSink.UpdateSchemaNode(context.GetNode());
break;
case
MessageKind.Released:
commandSink.RemoveSchemaRef(context.GetNode());
break;
case
MessageKind.Cleared:
commandSink.ClearSchema();
break;
// Refreshed changes no schema but still reaches AddIndexDef below.
case MessageKind.Refreshed:
break;
default:
// An unknown kind throws before AddIndexDef; the finally block still ends the command.
throw new
System.ArgumentOutOfRangeException();
}
commandSink.AddIndexDef(context.GetItems());
}
finally
{commandSink.EndCommand();}
}
}

internal
abstract class
MessageTransformerBase
{

private readonly IConverterRegistry converterRegistry;
private readonly IDocumentTree documentTree;
/// <summary>
/// Subclasses supply the node transformation, while this base class only validates and stores the
/// registry and tree.
/// </summary>
protected
abstract
INodeBase
TransformMessage(
INodeBase node);
protected
MessageTransformerBase(
IConverterRegistry registry,
IDocumentTree tree)




{
if(registry == null)
{
throw new
System.ArgumentNullException(
StringLookup.GetString(- 1399414564));
}
if(tree == null)
{
throw new
System.ArgumentNullException(
StringLookup.GetString(- 1399414553));
}
converterRegistry = registry;
documentTree = tree;}
}
