/*
 * Holds the edit form's grant types and URIs as text, one entry per line, filled from and parsed
 * into sets.
 */
using Volo.Abp.ObjectExtending;

namespace Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Applications;

public class ApplicationEditModalView : ExtensibleObject
{
    public string? ExtensionGrantTypes { get; set; }

    public string? RedirectUris { get; set; }

    public string? PostLogoutRedirectUris { get; set; }
}
