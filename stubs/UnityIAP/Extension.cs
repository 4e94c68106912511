// Stand-in for Unity IAP's extension access (UnityEngine.Purchasing.Extension): the provider of
// store-specific extensions, such as IAppleExtensions.
namespace UnityEngine.Purchasing.Extension
{
    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }
}
