/*
 * Provides the site fixture shared by every test in the coala.ini collection, and checks the
 * configuration and licence-key reading that depend on it. SiteFixture writes coala.ini once for
 * the whole collection, with a fresh site folder and HTTP port 8123, and removes both when the
 * collection ends. LicenceTests deletes cle.ini in its constructor, which xUnit runs before each
 * test, so every test starts without a key file.
 */
using System;
using System.IO;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.DataAccessObject.Impl;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    /// <summary>
    /// coala.ini in the test folder names a fresh site folder, as the program's coala.ini does.
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        public SiteFixture()
        {
            Site = Path.Combine(Path.GetTempPath(), "coala-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Site, "local", "bin"));
            // Writing coala.ini here replaces any file already at that path, and Dispose deletes
            // it again.
            File.WriteAllText(CoalaIniHelper.CheminCoalaIni(), "[CONFIGURATION]\r\nSITE=" + Site + "\r\nPORT_HTTP=8123\r\n");
        }

        public string Site { get; private set; }

        /// <summary>
        /// CleIni is derived from Site on each read and names the cle.ini file in local/bin, the
        /// folder the constructor created.
        /// </summary>
        public string CleIni
        {
            get { return Path.Combine(Site, "local", "bin", "cle.ini"); }
        }

        public void Dispose()
        {
            File.Delete(CoalaIniHelper.CheminCoalaIni());
            Directory.Delete(Site, true);
        }
    }

    /// <summary>
    /// The tests that read coala.ini share it, one after the other.
    /// </summary>
    [CollectionDefinition("coala.ini")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    [Collection("coala.ini")]
    public class LicenceTests
    {
        private readonly SiteFixture site;

        public LicenceTests(SiteFixture site)
        {
            this.site = site;
            File.Delete(site.CleIni);
        }

        [Fact]
        public void SettingsComeFromCoalaIni()
        {
            Assert.Equal(site.Site, ConfigurerCoala.configurerCoalaClass._RepertoireSite());
            // The root URL is built from the PORT_HTTP value the fixture wrote, on the loopback
            // address.
            Assert.Equal("http://127.0.0.1:8123", ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl());
        }

        [Fact]
        public void WithoutCleIniTheKeyIsRefused()
        {
            Assert.ThrowsAny<Exception>(() => new KeyManagementDao().Read());
        }

        [Fact]
        public void ACleIniWhoseChecksumDoesNotMatchIsRefused()
        {
            // Writing a Code of 64 Z characters means the file is present, so the test is told
            // apart from the missing-file case above; Read must still throw.
            File.WriteAllText(site.CleIni, "[Coala]\r\nCode=" + new string('Z', 64) + "\r\n");

            Assert.ThrowsAny<Exception>(() => new KeyManagementDao().Read());
        }
    }
}
