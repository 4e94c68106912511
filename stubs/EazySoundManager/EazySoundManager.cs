// Stand-in for Eazy Sound Manager: only its namespace, Hellmade.Sound, which src/ imports without
// calling anything. A namespace exists for other assemblies only when it holds a type, hence the
// empty internal one.
namespace Hellmade.Sound
{
    internal static class EazySoundManagerNamespace
    {
    }
}
