/*
 * Receives a scope's resources as a set parsed from form lines.
 */
using Volo.Abp.ObjectExtending;

namespace Volo.Abp.OpenIddict.Scopes.Dtos;

public class UpdateScopeInput : ExtensibleObject
{
    public HashSet<string> Resources { get; set; } = [];
}
