/*
 * Keeps the installation source in a text file whose path comes from the app paths service. The
 * constructor reads the file once into the property. Writes update the property first, then write
 * the file, creating its directory when needed.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;

namespace DeepL.Models.App;

internal class InstallationSourceManager : IInstallationSourceManager, IContainerInstance
{
    private readonly IFileSystem fileSystem;
    private readonly string installationSourceFile;

    public string InstallationSource { get; private set; } = null!;

    public InstallationSourceManager(IFileSystem fileSystem, IAppSpecificPaths appSpecificPaths)
    {
        this.fileSystem = fileSystem;
        installationSourceFile = appSpecificPaths.InstallationSourceFile;
        InstallationSource = ReadInstallationSource();
    }

    public void WriteInstallationSource(string installationSource)
    {
        try
        {
            // Set before any file I/O, so the in-memory value changes even if the write then
            // fails.
            InstallationSource = installationSource;
            var fileDir = Path.GetDirectoryName(installationSourceFile);
            if (fileDir != null)
            {
                fileSystem.CreateDirectory(fileDir);
            }

            fileSystem.WriteAllText(installationSourceFile, installationSource);
        }
        catch (Exception)
        {
            // Intentionally swallowed; installation-source marker writes are best-effort diagnostics only.
        }
    }

    private string ReadInstallationSource()
    {
        try
        {
            // A missing file or any read error yields an empty string, and surrounding whitespace
            // is trimmed.
            return fileSystem.IsFileExists(installationSourceFile) ?
                fileSystem.ReadAllText(installationSourceFile).Trim() : string.Empty;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }
}
