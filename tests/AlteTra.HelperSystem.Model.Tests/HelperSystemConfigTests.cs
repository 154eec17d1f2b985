/*
 * Writes per-user folder values and machine-wide online settings into the registry, then checks
 * that HelperSystemConfig reports online mode and reads the user folder and sign-in value. It also
 * checks that the client settings path is built from the application data path. The keys are
 * deleted in finally, so a failed assertion does not leave the online switch set for later tests.
 */
using Microsoft.Win32;
using Xunit;

namespace AlteTra.HelperSystem.Model.Tests
{
    public class HelperSystemConfigTests
    {
        [Fact]
        public void OnlineClientReadsItsFoldersAndSignInSettingsFromTheRegistry()
        {
            // The 64-bit view is opened explicitly so the machine key is written where a 64-bit
            // reader looks, whatever the bitness of the test process.
            RegistryKey machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            using (RegistryKey cbase = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Sage\CBase"))
            using (RegistryKey online = machine.CreateSubKey(@"Software\Sage\Sage100Online"))
            {
                cbase.SetValue("applicationDataPath", "/srv/online");
                cbase.SetValue("userDataPath", "/srv/online/user");
                cbase.SetValue("userDataSharePath", "/srv/online/public");
                cbase.SetValue("userExchangePath", "/srv/online/exchange");
                online.SetValue("DSOnlineSageIDKey", "client-secret");
                online.SetValue("environment", "prod");
            }
            try
            {
                Assert.True(HelperSystemConfig.IsDsOnline);
                Assert.Equal("/srv/online/user", HelperSystemConfig.UserFolder);
                Assert.Equal("client-secret", HelperSystemConfig.SSOClientSecret);
                Assert.False(HelperSystemConfig.IsTestEnvironment);
                // The expected path joins a forward-slash base with backslash segments, showing
                // that the stored base is used as is and only the fixed suffix is appended.
                Assert.Equal(@"/srv/online\Sage\DeclarationsSociales\ClientSettings\ClientSettings.config", HelperSystemConfig.ClientSettingsConfigFileName);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Sage\CBase");
                machine.DeleteSubKeyTree(@"Software\Sage\Sage100Online");
            }
        }
    }
}
