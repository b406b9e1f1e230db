using System.Diagnostics.CodeAnalysis;

[assembly: ExcludeFromCodeCoverage]

namespace DeepL.Models;

internal class AssemblyInfo
{
}
