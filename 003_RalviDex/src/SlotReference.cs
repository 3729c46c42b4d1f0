/*
 * Pairs an OperationInfo container with an integer index; the constructor stores both without
 * checking them.
 */
using System;

internal class SlotReference
{
  internal OperationInfo Container;
  internal int Index;

  internal SlotReference(OperationInfo container, int index)
  {
    this.Container = container;
    this.Index = index;
  }
}
