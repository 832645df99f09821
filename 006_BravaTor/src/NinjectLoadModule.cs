/*
 * Binds each shared interface to its concrete class. The platform-dependent fetcher, key generator
 * and URL resolver are left for LicenseManagerFactory to bind.
 */
using Ninject.Modules;
using BravaTor.Interfaces;

namespace BravaTor
{
 public class NinjectLoadModule : NinjectModule
 {
  public override void Load()
  {
   // Bind: Class to Interface
   Bind<IActivationCode>().To<ActivationCode>();
   Bind<ICheckSum>().To<CheckSum>();
   Bind<ICipherResolver>().To<CipherResolver>();
   Bind<IEncryption>().To<Encryption>();
   Bind<ILicenseMerger>().To<LicenseMerger>();
   Bind<IProductKey>().To<ProductKey>();
   Bind<IProductKeyFormatter>().To<ProductKeyFormatter>();
   Bind<ISerialNumber>().To<SerialNumber>();
   Bind<ILicenseManager>().To<LicenseManager>();
   Bind<IOnlineActivation>().To<OnlineActivation>();
  }
 }
}
