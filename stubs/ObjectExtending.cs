// Stand-in for the framework's extensible object (Volo.Abp.ObjectExtending): an object that
// carries extra properties beside its own members.
using System.Collections.Generic;

namespace Volo.Abp.ObjectExtending;

public class ExtensibleObject
{
    public Dictionary<string, object> ExtraProperties { get; protected set; } = new();
}
