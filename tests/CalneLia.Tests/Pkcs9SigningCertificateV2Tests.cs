/*
 * Creates a short-lived self-signed RSA certificate and wraps it in the signing certificate v2
 * attribute. It checks the attribute's OID, its first encoded byte, and that the SHA-256 hash of
 * the certificate appears somewhere in its raw data as one contiguous run of bytes. The test runs
 * only on Windows, through an attribute that sets Skip on other platforms.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using CalneLia.Security.Cryptography.Pkcs;
using Xunit;

namespace CalneLia.Tests
{
    /// <summary>Runs where Windows crypt32 is present; skipped elsewhere (Mono on Linux has no crypt32).</summary>
    public sealed class WindowsFactAttribute : FactAttribute
    {
        public WindowsFactAttribute()
        {
            // Setting Skip in the constructor makes the runner skip every test carrying this
            // attribute when the platform is not Win32NT.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                Skip = "needs Windows crypt32";
        }
    }

    public class Pkcs9SigningCertificateV2Tests
    {
        [WindowsFact]
        public void SigningCertificateV2AttributeCarriesTheCertificateSha256()
        {
            using (var key = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=CalneLia test", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                // Validity runs from one day before now to one day after, so the certificate is
                // current whenever the test runs.
                var cert = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));

                var attribute = new Pkcs9SigningCertificateV2(cert);

                Assert.Equal("1.2.840.113549.1.9.16.2.47", attribute.Oid.Value);
                Assert.Equal(0x30, attribute.RawData[0]);
                byte[] hash;
                using (var sha = SHA256.Create()) hash = sha.ComputeHash(cert.RawData);
                // Slides a window of the hash length over the raw data: with n bytes and a 32-byte
                // hash there are n - 31 start positions, and any exact match passes.
                Assert.Contains(Enumerable.Range(0, attribute.RawData.Length - hash.Length + 1),
                    i => attribute.RawData.Skip(i).Take(hash.Length).SequenceEqual(hash));
            }
        }
    }
}
