/*
 * Maps a ScopeDto onto the scope edit view model. The generated Map overloads skip Resources, and
 * AfterMap sets it by passing the DTO's Resources through the shared HashSetStringConverter
 * instance.
 */
using Riok.Mapperly.Abstractions;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Mapperly;
using Volo.Abp.ObjectMapping;
using Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Scopes;
using Volo.Abp.OpenIddict.Scopes;
using Volo.Abp.OpenIddict.Scopes.Dtos;

namespace Volo.Abp.OpenIddict.Pro.Web;

[Mapper(RequiredMappingStrategy = RequiredMappingStrategy.Target)]
[MapExtraProperties]
public partial class ScopeDtoToScopeEditModelViewMapper : MapperBase<ScopeDto, ScopeEditModelView>
{
    [MapperIgnoreTarget(nameof(ScopeEditModelView.Resources))]
    public override partial ScopeEditModelView Map(ScopeDto source);

    [MapperIgnoreTarget(nameof(ScopeEditModelView.Resources))]
    public override partial void Map(ScopeDto source, ScopeEditModelView destination);

    /// <summary>
    /// Resources must be assigned here because both Map overloads ignore it and no other step sets
    /// it.
    /// </summary>
    public override void AfterMap(ScopeDto source, ScopeEditModelView destination)
    {
        destination.Resources = HashSetStringConverter.Instance.Convert(source.Resources);
    }

}
