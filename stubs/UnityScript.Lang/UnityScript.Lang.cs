// Stand-in for the UnityScript runtime's namespace UnityScript.Lang: the scripts only name it in a
// using directive and call nothing in it. A namespace reaches another assembly only through a type,
// so it holds one empty internal class.
namespace UnityScript.Lang
{
    internal static class Namespace
    {
    }
}
