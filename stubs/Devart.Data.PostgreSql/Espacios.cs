// Stand-in for Devart dotConnect: the namespaces Devart.Data and Devart.Common, named by the callers' using lines only.
namespace Devart.Data
{
    internal static class EspacioDevartData { }
}

namespace Devart.Common
{
    internal static class EspacioDevartCommon { }
}
