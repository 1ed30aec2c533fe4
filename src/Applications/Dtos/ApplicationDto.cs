/*
 * Holds an application's grant types and URIs as string sets, so repeats collapse; edit forms are
 * filled from it.
 */
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.OpenIddict.Applications.Dtos;

public class ApplicationDto : ExtensibleEntityDto<Guid>
{
    public HashSet<string> ExtensionGrantTypes { get; set; } = [];

    public HashSet<string> RedirectUris { get; set; } = [];

    public HashSet<string> PostLogoutRedirectUris { get; set; } = [];
}
