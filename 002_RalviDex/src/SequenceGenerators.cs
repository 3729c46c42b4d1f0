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
System.IDisposable,
IEnumerableSource<int>,
IPageValue<int>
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

// IEnumerableSource/IPageValue: the same enumeration under the names StringLookup calls.
IPageValue<int> IEnumerableSource<int>.GetEnumerator()
{
return (SequenceGenerators.MaskedSequence)((System.Collections.Generic.IEnumerable<int>)this).GetEnumerator();}

IValueHolder2 IPageValueProvider.GetValue()
{
return ((IEnumerableSource<int>)this).GetEnumerator();}

bool IValueHolder2.MoveNext()
{
return ((System.Collections.IEnumerator)this).MoveNext();}

object IValueHolder2.GetValue()
{
return current;}

void IValueHolder2.ClearValue()
{
((System.Collections.IEnumerator)this).Reset();}

int IPageValue<int>.GetCurrent()
{
return current;}

void IPageDisposable.Dispose()
{
((System.IDisposable)this).Dispose();}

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
