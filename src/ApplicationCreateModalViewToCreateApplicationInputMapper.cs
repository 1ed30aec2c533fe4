/*
 * Maps the create-application modal's view model onto CreateApplicationInput using a Mapperly
 * source-generated mapper. The generated Map overloads copy the matching members but skip the two
 * redirect URI collections and the extension grant types. AfterMap then assigns those three by
 * running each source value through HashSetStringConverter. Extension grant types go through a
 * converter built with its own predicate rather than the shared instance.
 */
using OpenIddict.Abstractions;
using Riok.Mapperly.Abstractions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Mapperly;
using Volo.Abp.ObjectMapping;
using Volo.Abp.OpenIddict.Applications.Dtos;

namespace Volo.Abp.OpenIddict.Pro.Web;

[Mapper(RequiredMappingStrategy = RequiredMappingStrategy.Target)]
[MapExtraProperties]
public partial class ApplicationCreateModalViewToCreateApplicationInputMapper : MapperBase<OpenIddict.Pro.Web.Pages.OpenIddict.Applications.ApplicationCreateModalView, CreateApplicationInput>
{
    /// <summary>
    /// Both Map overloads carry the same ignore list, so either entry point leaves these members to
    /// AfterMap. Under the Target strategy Mapperly reports any target member left without a
    /// source, so these members need the explicit ignore.
    /// </summary>
    [MapperIgnoreTarget(nameof(CreateApplicationInput.ExtensionGrantTypes))]
    [MapperIgnoreTarget(nameof(CreateApplicationInput.RedirectUris))]
    [MapperIgnoreTarget(nameof(CreateApplicationInput.PostLogoutRedirectUris))]
    public override partial CreateApplicationInput Map(OpenIddict.Pro.Web.Pages.OpenIddict.Applications.ApplicationCreateModalView source);

    [MapperIgnoreTarget(nameof(CreateApplicationInput.ExtensionGrantTypes))]
    [MapperIgnoreTarget(nameof(CreateApplicationInput.RedirectUris))]
    [MapperIgnoreTarget(nameof(CreateApplicationInput.PostLogoutRedirectUris))]
    public override partial void Map(OpenIddict.Pro.Web.Pages.OpenIddict.Applications.ApplicationCreateModalView source, CreateApplicationInput destination);

    public override void AfterMap(OpenIddict.Pro.Web.Pages.OpenIddict.Applications.ApplicationCreateModalView source, CreateApplicationInput destination)
    {
        // The predicate is false for the refresh-token, authorization-code, implicit, password,
        // client-credentials and device-code permission constants. For example, an entry equal to
        // the password grant permission fails it, while a custom grant name passes.
        destination.ExtensionGrantTypes = new HashSetStringConverter(f => f != OpenIddictConstants.Permissions.GrantTypes.RefreshToken
                                                                          && f != OpenIddictConstants.Permissions.GrantTypes.AuthorizationCode
                                                                          && f != OpenIddictConstants.Permissions.GrantTypes.Implicit
                                                                          && f != OpenIddictConstants.Permissions.GrantTypes.Password
                                                                          && f != OpenIddictConstants.Permissions.GrantTypes.ClientCredentials
                                                                          && f != OpenIddictConstants.Permissions.GrantTypes.DeviceCode)
            .Convert(source.ExtensionGrantTypes);
        destination.RedirectUris = HashSetStringConverter.Instance.Convert(source.RedirectUris);
        destination.PostLogoutRedirectUris = HashSetStringConverter.Instance.Convert(source.PostLogoutRedirectUris);
    }
}
