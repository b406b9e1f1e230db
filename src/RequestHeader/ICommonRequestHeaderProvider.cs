/*
 * Supplies header name-to-value pairs shared by outgoing requests.
 */
namespace DeepL.Models.RequestHeader;

public interface ICommonRequestHeaderProvider
{
    IReadOnlyDictionary<string, string> GetCommonRequestHeaders();
} // interface ICommonRequestHeaderProvider
