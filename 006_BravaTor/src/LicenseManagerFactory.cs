/*
 * Creates license objects through a Ninject kernel made for each call. The kernel loads
 * NinjectLoadModule, and the caller then binds the platform-specific parts as generic type
 * arguments. The kernel is disposed as soon as the object is resolved, so every call builds new
 * instances.
 */
using Ninject;
using BravaTor.Interfaces;

namespace BravaTor
{
 public static class LicenseManagerFactory
 {
  /// <summary>
  /// An empty licenseFolderPath leaves the fetcher with no extra constructor argument.
  /// </summary>
  public static ILicenseManager GetLicenseManager<TLicenseFetcherType, TSerialNumberUniqueKeyGeneratorType>(string licenseFolderPath = "")
   where TLicenseFetcherType : ILicenseFetcher
   where TSerialNumberUniqueKeyGeneratorType : ISerialNumberUniqueKeyGenerator
  {
   ILicenseManager licenseManager;
   using (IKernel kernel = new StandardKernel())
   {
    BindPlatformDependenciesToKernel<TLicenseFetcherType, TSerialNumberUniqueKeyGeneratorType>(kernel, licenseFolderPath);
    licenseManager = kernel.Get<ILicenseManager>();
   }
   return licenseManager;
  }

  public static void BindPlatformDependenciesToKernel<TLicenseFetcherType, TSerialNumberUniqueKeyGeneratorType>(IKernel kernel, string licenseFolderPath = "")
   where TLicenseFetcherType : ILicenseFetcher
   where TSerialNumberUniqueKeyGeneratorType : ISerialNumberUniqueKeyGenerator
  {
   kernel.Load(new NinjectLoadModule());

   // Bind: Platform dependent ILicenseFetcher and properties
   if (licenseFolderPath.Length == 0)
   {
    kernel.Bind<ILicenseFetcher>().To<TLicenseFetcherType>();
   }
   else
   {
    // Ninject matches this value by parameter name, so TLicenseFetcherType must have a constructor
    // parameter named licenseFolderPath.
    kernel.Bind<ILicenseFetcher>().To<TLicenseFetcherType>().WithConstructorArgument("licenseFolderPath", licenseFolderPath);
   }
   
   // Bind: Platform dependent ISerialNumberUniqueKeyGenerator
   kernel.Bind<ISerialNumberUniqueKeyGenerator>().To<TSerialNumberUniqueKeyGeneratorType>();
  }

  /* OPTIONAL INSTANCES */
  public static IActivationCode GetActivationCodeInstance()
  {
   IActivationCode activationCode;
   using (IKernel kernel = new StandardKernel(new NinjectLoadModule()))
   {
    activationCode = kernel.Get<IActivationCode>();
   }
   return activationCode;
  }

  public static IProductKey GetProductKeyInstance()
  {
   IProductKey activationCode;
   using (IKernel kernel = new StandardKernel(new NinjectLoadModule()))
   {
    activationCode = kernel.Get<IProductKey>();
   }
   return activationCode;
  }

  public static ISerialNumber GetSerialNumberInstance<TSerialNumberUniqueKeyGeneratorType>()
   where TSerialNumberUniqueKeyGeneratorType : ISerialNumberUniqueKeyGenerator
  {
   ISerialNumber activationCode;
   using (IKernel kernel = new StandardKernel(new NinjectLoadModule()))
   {
    // NinjectLoadModule has no binding for ISerialNumberUniqueKeyGenerator, so the caller's type
    // is bound here before ISerialNumber is resolved.
    kernel.Bind<ISerialNumberUniqueKeyGenerator>().To<TSerialNumberUniqueKeyGeneratorType>();
    activationCode = kernel.Get<ISerialNumber>();
   }
   return activationCode;
  }

  public static IOnlineActivation GetOnlineActivationInstance<TOnlineActivationUrlResolver>()
   where TOnlineActivationUrlResolver : IOnlineActivationUrlResolver
  {
   IOnlineActivation onlineActivation;
   using (IKernel kernel = new StandardKernel(new NinjectLoadModule()))
   {
    // NinjectLoadModule has no binding for IOnlineActivationUrlResolver, so the caller's resolver
    // type is bound here before IOnlineActivation is resolved.
    kernel.Bind<IOnlineActivationUrlResolver>().To<TOnlineActivationUrlResolver>();
    onlineActivation = kernel.Get<IOnlineActivation>();
   }
   return onlineActivation;
  }
 }
}
