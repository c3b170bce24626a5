// Replacement for the UnityScript runtime helpers and empty stand-ins for the namespaces that
// converted scripts name in their using lines (ex2D, Boo, Boo.Lang, Boo.Lang.Runtime).
namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(System.Array array) => array.Length;
    }
}

namespace ex2D { }
namespace Boo { }
namespace Boo.Lang { }
namespace Boo.Lang.Runtime { }
