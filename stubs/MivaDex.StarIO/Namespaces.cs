// Stand-in for the printer port library (outside code): namespaces that callers import.
namespace MivaDex.StarIO.Extension
{
    internal static class NamespaceHolder
    {
    }
}

namespace MivaDex.StarIO.Targets.Discovery
{
    internal static class NamespaceHolder
    {
    }
}

namespace StarIO
{
    internal static class NamespaceHolder
    {
    }
}
