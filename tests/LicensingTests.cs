using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BravaTor;
using BravaTor.DTO;
using BravaTor.Extensions;
using BravaTor.Interfaces;
using Xunit;

namespace Tests
{
    // The licence server stand-in of stubs/Servers, on a free port of 127.0.0.1.
    public class LicenceServerFixture
    {
        /// <summary>
        /// Static, so the URL resolver, which the factory builds with no reference to this fixture,
        /// can read it. It is set before any test of the class runs.
        /// </summary>
        public static string Url;

        public LicenceServerFixture()
        {
            // Port 0 makes the OS choose a free loopback port. The probe is stopped at once so the
            // server thread can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Background thread, so the running server does not keep the test process alive after
            // the tests end.
            new Thread(() => Stubs.Servers.Licence.Run(port)) { IsBackground = true }.Start();
            Url = "http://127.0.0.1:" + port + "/";
            // Waits at most 50 × 100 ms = 5 s for the port to accept connections. After that the
            // tests go ahead anyway.
            for (int i = 0; i < 50 && !Listening(port); i++) Thread.Sleep(100);
        }

        static bool Listening(int port)
        {
            // A connection that opens means the server listens. A SocketException means it does
            // not yet.
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }
    }

    // The caller's URL resolver that the factory takes as a type parameter.
    public class LicenceServerUrlResolver : IOnlineActivationUrlResolver
    {
        public string Resolve() => LicenceServerFixture.Url;
    }

    public class LicensingTests : IClassFixture<LicenceServerFixture>
    {
        /// <summary>
        /// Keys are written as groups of four hex digits separated by single spaces.
        /// </summary>
        const string ActivationKey = "0123 4567 89AB CDEF 0123 4567 89AB CDEF";
        const string SerialNumber = "0A1B 2C3D 4E5F 6071 8293 A4B5 C6D7 E8F9";
        const string ProductKey = "0102 0304 0506 0708";

        [Fact]
        public void ListingLicencesWithNoAnswerFromTheServerGivesNone()
        {
            // tests/App.config points the licensing server URL at a closed port of 127.0.0.1.
            var manager = LicenseManagerFactory.GetLicenseManager<OnlineLicenseFetcher, HddSerialNumberUniqueKeyGenerator>();
            Assert.Empty(manager.GetAllLicenses());
            Assert.Empty(manager.GetValidLicenses());
            Assert.Empty(manager.GetProductLicenses());
            Assert.Null(manager.HasLicense(Product.JalmeriaStudio));
            Assert.False(manager.HasQvrLicense());
            // With no answer, the account licences come back as null, not as an empty list.
            Assert.Null(new OnlineLicenseFetcher().GetAccountLicenses(7));
        }

        [Fact]
        public void ValidateRefusesKeysWithoutCipherTablesAndReportsMissingData()
        {
            var manager = LicenseManagerFactory.GetLicenseManager<OnlineLicenseFetcher, HddSerialNumberUniqueKeyGenerator>();
            // With all three keys filled in, decryption is reached and throws. A blank activation
            // key gives MissingData instead, so the blank check comes before any decryption.
            Assert.Throws<InvalidDataException>(() => manager.Validate(new ValidateContext { ActivationKey = ActivationKey, SerialNumber = SerialNumber, ProductKey = ProductKey }));
            Assert.Equal(ValidateStatus.MissingData, manager.Validate(new ValidateContext { ActivationKey = " ", SerialNumber = SerialNumber }).Status);
        }

