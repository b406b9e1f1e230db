/*
 * Checks that the source is empty when no file exists and that a value written with a trailing
 * newline reads back trimmed.
 */
using DeepL.Models.App;

namespace Tests;

public class InstallationSourceTests
{
    [Fact]
    public void NoFileGivesEmptyAndTheWrittenSourceIsReadBackTrimmedOnTheNextStart()
    {
        using var host = new TestHost();
        var manager = host.Start().GetRequiredService<IInstallationSourceManager>();
        Assert.Equal(string.Empty, manager.InstallationSource);

        manager.WriteInstallationSource("web\n");

        // A fresh container over the same folder reads the file back.
        Assert.Equal("web", host.Start().GetRequiredService<IInstallationSourceManager>().InstallationSource);
    }
} // class InstallationSourceTests
