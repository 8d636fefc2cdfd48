using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvmeNia.Data;
using Microsoft.Win32;
using NUnit.Framework;
using SetupConfiguration;

namespace EvmeNia.Tests
{
    public class InstallerTests
    {
        [Test]
        public void InstallRecordsTheFolderAndHandsTheBusinessDetailsToTheFirstStart()
        {
            CustomInstaller installer = new CustomInstaller();
            installer.CustomInstaller_Committed(installer, null);
            Assert.That(Registry.CurrentUser.OpenSubKey(@"Software\EvmeNia\EvmeNia").GetValue("InstallFolder"), Is.EqualTo(TestProgram.BuildFolder + Path.DirectorySeparatorChar));
            Assert.That(Registry.CurrentUser.OpenSubKey(@"Software\EvmeNia\Version").GetValue("version"), Is.EqualTo("1.8"));

            using (SettingsConfiguration settings = new SettingsConfiguration(installer.Context, "Ace Cars", ""))
            {
                ((TextBox)settings.Controls.Find("txtPostCode", false)[0]).Text = "GY1 1AA";
                StartTests.Call(settings, "btnOk_Click", null, null);
                Assert.That(settings.DialogResult, Is.EqualTo(DialogResult.OK));
            }
            Assert.That(Registry.LocalMachine.OpenSubKey(@"Software\EvmeNia\Settings").GetValue("Business Name"), Is.EqualTo("Ace Cars"));

            new LicenseAuthentication(TestProgram.ProgramFolder);
            Assert.That(StartTests.Setting("Business Name"), Is.EqualTo("Ace Cars"));
            Assert.That(StartTests.Setting("Business Address Post Code"), Is.EqualTo("GY1 1AA"));
            Assert.That(Registry.LocalMachine.OpenSubKey(@"Software\EvmeNia"), Is.Null);
        }
    }
}
