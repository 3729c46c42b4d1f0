using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;

/// <summary>
/// Base for commands: tracks whether it has run, raises notices before and after running, and
/// raises a label-change notice only when the label actually changes.
/// </summary>
internal abstract class CommandBase2 : IDataNode
{
  private bool executed;
  private SimpleHandler resetHandlers;
  private string label;
  private ViewHandler executedHandlers;
  private ViewHandler labelChangedHandlers;
  private ObserverHandler executingHandlers;

  protected abstract bool CanExecute();

  protected abstract void Execute();

  [SpecialName]
  public abstract Color? GetColor();

  [SpecialName]
  public abstract Account GetStyle();

  protected abstract string GetTitle2();

  public virtual void Reset()
  {
    this.resetHandlers?.Invoke();
  }

  /// <summary>
  /// Runs the command only when CanExecute allows it; returns false without running or raising any
  /// notice otherwise.
  /// </summary>
  public bool IsActive()
  {
    if (!this.CanExecute())
      return false;
    this.Run();
    return true;
  }

  /// <summary>
  /// Runs unconditionally, skipping the CanExecute check that IsActive applies.
  /// </summary>
  public void Deactivate() => this.Run();

  public virtual CommandResult GetResult() => null;

  [SpecialName]
  public bool IsExecuted() => this.executed;

  private void SetExecuted(bool value) => this.executed = value;

  /// <summary>
  /// The executed flag is set before Execute, so it stays true even if Execute throws.
  /// </summary>
  private void Run()
  {
    this.SetExecuted(true);
    this.executingHandlers?.Invoke(this);
    // The finally block makes the after-run notice fire even when Execute throws; the exception
    // still propagates afterwards.
    try
    {
      this.Execute();
    }
    finally
    {
      this.executedHandlers?.Invoke(this);
    }
  }

  [SpecialName]
  public string GetLabel() => this.label;

  /// <summary>
  /// Equal strings, including two nulls, return early so subscribers see no notice for a no-op
  /// assignment.
  /// </summary>
  public void SetText(string value)
  {
    if (this.label == value)
      return;
    this.label = value;
    this.labelChangedHandlers?.Invoke(this);
  }

  [SpecialName]
  public string GetAlias() => this.GetTitle2();

  [SpecialName]
  public void AddSubscriber(SimpleHandler value)
  {
    // Lock-free subscribe: retries until no other thread replaced the list between the read and
    // the swap, so concurrent adds are never lost.
    SimpleHandler comparand = this.resetHandlers;
    SimpleHandler previous;
    do
    {
      previous = comparand;
      SimpleHandler match = (SimpleHandler)Delegate.Combine(previous, value);
      comparand = Interlocked.CompareExchange<SimpleHandler>(ref this.resetHandlers, match, previous);
    }
    while (comparand != (object)previous);
  }

  [SpecialName]
  public void RemoveSubscriber(SimpleHandler value)
  {
    SimpleHandler comparand = this.resetHandlers;
    SimpleHandler previous;
    do
    {
      previous = comparand;
      // Delegate.Remove removes only the last matching entry, so a handler added twice needs two
      // removals.
      SimpleHandler remove = (SimpleHandler)Delegate.Remove(previous, value);
      comparand = Interlocked.CompareExchange<SimpleHandler>(ref this.resetHandlers, remove, previous);
    }
    while (comparand != (object)previous);
  }

  [SpecialName]
  public void AddValidation(ViewHandler value)
  {
    ViewHandler comparand = this.executedHandlers;
    ViewHandler previous;
    do
    {
      previous = comparand;
      ViewHandler match = (ViewHandler)Delegate.Combine(previous, value);
      comparand = Interlocked.CompareExchange<ViewHandler>(ref this.executedHandlers, match, previous);
    }
    while (comparand != (object)previous);
  }

  [SpecialName]
  public void RemoveValidation(ViewHandler value)
  {
    ViewHandler comparand = this.executedHandlers;
    ViewHandler previous;
    do
    {
      previous = comparand;
      ViewHandler remove = (ViewHandler)Delegate.Remove(previous, value);
      comparand = Interlocked.CompareExchange<ViewHandler>(ref this.executedHandlers, remove, previous);
    }
    while (comparand != (object)previous);
  }

  [SpecialName]
  public void AddHandler(ViewHandler value)
  {
    ViewHandler comparand = this.labelChangedHandlers;
    ViewHandler previous;
    do
    {
      previous = comparand;
      ViewHandler match = (ViewHandler)Delegate.Combine(previous, value);
      comparand = Interlocked.CompareExchange<ViewHandler>(ref this.labelChangedHandlers, match, previous);
    }
    while (comparand != (object)previous);
  }

  [SpecialName]
  public void RemoveHandler(ViewHandler value)
  {
    ViewHandler comparand = this.labelChangedHandlers;
    ViewHandler previous;
    do
    {
      previous = comparand;
      ViewHandler remove = (ViewHandler)Delegate.Remove(previous, value);
      comparand = Interlocked.CompareExchange<ViewHandler>(ref this.labelChangedHandlers, remove, previous);
    }
    while (comparand != (object)previous);
  }

  [SpecialName]
  public void AddFormatter(ObserverHandler value)
  {
    ObserverHandler comparand = this.executingHandlers;
    ObserverHandler previous;
    do
    {
      previous = comparand;
      ObserverHandler match = (ObserverHandler)Delegate.Combine(previous, value);
      comparand = Interlocked.CompareExchange<ObserverHandler>(ref this.executingHandlers, match, previous);
    }
    while (comparand != (object)previous);
  }

  [SpecialName]
  public void RemoveFormatter(ObserverHandler value)
  {
    ObserverHandler comparand = this.executingHandlers;
    ObserverHandler previous;
    do
    {
      previous = comparand;
      ObserverHandler remove = (ObserverHandler)Delegate.Remove(previous, value);
      comparand = Interlocked.CompareExchange<ObserverHandler>(ref this.executingHandlers, remove, previous);
    }
    while (comparand != (object)previous);
  }
}
