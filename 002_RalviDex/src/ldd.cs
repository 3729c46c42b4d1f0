internal static class SequenceGenerators
{
/// <summary>
/// A lazy sequence of at most seven ints, derived from an AccumulatingSequence seeded with
/// InitialSeed and masked with the same seed. Set InitialSeed before enumerating; it is read in
/// GetEnumerator.
/// </summary>
internal sealed class MaskedSequence : System.Collections.Generic.IEnumerable<int>,
System.Collections.Generic.IEnumerator<int>,
System.Collections.IEnumerable,
System.Collections.IEnumerator,
System.IDisposable
{

private int state;
private int current;
private int initialThreadId;
private int seed;

public int InitialSeed;

private int remaining;
private System.Collections.Generic.IEnumerator<int> source;
[System.Diagnostics.DebuggerHidden]
public MaskedSequence(
int initialState)
{
state = initialState;
initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
}


[System.Diagnostics.DebuggerHidden]
void System.IDisposable.Dispose()
{
// States -3 and 1 are the only ones in which the inner enumerator is open, so only they dispose
// it.
if (state == -3 ||
state == 1)
{
DisposeSource();
}

source = null;
state = -2; }


bool System.Collections.IEnumerator.MoveNext()
{
bool completed = false;
try
{
switch (state)
{
case 0:
state = -1;
remaining = 7;
SequenceGenerators.AccumulatingSequence counts = new SequenceGenerators.AccumulatingSequence(-2);
counts.InitialCount = seed;
source = ((System.Collections.Generic.IEnumerable<int>)counts).GetEnumerator();
state = -3;
break;
case 1:
state = -3;
// remaining starts at 7, so at most seven values are produced. It can be fewer if the inner
// sequence, sized by seed, ends first.
if (remaining == 0)
{
DisposeSource();
completed = true;
return false;
}
break;
default:
completed = true;
return false;
}
if (source.MoveNext())
{
// The inner sequence is seeded with the same seed used here as the XOR mask.
int value = source.Current ^ seed;
// The second mask test below sees the result of this XOR, so swapping the two blocks changes the
// output.
if ((value & 3) == 0)
{
value = value ^ 2005660044;
}
remaining = remaining - 1;
if ((value & 15) == 0)
{
value = value ^ -1189707964;
}
current = value;
state = 1;
completed = true;
return true;
}
DisposeSource();
source = null;
completed = true;
return false;
}
finally
{
// completed stays false only if the inner enumerator throws. The instance is then disposed before
// the exception leaves.
if (!completed)
{((System.IDisposable)this).Dispose();}}
}

/// <summary>
/// Setting state -1 first means a later MoveNext falls into the default branch and returns false.
/// </summary>
private void DisposeSource()
{
state = -1;
if (source != null)
{
source.Dispose();}}

[System.Diagnostics.DebuggerHidden]
int System.Collections.Generic.IEnumerator<int>.Current
{
[System.Diagnostics.DebuggerHidden]
get
{
return current;}}

[System.Diagnostics.DebuggerHidden]
void System.Collections.IEnumerator.Reset()
{
throw new System.NotSupportedException();}

[System.Diagnostics.DebuggerHidden]
object System.Collections.IEnumerator.Current
{
[System.Diagnostics.DebuggerHidden]
get
{
return current;}}

[System.Diagnostics.DebuggerHidden]
System.Collections.Generic.IEnumerator<int> System.Collections.Generic.
IEnumerable<int>.GetEnumerator()
{
// An instance built with state -2 acts as the enumerable. It hands itself out once, on its
// creating thread. Every other call gets a fresh instance in state 0 with the public field copied
// in.
SequenceGenerators.MaskedSequence result;if(state == - 2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
{
state = 0;
result = this;}
else
{
result = new SequenceGenerators.MaskedSequence(0);}
result.seed = InitialSeed;return          result;}

[System.Diagnostics.DebuggerHidden]
System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
{
return ((System.Collections.Generic.IEnumerable<int>)this)
.GetEnumerator();}}

/// <summary>
/// A lazy sequence that starts at 1 and mixes each next value with a PowerSequence term. Its length
/// is set by InitialCount, which is read in GetEnumerator.
/// </summary>
internal sealed class AccumulatingSequence : System.Collections.Generic.IEnumerable<int>,
System.Collections.Generic.IEnumerator<int>,
System.Collections.IEnumerable,
System.Collections.IEnumerator,
System.IDisposable
{

private int state;
private int current;
private int initialThreadId;
private int count;

public int InitialCount;

private int previous;
private int running;
private System.Collections.Generic.IEnumerator<int> source;
private int power;
[System.Diagnostics.DebuggerHidden]
public AccumulatingSequence(
int initialState)
{
state = initialState;
initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
}


[System.Diagnostics.DebuggerHidden]
void System.IDisposable.Dispose()
{
// States -3 and 1 mean the PowerSequence enumerator is still open.
if (state == -3 ||
state == 1)
{
DisposeSource();
}

source = null;
state = -2; }


bool System.Collections.IEnumerator.MoveNext()
{
bool completed = false;
try
{
switch (state)
{
case 0:
state = -1;
previous = 0;
running = 1;
source = ((System.Collections.Generic.IEnumerable<int>)new SequenceGenerators.PowerSequence(-2)).GetEnumerator();
state = -3;
break;
case 1:
state = -3;
// Each call after the first lowers count before testing it, so InitialCount n gives n values; 3
// gives three values. Zero or a negative count never reaches 0 here, so the sequence ends only
// when the source ends.
count = count - 1;
if (count == 0)
{
DisposeSource();
completed = true;
return false;
}
int last = running;
// The addition binds tighter than XOR, so this is (last + previous + count) XOR (-1358275320 +
// power), where power is the value the source gave on the previous step.
running = last + previous + count ^ (-1358275320 + power);
previous = last;
break;
default:
completed = true;
return false;
}
if (source.MoveNext())
{
power = source.Current;
current = running;
state = 1;
completed = true;
return true;
}
DisposeSource();
source = null;
completed = true;
return false;
}
finally
{
if (!completed)
{((System.IDisposable)this).Dispose();}}
}

private void DisposeSource()
{
state = -1;
if (source != null)
{
source.Dispose();}}

[System.Diagnostics.DebuggerHidden]
int System.Collections.Generic.IEnumerator<int>.Current
{
[System.Diagnostics.DebuggerHidden]
get
{
return current;}}

[System.Diagnostics.DebuggerHidden]
void System.Collections.IEnumerator.Reset()
{
throw new System.NotSupportedException();}

[System.Diagnostics.DebuggerHidden]
object System.Collections.IEnumerator.Current
{
[System.Diagnostics.DebuggerHidden]
get
{
return current;}}

[System.Diagnostics.DebuggerHidden]
System.Collections.Generic.IEnumerator<int> System.Collections.Generic.
IEnumerable<int>.GetEnumerator()
{
SequenceGenerators.AccumulatingSequence result;if(state == - 2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
{
state = 0;
result = this;}
else
{
result = new SequenceGenerators.AccumulatingSequence(0);}
result.count = InitialCount;return          result;}

[System.Diagnostics.DebuggerHidden]
System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
{
return ((System.Collections.Generic.IEnumerable<int>)this)
.GetEnumerator();}}

/// <summary>
/// An endless doubling sequence starting at 1, with a single reset from 64 to 5.
/// </summary>
internal sealed class PowerSequence : System.Collections.Generic.IEnumerable<int>,
System.Collections.Generic.IEnumerator<int>,
System.Collections.IEnumerable,
System.Collections.IEnumerator,
System.IDisposable
{

private int state;
private int current;
private int initialThreadId;
private int value;

[System.Diagnostics.DebuggerHidden]
public PowerSequence(
int initialState)
{
state = initialState;
initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
}


[System.Diagnostics.DebuggerHidden]
void System.IDisposable.Dispose()
{
// There is no inner source to release, so disposal only ends the sequence.
state = -2;}


bool System.Collections.IEnumerator.MoveNext()
{
switch(state)
{
case 0:
state = - 1;
value = 1;
break;
case 1:
state = - 1;
// Doubling runs 1, 2, 4, 8, 16, 32, then 64 is replaced by 5, giving 5, 10, 20, 40, 80 and so on.
// Multiples of 5 never equal 64 again, so the reset happens once and the values keep doubling with
// unchecked wraparound. This enumerator never returns false from states 0 or 1.
value += value;
if(value == 1 << 6)
{
value = 5;
}
break;
default:
return          false;
}
current = value;
state = 1;return          true;}

[System.Diagnostics.DebuggerHidden]
int System.Collections.Generic.IEnumerator<int>.Current
{
[System.Diagnostics.DebuggerHidden]
get
{
return current;}}

[System.Diagnostics.DebuggerHidden]
void System.Collections.IEnumerator.Reset()
{
throw new System.NotSupportedException();}

[System.Diagnostics.DebuggerHidden]
object System.Collections.IEnumerator.Current
{
[System.Diagnostics.DebuggerHidden]
get
{
return current;}}

[System.Diagnostics.DebuggerHidden]
System.Collections.Generic.IEnumerator<int> System.Collections.Generic.
IEnumerable<int>.GetEnumerator()
{
SequenceGenerators.PowerSequence result;if(state == - 2 && initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
{
state = 0;
result = this;}
else
{
result = new SequenceGenerators.PowerSequence(0);}return          result;}

[System.Diagnostics.DebuggerHidden]
System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
{
return ((System.Collections.Generic.IEnumerable<int>)this)
.GetEnumerator();}}
}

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
public ConnectionSettings8 settings;

public SshConnectionContext() {}

internal void ConnectAndDisconnect(
IRunner runner)
{
runner.
SetFlag(StringLookup.GetString(- 1399426180),
false);
// With UseSsl set, SSH.NET's PrivateKeyFile reads the key from the file named by Database, and
// Collection is passed as its passphrase. Otherwise password authentication is used.
Renci.SshNet.SshClient client = !settings.UseSsl?new
Renci.SshNet.SshClient(settings.Host,(int)settings.Port,settings.UserName,
settings.Password):
new Renci.SshNet.SshClient(settings.Host,(int)settings.Port,settings.UserName,
new Renci.SshNet.PrivateKeyFile(settings.Database,
settings.Collection));
((Renci.SshNet.BaseClient)client).Connect();
// This second flag is set only if Connect did not throw.
runner.
SetFlag(StringLookup.GetString(- 1399426916),
false);
((Renci.SshNet.BaseClient)client).Disconnect();}}
}

internal sealed class AuthenticationInfo
{

private readonly string name;
private readonly string value;
private readonly bool enabled;

internal AuthenticationInfo(string name, string value,
bool enabled = false)

{
// The name must be non-empty and the value non-null. A null value raises NullReferenceException
// rather than ArgumentNullException.
if(string.IsNullOrEmpty(name))
{
throw new System.ArgumentException(StringLookup.GetString(- 1399402477),
StringLookup.GetString(- 1399402454));}this.name = name;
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
// Each call links one setting on the config section to the matching state on the writer. Both
// objects must already be supplied to the base constructor, since GetFirst and GetSecond read
// them.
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
GetSecond().WriteLines(GetFirst().GetSettingNames()
);
GetSecond().SetSeparator(GetFirst().GetSeparator()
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
GetSource().GetTitle();}
[System.Runtime.CompilerServices.SpecialName]public
override System.Drawing.Image GetImage()

{
if(logoImage == null)
{
// The bitmap is held in a static field, so it is loaded once and shared by every LogoItem.
logoImage = ImageResources7.LoadBitmap73();}
return        logoImage;}private
static System.Drawing.Bitmap logoImage;

protected override
ItemList GetDataSource()

{
return        new ItemList();}
[System.Runtime.CompilerServices.SpecialName]public
override bool IsVisible()

{
// The item is shown only when the query state's title is non-empty and equals the looked-up
// string.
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
/// The counter starts at the current millisecond (0–999). Each instance increments it atomically,
/// so identifiers within one process differ until the int wraps.
/// </summary>
private static int counter = System.DateTime.Now.Millisecond;

internal override string Describe()

{
return        string.Empty;}
internal override string FormatName(string text)

{
// Only leading and trailing CR and LF are removed. Spaces and inner line breaks are left for the
// splitter.
text = text.Trim(new char[]
{'\r','\n'});
return        splitter.CloseStatement(text);}
internal override string[] GetDefaults()

{
return     new    string[]{StringLookup.GetString(-1399404747),StringLookup.GetString(-1399404710)}    
;}[System.Runtime.CompilerServices.SpecialName]internal
override string GetKind()



{
return        GetLabel();}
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
// Editor changes flow to the sink through OnContextChanged. The handlers registered below carry
// sink events back to the editor.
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
// Every change event is bracketed by BeginCommand and EndCommand. The finally block closes the
// command even when a handler throws or the kind is unknown.
commandSink.BeginCommand();
try
{
switch(context.GetKind())
{
case
MessageKind.Unlinked:
commandSink.RemoveSchemaLink(context.GetNode());
break;
case
MessageKind.Swapped:
commandSink.SwapNodes(context.GetNode(),context.GetOtherNode());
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
// Refreshed changes no schema node but still falls through to AddIndexDef below.
case MessageKind.Refreshed:
break;
default:
// An unrecognised kind throws before AddIndexDef, but EndCommand still runs.
throw new
System.ArgumentOutOfRangeException();
}
// This runs after every recognised kind, including Refreshed.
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
// Both dependencies are required; null throws ArgumentNullException.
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
