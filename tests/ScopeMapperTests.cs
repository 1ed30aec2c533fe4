/*
 * Checks the scope mapping both ways. A DTO's resources become newline-joined form text, form
 * lines become a resource set, and extra properties are carried over in both directions.
 */
using Volo.Abp.ObjectMapping;
using Volo.Abp.OpenIddict.Pro.Web;
using Volo.Abp.OpenIddict.Pro.Web.Pages.OpenIddict.Scopes;
using Volo.Abp.OpenIddict.Scopes.Dtos;

namespace Security.Tests;

public class ScopeMapperTests
{
    private readonly ObjectMapper _mapper = new(typeof(HashSetStringConverter).Assembly);

    [Fact]
    public void Dto_fills_the_edit_form_with_one_resource_a_line()
    {
        var dto = new ScopeDto { Resources = ["api1", "api2"] };
        dto.ExtraProperties["Color"] = "red";

        var form = _mapper.Map<ScopeDto, ScopeEditModelView>(dto);

        // Resources come back in order when split on Environment.NewLine, the separator the
        // mapping joins them with.
        Assert.Equal(["api1", "api2"], form.Resources!.Split(Environment.NewLine));
        Assert.Equal("red", form.ExtraProperties["Color"]);
    }

    [Fact]
    public void Edit_form_gives_one_resource_for_each_line()
    {
        // Lines here end in CR LF, while the application tests use LF alone, so the form parsing
        // must split correctly on both.
        var form = new ScopeEditModelView { Resources = "api1\r\napi2" };
        form.ExtraProperties["Color"] = "red";

        var input = _mapper.Map<ScopeEditModelView, UpdateScopeInput>(form);

        Assert.Equal(["api1", "api2"], input.Resources);
        Assert.Equal("red", input.ExtraProperties["Color"]);
    }
}
