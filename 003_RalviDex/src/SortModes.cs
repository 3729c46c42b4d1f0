/*
 * Maps FieldsOrder values to two string forms, lowercase keys for storage and readable labels for
 * display, with reverse lookups and a lazy sequence of all labels. GetSortModeLabels builds its
 * output from SortModeToLabel, so label text lives in one place.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;

public static class SortModes
{
  [NotNull]
  [Pure]
  public static string SortModeToKey(FieldsOrder value)
  {
    switch (value)
    {
      case FieldsOrder.Unsorted:
        return "unsorted";
      case FieldsOrder.Name:
        return "name";
      case FieldsOrder.ProjectionAndName:
        return "projectionandname";
      default:
        throw new ArgumentOutOfRangeException(nameof (value), (object) value, (string) null);
    }
  }

  [Pure]
  public static FieldsOrder SortModeFromKey([NotNull] string key)
  {
    switch (key)
    {
      case "unsorted":
        return FieldsOrder.Unsorted;
      case "name":
        return FieldsOrder.Name;
      case "projectionandname":
        return FieldsOrder.ProjectionAndName;
      default:
        return FieldsOrder.Unsorted;
    }
  }

  [NotNull]
  [Pure]
  public static string SortModeToLabel(FieldsOrder value)
  {
    switch (value)
    {
      case FieldsOrder.Unsorted:
        return "Unsorted";
      case FieldsOrder.Name:
        return "Sort by Name";
      case FieldsOrder.ProjectionAndName:
        return "Sort by Projection and Name";
      default:
        throw new ArgumentOutOfRangeException(nameof (value), (object) value, (string) null);
    }
  }

  [Pure]
  public static FieldsOrder SortModeFromLabel([NotNull] string label)
  {
    switch (label)
    {
      case "Unsorted":
        return FieldsOrder.Unsorted;
      case "Sort by Name":
        return FieldsOrder.Name;
      case "Sort by Projection and Name":
        return FieldsOrder.ProjectionAndName;
      default:
        return FieldsOrder.Unsorted;
    }
  }

  [Pure]
  [NotNull]
  public static IEnumerable<string> GetSortModeLabels()
  {
    yield return SortModes.SortModeToLabel(FieldsOrder.Unsorted);
    yield return SortModes.SortModeToLabel(FieldsOrder.Name);
    yield return SortModes.SortModeToLabel(FieldsOrder.ProjectionAndName);
  }
}
