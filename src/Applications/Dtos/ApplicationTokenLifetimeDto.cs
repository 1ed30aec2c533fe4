/*
 * Carries each token lifetime as a nullable value, where null means unset; the tests map it to and
 * from the lifetime modal view without turning nulls into zero.
 */
namespace Volo.Abp.OpenIddict.Applications.Dtos;

public class ApplicationTokenLifetimeDto
{
    public TimeSpan? AccessTokenLifetime { get; set; }

    public TimeSpan? AuthorizationCodeLifetime { get; set; }

    public TimeSpan? DeviceCodeLifetime { get; set; }

    public TimeSpan? IdentityTokenLifetime { get; set; }

    public TimeSpan? IssuedTokenLifetime { get; set; }

    public TimeSpan? RefreshTokenLifetime { get; set; }

    public TimeSpan? RequestTokenLifetime { get; set; }

    public TimeSpan? UserCodeLifetime { get; set; }
}
