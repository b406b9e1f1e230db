/*
 * Checks the common request headers: exactly six entries, the instance id under x-app-instance-id,
 * and the version cut to three parts under x-app-version.
 */
using DeepL.Models.App;
using DeepL.Models.InstanceId;
using DeepL.Models.RequestHeader;

namespace Tests;

public class RequestHeaderTests
{
    [Fact]
    public void HeadersCarryTheInstanceIdAndTheSemanticVersion()
    {
        using var host = new TestHost();
        var services = host.Start();
        var headers = services.GetRequiredService<ICommonRequestHeaderProvider>().GetCommonRequestHeaders();
        var version = services.GetRequiredService<IAppInfo>().Version;

        Assert.Equal(6, headers.Count);
        Assert.Equal(services.GetRequiredService<IInstanceIdRepository>().Id.ToString(), headers["x-app-instance-id"]);
        Assert.Equal($"{version.Major}.{version.Minor}.{version.Build}", headers["x-app-version"]);
    }
} // class RequestHeaderTests
