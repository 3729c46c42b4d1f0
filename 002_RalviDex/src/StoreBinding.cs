/*
 * Holds a converter registry and document tree, both required non-null, plus a nested context that
 * registers a grid view against its target's first result.
 */
using System;

internal sealed partial class StoreBinding
{
  private readonly IConverterRegistry converterRegistry;
  private readonly IDocumentTree documentTree;

  public StoreBinding(IConverterRegistry registry, IDocumentTree tree)
  {
    if (registry == null)
      throw new ArgumentNullException("applicationState");

    if (tree == null)
      throw new ArgumentNullException("recentFiles");

    converterRegistry = registry;
    documentTree = tree;
  }

  private sealed class ActionContext
  {
      public IResultView target;

      internal void Apply(IGridNodeView view)
      {
          SubscriptionRegistry.Register(view, target.GetFirst());
      }
  }
}
