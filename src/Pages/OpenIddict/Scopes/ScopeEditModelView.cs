/*
 * Holds a scope's resources as text, one resource per line.
 */
using Volo.Abp.ObjectExtending;

namespace Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Scopes;

public class ScopeEditModelView : ExtensibleObject
{
    public string? Resources { get; set; }
}
