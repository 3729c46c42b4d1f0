/*
 * Widget contract adding an integer priority, an owner string and bulk addition of server-status
 * samples.
 */
using System.Collections.Generic;

internal interface IPriorityItem : IWidget
{
    void SetPriority(int priority);
    void AddItems(IEnumerable<ServerStatusSample> samples);
    void SetOwner(string owner);
}
