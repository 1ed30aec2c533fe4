/*
 * Holds a scope's resources as a set, shown one per line.
 */
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.OpenIddict.Scopes.Dtos;

public class ScopeDto : ExtensibleEntityDto<Guid>
{
    public HashSet<string> Resources { get; set; } = [];
}
