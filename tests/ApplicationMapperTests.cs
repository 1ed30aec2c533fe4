/*
 * Checks the application mappings in the HashSetStringConverter assembly. Form text with one entry
 * per line becomes string sets, and sets go back to newline-joined text. Built-in grant types are
 * dropped only when mapping from a form to an input. Extra properties are carried over, and token
 * lifetimes travel both ways between the modal and the DTO.
 */
using Volo.Abp.ObjectMapping;
using Volo.Abp.OpenIddict.Applications.Dtos;
using Volo.Abp.OpenIddict.Pro.Web;
using Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Applications;

namespace Security.Tests;

public class ApplicationMapperTests
{
    /// <summary>
    /// Six built-in grants plus gt:custom, one per line; every form-to-input test expects only
    /// gt:custom to survive.
    /// </summary>
    private const string AllGrants = "gt:refresh_token\ngt:authorization_code\ngt:implicit\ngt:password\n"
                                     + "gt:client_credentials\ngt:urn:ietf:params:oauth:grant-type:device_code\ngt:custom";

    /// <summary>
    /// The stub mapper looks for mapper classes only in this assembly, so each pair under test
    /// needs a mapper there in one direction or the other, or Map throws InvalidOperationException.
    /// </summary>
    private readonly ObjectMapper _mapper = new(typeof(HashSetStringConverter).Assembly);

    [Fact]
    public void Create_form_leaves_built_in_grants_out_and_keeps_the_rest()
    {
        var form = new ApplicationCreateModalView
        {
            ExtensionGrantTypes = AllGrants,
            RedirectUris = "https://a/cb\nhttps://b/cb",
            PostLogoutRedirectUris = "https://a/out"
        };
        // An extension property that must reach the input unchanged, checked below.
        form.ExtraProperties["Color"] = "red";

        var input = _mapper.Map<ApplicationCreateModalView, CreateApplicationInput>(form);

        Assert.Equal(["gt:custom"], input.ExtensionGrantTypes);
        Assert.Equal(["https://a/cb", "https://b/cb"], input.RedirectUris);
        Assert.Equal(["https://a/out"], input.PostLogoutRedirectUris);
        Assert.Equal("red", input.ExtraProperties["Color"]);
    }

    [Fact]
    public void Dto_fills_the_edit_form_with_every_entry_one_per_line()
    {
        var dto = new ApplicationDto
        {
            ExtensionGrantTypes = ["gt:password", "gt:custom"],
            RedirectUris = ["https://a/cb", "https://b/cb"],
            PostLogoutRedirectUris = ["https://a/out"]
        };

        var form = _mapper.Map<ApplicationDto, ApplicationEditModalView>(dto);

        // No grant filtering happens in this direction, so gt:password stays; entries are joined
        // with Environment.NewLine, and splitting on it gives them back in order.
        Assert.Equal(["gt:password", "gt:custom"], form.ExtensionGrantTypes!.Split(Environment.NewLine));
        Assert.Equal(["https://a/cb", "https://b/cb"], form.RedirectUris!.Split(Environment.NewLine));
        Assert.Equal("https://a/out", form.PostLogoutRedirectUris);
    }

    [Fact]
    public void Edit_form_leaves_built_in_grants_out_also_onto_an_existing_input()
    {
        var form = new ApplicationEditModalView
        {
            ExtensionGrantTypes = AllGrants,
            RedirectUris = "https://a/cb\nhttps://b/cb",
            PostLogoutRedirectUris = "https://a/out"
        };
        // The old redirect URI shows that mapping onto an existing input replaces each set rather
        // than adding to it.
        var existing = new UpdateApplicationInput { RedirectUris = ["https://old/cb"] };

        var created = _mapper.Map<ApplicationEditModalView, UpdateApplicationInput>(form);
        // This overload writes into the given object and returns that same instance, which
        // Assert.Same checks below.
        var updated = _mapper.Map(form, existing);

        foreach (var input in new[] { created, updated })
        {
            Assert.Equal(["gt:custom"], input.ExtensionGrantTypes);
            Assert.Equal(["https://a/cb", "https://b/cb"], input.RedirectUris);
            Assert.Equal(["https://a/out"], input.PostLogoutRedirectUris);
        }
        Assert.Same(existing, updated);
    }

    [Fact]
    public void Token_lifetimes_reach_the_dto_and_fill_the_modal_back()
    {
        var modal = new ApplicationTokenLifetimeModalView
        {
            AccessTokenLifetime = TimeSpan.FromMinutes(5),
            UserCodeLifetime = TimeSpan.FromMinutes(10)
        };

        var dto = _mapper.Map<ApplicationTokenLifetimeModalView, ApplicationTokenLifetimeDto>(modal);
        // The stub falls back to ReverseMap when no forward mapper exists, so one two-way mapper
        // can serve both of these calls.
        var back = _mapper.Map<ApplicationTokenLifetimeDto, ApplicationTokenLifetimeModalView>(dto);

        Assert.Equal(TimeSpan.FromMinutes(5), dto.AccessTokenLifetime);
        Assert.Equal(TimeSpan.FromMinutes(10), dto.UserCodeLifetime);
        // A lifetime left unset on the modal stays null in the DTO.
        Assert.Null(dto.RefreshTokenLifetime);
        Assert.Equal(TimeSpan.FromMinutes(5), back.AccessTokenLifetime);
        Assert.Equal(TimeSpan.FromMinutes(10), back.UserCodeLifetime);
    }

    [Fact]
    public void Form_text_drops_blank_lines_and_spaces_and_folds_repeats()
    {
        var input = _mapper.Map<ApplicationCreateModalView, CreateApplicationInput>(new ApplicationCreateModalView
        {
            RedirectUris = "\n  https://a/cb \n\n \nhttps://b/cb\nhttps://a/cb\n"
        });

        Assert.Equal(["https://a/cb", "https://b/cb"], input.RedirectUris);
        // Fields left null on the form give empty sets, not null.
        Assert.Empty(input.PostLogoutRedirectUris);
        Assert.Empty(input.ExtensionGrantTypes);
        // An empty DTO set becomes an empty string in the form, not null.
        Assert.Equal("", _mapper.Map<ApplicationDto, ApplicationEditModalView>(new ApplicationDto()).RedirectUris);
    }
}
