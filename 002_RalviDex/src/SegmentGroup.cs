/*
 * Named group that covers a start and an end offset and holds a list of sortable entries plus an
 * optional list of child groups. The name must be non-empty, while the offsets are stored as
 * given, without checks. Entries start as an empty list; children stay null until SetChildren is
 * called.
 */
using System;
using System.Collections.Generic;

internal sealed class SegmentGroup
{
   private readonly string name;

   private readonly int endOffset;

   private readonly int startOffset;

   private IList<SegmentGroup> children;

   private List<ISortable> entries;

   public SegmentGroup(string name, int startOffset, int endOffset)
   {
      if (string.IsNullOrEmpty(name))
      {
         throw new ArgumentException("Section name is missing or empty.", "name");
      }
      this.name = name;
      this.startOffset = startOffset;
      this.endOffset = endOffset;
      this.entries = new List<ISortable>();
   }

   public void SortEntries()
   {
      // Sorts in place, highest count first: counts 2, 7 and 4 become 7, 4 and 2. List.Sort is not
      // stable, so entries with equal counts may swap places.
      this.entries.Sort((first, second) => second.GetCount().CompareTo(first.GetCount()));
   }

   public string GetName()
   {
      return this.name;
   }

   public int GetEndOffset()
   {
      return this.endOffset;
   }

   public int GetStartOffset()
   {
      return this.startOffset;
   }

   public IList<ISortable> GetEntries()
   {
      // Returns the live list, so anything callers add to it is included the next time SortEntries
      // runs.
      return this.entries;
   }

   public IList<SegmentGroup> GetChildren()
   {
      return this.children;
   }

   public void SetChildren(IList<SegmentGroup> children)
   {
      this.children = children;
   }
}
