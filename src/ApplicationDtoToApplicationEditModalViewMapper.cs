/*
 * Maps an ApplicationDto onto the edit modal's view model with a Mapperly generated mapper. The
 * generated Map overloads skip the extension grant types and both redirect URI collections.
 * AfterMap fills each of these from the matching DTO member through the shared
 * HashSetStringConverter instance.
 */
using Riok.Mapperly.Abstractions;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Mapperly;
using Volo.Abp.ObjectMapping;
using Volo.Abp.OpenIddict.Applications.Dtos;
using Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Applications;

namespace Volo.Abp.OpenIddict.Pro.Web;

[Mapper(RequiredMappingStrategy = RequiredMappingStrategy.Target)]
[MapExtraProperties]
public partial class ApplicationDtoToApplicationEditModalViewMapper : MapperBase<ApplicationDto, ApplicationEditModalView>
{
    [MapperIgnoreTarget(nameof(ApplicationEditModalView.ExtensionGrantTypes))]
    [MapperIgnoreTarget(nameof(ApplicationEditModalView.RedirectUris))]
    [MapperIgnoreTarget(nameof(ApplicationEditModalView.PostLogoutRedirectUris))]
    public override partial ApplicationEditModalView Map(ApplicationDto source);

    [MapperIgnoreTarget(nameof(ApplicationEditModalView.ExtensionGrantTypes))]
    [MapperIgnoreTarget(nameof(ApplicationEditModalView.RedirectUris))]
    [MapperIgnoreTarget(nameof(ApplicationEditModalView.PostLogoutRedirectUris))]
    public override partial void Map(ApplicationDto source, ApplicationEditModalView destination);

    /// <summary>
    /// Unlike the create mapper, extension grant types here use the shared instance with no
    /// predicate. Whatever the DTO holds is passed to the converter unchanged.
    /// </summary>
    public override void AfterMap(ApplicationDto source, ApplicationEditModalView destination)
    {
        destination.ExtensionGrantTypes = HashSetStringConverter.Instance.Convert(source.ExtensionGrantTypes);
        destination.RedirectUris = HashSetStringConverter.Instance.Convert(source.RedirectUris);
        destination.PostLogoutRedirectUris = HashSetStringConverter.Instance.Convert(source.PostLogoutRedirectUris);
    }
}