        [Fact]
        public void KeysAreNeitherDecryptedNorGeneratedWithoutCipherTables()
        {
            IProductKey productKey = LicenseManagerFactory.GetProductKeyInstance();
            ISerialNumber serialNumber = LicenseManagerFactory.GetSerialNumberInstance<HddSerialNumberUniqueKeyGenerator>();
            IActivationCode activationCode = LicenseManagerFactory.GetActivationCodeInstance();

            Assert.Throws<InvalidDataException>(() => productKey.DecryptProductKey(ProductKey));
            Assert.Throws<InvalidDataException>(() => serialNumber.DecryptSerialNumber(new BravaTor.DTO.SerialNumber { SerialNumberKey = SerialNumber }));
            Assert.Throws<InvalidDataException>(() => activationCode.DecryptActivationCode(new BravaTor.DTO.ActivationCode { ActivationCodeKey = ActivationKey }));
            Assert.Throws<InvalidDataException>(() => productKey.GenerateProductKey(new BravaTor.DTO.ProductKey { PartnerCode = 1, Unique = 2 }));
            Assert.Throws<InvalidDataException>(() => serialNumber.GenerateSerialNumber(ProductKey));
            Assert.Throws<InvalidDataException>(() => activationCode.GenerateActivationCode(new BravaTor.DTO.ActivationCode { SerialNumber = new BravaTor.DTO.SerialNumber { SerialNumberKey = SerialNumber } }));
        }

        [Fact]
        public void OnlineActivationIsRefusedByTheLicenceServer()
        {
            IOnlineActivation online = LicenseManagerFactory.GetOnlineActivationInstance<LicenceServerUrlResolver>();
            var context = new OnlineActivationContext { ProductKey = ProductKey, SerialNumber = SerialNumber, IpAddress = "127.0.0.1" };

            OnlineActivationResult activated = online.Activate(context);
            Assert.Equal(ActivationStatus.NotValid, activated.Status);
            Assert.Null(activated.ActivationKey);
            // The V2 calls return a list, here holding a single result.
            Assert.Equal(ActivationStatus.NotValid, Assert.Single(online.ActivateV2(context)).Status);
            Assert.Equal(ActivationStatus.NotValid, online.Deactivate(context).Status);
            Assert.Equal(ActivationStatus.NotValid, Assert.Single(online.DeactivateV2(context)).Status);
            // The server's refusal text reaches the caller as the message.
            Assert.Equal("refused", online.GetActivationStatus(context).Message);
            Assert.Equal(ActivationStatus.NotValid, Assert.Single(online.GetActivationStatusV2(context)).Status);
        }

        [Fact]
        public void TrialUpgradeAndMigrationGiveNoKey()
        {
            IOnlineActivation online = LicenseManagerFactory.GetOnlineActivationInstance<LicenceServerUrlResolver>();

            OnlineCreateTrialProductKeyResult trial = online.CreateTrialProductKey(new OnlineCreateTrialProductKeyContext { Products = Product.Trial, ExpirationDays = 30 });
            Assert.Equal(ActivationStatus.NotValid, trial.Status);
            Assert.Null(trial.EncryptedProductKey);

            string newProductKey = null;
            // On Failure the ref key is left as it was, so it stays null.
            Assert.Equal(ActivationStatus.Failure, online.UpgradeWT3License(new UpgradeWizTeach3LicenseContext { WT3Key = "x", Email = "a@b.invalid" }, ref newProductKey).Status);
            Assert.Equal(ActivationStatus.Failure, online.MigrateNalpeironLicense(new MigrateNalpeironLicenseContext { Products = 4 }, ref newProductKey).Status);
            Assert.Null(newProductKey);
        }

        [Fact]
        public void OnlineCallsWithNoAnswerFail()
        {
            // tests/App.config points the licensing server URL at a closed port of 127.0.0.1.
            IOnlineActivation online = LicenseManagerFactory.GetOnlineActivationInstance<OnlineActivationUrlResolver>();
            // No listener at the configured URL gives Failure, whereas a refusal from a listening
            // server gives NotValid.
            Assert.Equal(ActivationStatus.Failure, online.Activate(new OnlineActivationContext { ProductKey = ProductKey, SerialNumber = SerialNumber }).Status);
        }

        [Fact]
        public void ChecksumIsTheSumOfTheOtherBytesModulo256()
        {
            var checkSum = new CheckSum();
            var key = new List<byte> { 0x80, 0x00, 0x90, 0x7F };
            byte sum = checkSum.GenerateChecksum(key);
            // The byte at index 1 is the checksum slot and is left out of the sum: 0x80 + 0x90 +
            // 0x7F = 0x18F, and modulo 256 that is 0x8F.
            Assert.Equal(0x8F, sum);
            // The slot still holds 0x00, which differs from 0x8F.
            Assert.False(checkSum.CheckSumIsMatch(key));
            key[1] = sum;
            Assert.True(checkSum.CheckSumIsMatch(key));
            Assert.Equal(sum, checkSum.GetCheckSum(key));
        }

