namespace Volo.Abp.OpenIddict.Pro.Web;

/// <summary>
/// Converts between a form's text, one entry per line, and a set of entries. A filter, when
/// given, decides which entries are kept in both directions.
/// </summary>
public class HashSetStringConverter
{
    public static HashSetStringConverter Instance { get; } = new(_ => true);

    private readonly Func<string, bool> _filter;

    public HashSetStringConverter(Func<string, bool> filter)
    {
        _filter = filter;
    }

    public HashSet<string> Convert(string? source)
    {
        return (source ?? string.Empty)
            .Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(_filter)
            .ToHashSet();
    }

    public string Convert(HashSet<string>? source)
    {
        return string.Join(Environment.NewLine, (source ?? []).Where(_filter));
    }
}
