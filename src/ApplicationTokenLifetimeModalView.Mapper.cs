/*
 * Copies token lifetime settings between the modal's view model and the DTO in both directions,
 * and Mapperly generates all four method bodies from matching property names.
 */
using Riok.Mapperly.Abstractions;
using Volo.Abp.Mapperly;
using Volo.Abp.OpenIddict.Applications.Dtos;
using Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Applications;

namespace Volo.Abp.OpenIddict.Pro.Web
{
    [Mapper(RequiredMappingStrategy = RequiredMappingStrategy.Target)]
    public partial class ApplicationTokenLifetimeModalViewToApplicationTokenLifetimeDtoMapper : TwoWayMapperBase<ApplicationTokenLifetimeModalView, ApplicationTokenLifetimeDto>
    {
        public override partial ApplicationTokenLifetimeDto Map(ApplicationTokenLifetimeModalView source);
        public override partial void Map(ApplicationTokenLifetimeModalView source, ApplicationTokenLifetimeDto destination);
        
        /// <summary>
        /// The ReverseMap overloads build a view model from a DTO, either as a new instance or by
        /// writing into an existing one, and the target-only strategy then checks the view model's
        /// properties.
        /// </summary>
        public override partial ApplicationTokenLifetimeModalView ReverseMap(ApplicationTokenLifetimeDto source);
        public override partial void ReverseMap(ApplicationTokenLifetimeDto source, ApplicationTokenLifetimeModalView destination);
    }
}
