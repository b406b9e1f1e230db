/*
 * Builds a fixed set of app-identifying HTTP headers once, at construction, from app info, and
 * returns the same read-only dictionary to every caller.
 */
using System.Collections.ObjectModel;
using DeepL.Models.App;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;

namespace DeepL.Models.RequestHeader;

[DiComponent(typeof(ICommonRequestHeaderProvider), ServiceLifetime.Singleton)]
internal class CommonRequestHeaderProvider : ICommonRequestHeaderProvider
{
    private readonly ReadOnlyDictionary<string, string> commonRequestHeaders;

    public CommonRequestHeaderProvider(IAppInfo appInfo)
    {
        // Values are captured here, so later changes to app info aren't reflected; the OS name is
        // fixed and the device header is empty.
        commonRequestHeaders = new(new Dictionary<string, string>
        {
            { "x-app-os-name", "Windows" },
            { "x-app-os-version", appInfo.OsVersion },
            { "x-app-version", appInfo.Version.ToSemanticVersionString()! },
            { "x-app-build", appInfo.CommitHash },
            { "x-app-device", string.Empty },
            { "x-app-instance-id", appInfo.InstanceId.ToString() },
        });
    }

    public IReadOnlyDictionary<string, string> GetCommonRequestHeaders()
        => commonRequestHeaders;
} // class CommonRequestHeaderProvider
