/*
 * Produces lazy sequences of operator names by walking static LinkDescriptor collections and
 * yielding GetValue for each entry. Nothing is cached or removed as a duplicate, and every new
 * enumeration reads the source collections again. A caller that stops early never reaches the
 * later sources.
 */
using System.Collections.Generic;

internal static class OperatorCatalog
{
    /// <summary>
    /// Stage names come from the MenuDefinitions items first and then from the DefaultItemCatalog
    /// items.
    /// </summary>
    internal static IEnumerable<string> GetStageOperators()
    {
        foreach (LinkDescriptor item in MenuDefinitions.Items)
        {
            yield return item.GetValue();
        }
        foreach (LinkDescriptor item in DefaultItemCatalog.Items)
        {
            yield return item.GetValue();
        }
    }

    internal static IEnumerable<string> GetGroupOperators()
    {
        foreach (LinkDescriptor item in EntryTable.Entries)
        {
            yield return item.GetValue();
        }
    }

    /// <summary>
    /// Chains seven sources in a fixed order, beginning with the views and ending with
    /// LocalizedTexts; GetViews and GetTables are called only when enumeration reaches them.
    /// </summary>
    internal static IEnumerable<string> GetAllOperators()
    {
        foreach (LinkDescriptor item in ViewDefinitions.GetViews())
        {
            yield return item.GetValue();
        }
        foreach (LinkDescriptor item in TableDefinitions.GetTables())
        {
            yield return item.GetValue();
        }
        foreach (LinkDescriptor item in LocaleDefinitions.Locales)
        {
            yield return item.GetValue();
        }
        foreach (LinkDescriptor item in RuleTable.Rules)
        {
            yield return item.GetValue();
        }
        foreach (LinkDescriptor item in DefinitionTable.Definitions)
        {
            yield return item.GetValue();
        }
        foreach (LinkDescriptor item in DefaultEntries.Entries)
        {
            yield return item.GetValue();
        }
        foreach (LinkDescriptor item in LocalizedTexts.Entries)
        {
            yield return item.GetValue();
        }
    }
}
