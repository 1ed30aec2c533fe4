/*
 * Receives a new application's grant types and URIs as string sets, parsed from the create form's
 * one-per-line text.
 */
using Volo.Abp.ObjectExtending;

namespace Volo.Abp.OpenIddict.Applications.Dtos;

public class CreateApplicationInput : ExtensibleObject
{
    public HashSet<string> ExtensionGrantTypes { get; set; } = [];

    public HashSet<string> RedirectUris { get; set; } = [];

    public HashSet<string> PostLogoutRedirectUris { get; set; } = [];
}
