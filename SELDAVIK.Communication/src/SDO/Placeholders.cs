// The code base imports both spellings SELDAVIK.Communication.SDOOverX and
// SELDAVIK.Communication.SDOoverX; a namespace exists only when it holds a type, so each holds
// one internal placeholder. The connection classes themselves live in SELDAVIK.MP85AToolkit.
namespace SELDAVIK.Communication.SDOOverX
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace SELDAVIK.Communication.SDOoverX
{
    internal static class NamespacePlaceholder
    {
    }
}
