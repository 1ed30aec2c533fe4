/*
 * Maps the scope edit view model to UpdateScopeInput, following the same pattern as
 * ScopeDtoToScopeEditModelViewMapper. Resources is left out of the generated Map overloads and set
 * in AfterMap through the shared HashSetStringConverter instance.
 */
using Riok.Mapperly.Abstractions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Mapperly;
using Volo.Abp.ObjectMapping;
using Volo.Abp.OpenIddict.Applications.Dtos;
using Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Scopes;
using Volo.Abp.OpenIddict.Scopes.Dtos;

namespace Volo.Abp.OpenIddict.Pro.Web;

[Mapper(RequiredMappingStrategy = RequiredMappingStrategy.Target)]
[MapExtraProperties]
public partial class ScopeEditModelViewToUpdateScopeInputMapper : MapperBase<ScopeEditModelView, UpdateScopeInput>
{
    /// <summary>
    /// Ignoring Resources leaves it to AfterMap. Both overloads need the same ignore so that either
    /// entry point gives the same result.
    /// </summary>
    [MapperIgnoreTarget(nameof(UpdateScopeInput.Resources))]
    public override partial UpdateScopeInput Map(ScopeEditModelView source);

    [MapperIgnoreTarget(nameof(UpdateScopeInput.Resources))]
    public override partial void Map(ScopeEditModelView source, UpdateScopeInput destination);

    public override void AfterMap(ScopeEditModelView source, UpdateScopeInput destination)
    {
        destination.Resources = HashSetStringConverter.Instance.Convert(source.Resources);
    }
}
