/*
 * An INode that also accepts a sequence of names through ImportNames.
 */
using System.Collections.Generic;

public interface INameImporter : INode
{
    void ImportNames(IEnumerable<string> names);
}
