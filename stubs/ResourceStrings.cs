// Stand-in for the program's own string hiding (ResourceStrings.Decode and vl). It decodes
// nothing: each id comes back as its decimal digits, the keys that StringResources.resx holds.
internal static class ResourceStrings
{
    public static string Decode(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string vl(int id)
    {
        return Decode(id);
    }
}
