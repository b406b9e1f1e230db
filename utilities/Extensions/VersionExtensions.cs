namespace DeepL.Utilities.Extensions;

public static class VersionExtensions
{
    /// <summary>
    /// "Major.Minor.Build"; null for a null version.
    /// </summary>
    public static string? ToSemanticVersionString(this Version? version) =>
        version == null ? null : $"{version.Major}.{version.Minor}.{version.Build}";
} // class VersionExtensions
