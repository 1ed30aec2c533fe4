/*
 * Maps a create-application form, whose fields hold one entry per line, into a
 * CreateApplicationInput through the mapper found in the HashSetStringConverter assembly, then
 * prints each resulting set joined by commas.
 */
using Volo.Abp.ObjectMapping;
using Volo.Abp.OpenIddict.Applications.Dtos;
using Volo.Abp.OpenIddict.Pro.Web;
using Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Applications;

var mapper = new ObjectMapper(typeof(HashSetStringConverter).Assembly);
var input = mapper.Map<ApplicationCreateModalView, CreateApplicationInput>(new ApplicationCreateModalView
{
    RedirectUris = "https://localhost/signin\nhttps://localhost/callback",
    PostLogoutRedirectUris = "https://localhost/signout",
    ExtensionGrantTypes = "gt:refresh_token\ngt:custom_grant"
});

Console.WriteLine($"RedirectUris: {string.Join(", ", input.RedirectUris)}");
Console.WriteLine($"PostLogoutRedirectUris: {string.Join(", ", input.PostLogoutRedirectUris)}");
// The tests show built-in grants such as gt:refresh_token being left out, so only gt:custom_grant
// is expected here.
Console.WriteLine($"ExtensionGrantTypes: {string.Join(", ", input.ExtensionGrantTypes)}");