        [Fact]
        public void KeysAreCleanedAndFormatted()
        {
            var formatter = new ProductKeyFormatter();
            // Dashes and spaces are dropped and letters upper-cased before conversion.
            Assert.Equal("ABCDEF01", formatter.CleanKey("ab-cd ef01"));
            Assert.Equal(new byte[] { 0xAB, 0xCD, 0xEF, 0x01 }, formatter.ConvertToBytes("ab-cd ef01"));
            // Bytes print as hex in groups of four digits, with a shorter last group.
            Assert.Equal("ABCD EF01 02", formatter.ConvertToString(new byte[] { 0xAB, 0xCD, 0xEF, 0x01, 0x02 }));
            Assert.Equal("ABCD EF01 02", formatter.AddSpacesToKey("ABCDEF0102"));
            // A key that already holds spaces is refused rather than spaced again.
            Assert.Throws<InvalidDataException>(() => formatter.AddSpacesToKey("ABCD EF01"));
            Assert.Throws<NullReferenceException>(() => formatter.CleanKey(" "));
        }

        [Fact]
        public void LaterLicenceWinsAndReplacedLicencesAreListed()
        {
            License studio = Licence(Product.JalmeriaStudio | Product.Qvr40);
            License qvr = Licence(Product.Qvr40);
            License later = Licence(Product.Qvr40);

            // List order counts: a later licence takes a product from an earlier one. A licence is
            // listed as replaced as soon as any of its products is taken, even while it still wins
            // another product.
            LicenseMergerResult result = new LicenseMerger().Merge(new List<License> { studio, qvr, later });

            Assert.Same(later, result.ProductLicenses[Product.Qvr40]);
            Assert.Same(studio, result.ProductLicenses[Product.JalmeriaStudio]);
            Assert.Equal(2, result.ValidLicenses.Count);
            Assert.Contains(studio, result.ValidLicenses);
            Assert.Contains(later, result.ValidLicenses);
            Assert.Equal(2, result.ReplacedLicenses.Count);
            Assert.Contains(studio, result.ReplacedLicenses);
            Assert.Contains(qvr, result.ReplacedLicenses);
        }

        static License Licence(Product products)
        {
            // Topics carries the same product bits, so the activation code and the licence name
            // the same products.
            return new License { Products = products, ActivationCode = new BravaTor.DTO.ActivationCode { Topics = (long)products } };
        }

        [Fact]
        public void NeverExpiresIsTheFirstDayOf2042()
        {
            var code = new BravaTor.DTO.ActivationCode();
            code.SetAsNeverExpires();
            Assert.Equal(new DateTime(2042, 1, 1), code.ExpireDate);
        }

        [Fact]
        public void EncryptionIsTheInverseOfTheDecryptArithmetic()
        {
            var plain = new byte[] { 0x10, 0xF0, 0x05 };
            var cipherKey = new byte[] { 0x01, 0x20, 0xFF };
            var cipherType = new byte[] { 3, 1, 2 };

            IList<byte> encrypted = new Encryption(new CheckSum()).Encrypt(plain, cipherKey, cipherType);
            // Each byte is key-added modulo 256 and then moved to a new place: 0x05 + 0xFF = 0x104
            // gives 0x04, and it lands in slot 0 because cipherType[0] = 3.
            Assert.Equal(new byte[] { 0x04, 0x11, 0x10 }, encrypted);

            // The arithmetic of ProductKey/SerialNumber/ActivationCode decryption.
            var decrypted = new byte[3];
            // cipherType is 1-based: output slot i holds the byte of position cipherType[i] − 1.
            for (int i = 0; i < 3; i++) decrypted[cipherType[i] - 1] = encrypted[i];
            // RollBack255 brings a negative difference back into 0–255, for example 0x10 − 0x20 =
            // −16 becomes 0xF0.
            for (int i = 0; i < 3; i++) decrypted[i] = Convert.ToByte(new CheckSum().RollBack255(decrypted[i] - cipherKey[i]));
            Assert.Equal(plain, decrypted);
        }
    }
}
