/*
 * Turns the application edit form model into the update input sent to the application service.
 * Mapperly generates both Map bodies from matching property names. AfterMap then replaces the
 * extension grant type and redirect URI collections with values produced by
 * HashSetStringConverter, so those three properties are never a direct copy of the form values.
 */
using OpenIddict.Abstractions;
using Riok.Mapperly.Abstractions;
using Volo.Abp.Mapperly;
using Volo.Abp.OpenIddict.Applications.Dtos;
using Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Applications;

namespace Volo.Abp.OpenIddict.Pro.Web
{
    [MapExtraProperties]
    [Mapper(RequiredMappingStrategy = RequiredMappingStrategy.Target)]
    public partial class ApplicationEditModalViewToUpdateApplicationInputMapper : MapperBase<ApplicationEditModalView, UpdateApplicationInput>
    {
        /// <summary>
        /// Mapperly supplies this body at compile time, and RequiredMappingStrategy.Target makes it
        /// report any destination property left without a source.
        /// </summary>
        public override partial UpdateApplicationInput Map(ApplicationEditModalView source);
        public override partial void Map(ApplicationEditModalView source, UpdateApplicationInput destination);
        
        public override void AfterMap(ApplicationEditModalView source, UpdateApplicationInput destination)
        {
            // The predicate is false for exactly the six built-in grant-type permission constants,
            // which lets the converter tell standard grant types apart from extension ones.
            destination.ExtensionGrantTypes = new HashSetStringConverter(x => x != OpenIddictConstants.Permissions.GrantTypes.RefreshToken
                                                                              && x != OpenIddictConstants.Permissions.GrantTypes.AuthorizationCode
                                                                              && x != OpenIddictConstants.Permissions.GrantTypes.Implicit
                                                                              && x != OpenIddictConstants.Permissions.GrantTypes.Password
                                                                              && x != OpenIddictConstants.Permissions.GrantTypes.ClientCredentials
                                                                              && x != OpenIddictConstants.Permissions.GrantTypes.DeviceCode)
                                                                                .Convert(source.ExtensionGrantTypes);

            // Both redirect URI lists use the shared Instance, with no custom predicate passed
            // here.
            destination.RedirectUris = HashSetStringConverter.Instance.Convert(source.RedirectUris);
            destination.PostLogoutRedirectUris = HashSetStringConverter.Instance.Convert(source.PostLogoutRedirectUris);
        }
    }
}
