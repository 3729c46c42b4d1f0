using System;
using System.Collections.Generic;
using System.Text;

internal sealed class SuffixPairMatcher : IBatchMapper
{
    public SuffixPairMatcher()
    {
    }
    public IEnumerable<ScriptBuilder> MapItems(IEnumerable<CollectionOptions3> a)
    {
        List<ScriptBuilder> result = new List<ScriptBuilder>();
        List<string> firstNames = new List<string>();
        List<string> secondNames = new List<string>();
        foreach (CollectionOptions3 options in a)
        {
            // The literal lengths 6 and 7 must equal the lengths of the two suffix strings, or the
            // stripped base names come out wrong.
            if (options.GetName().EndsWith(StringLookup.GetString(-1399715768)))
            {
                string firstName = options.GetName().Substring(0, options.GetName().Length - 6);
                firstNames.Add(firstName);
            }
            if (options.GetName().EndsWith(StringLookup.GetString(-1399442402)))
            {
                string secondName = options.GetName().Substring(0, options.GetName().Length - 7);
                secondNames.Add(secondName);
            }
        }
        // A pair is emitted for each base name found under both suffixes; repeated first names
        // produce repeated builders.
        foreach (string name in firstNames)
        {
            // Find returns null for no match, and a non-null result means the base name exists in
            // both lists.
            if (secondNames.Find((string candidate) => candidate == name) != null)
            {
                ScriptBuilder builder = new ScriptBuilder(name);
                result.Add(builder);
            }
        }
        return result;
    }
}
