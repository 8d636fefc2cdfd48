/*
 * Installer that Windows setup tooling picks up through RunInstaller(true). Install first shows a
 * SettingsConfiguration dialog: OK lets the base install proceed, Cancel throws to abort, and any
 * other result returns without installing. Once the install commits, the Committed handler records
 * the install folder and a version string under the current user's registry hive and may start a
 * program.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;

namespace SetupConfiguration
{
	[RunInstaller(true)]
	public class CustomInstaller : Installer {

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Null with the parameterless constructor, so the committed handler falls back to the
		/// assembly's folder.
		/// </summary>
		private string installDir;
		private bool launchApp;
		private string app;
		private string lang;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		public CustomInstaller()
		{
			InitializeComponent();

			// Subscribing here defers the registry writes until the whole install commits.
			this.Committed += new InstallEventHandler(CustomInstaller_Committed);
		}

		public CustomInstaller(string installDir, bool launchApp, string app, string lang)
		{
			this.installDir = installDir;
			this.launchApp = launchApp;
			this.app = app;
			this.lang = lang;

			InitializeComponent();

			this.Committed += new InstallEventHandler(CustomInstaller_Committed);
		}

		public void CustomInstaller_Committed(object sender, InstallEventArgs e)
		{
			// Example: an assembly at C:\App\Setup.dll gives "C:\App\" with a trailing separator;
			// a passed-in installDir is used as given.
			string installDir = this.installDir ?? System.IO.Path.GetDirectoryName(GetType().Assembly.Location) + System.IO.Path.DirectorySeparatorChar;

			//CurrentUserの値
			Microsoft.Win32.RegistryKey currentUserEvmeNiaEvmeNia = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\EvmeNia\\EvmeNia");
			currentUserEvmeNiaEvmeNia.SetValue("InstallFolder", installDir);
			string currentUserEvmeNiaVersionName = "version";
			Microsoft.Win32.RegistryKey currentUserEvmeNiaVersion = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\EvmeNia\\Version");
			currentUserEvmeNiaVersion.SetValue(currentUserEvmeNiaVersionName, "1.8");

			// Only true via the four-argument constructor; otherwise nothing is started.
			if (launchApp == true)
			{
				string fullPath = app;
				System.Diagnostics.Process proc = new System.Diagnostics.Process();
				proc.StartInfo.FileName = fullPath;
				proc.Start();

				proc.Dispose();
				proc = null;
			}
		}

		public override void Install(IDictionary stateSaver)
		{
			SettingsConfiguration sc = new SettingsConfiguration(this.Context, "", "");
			System.Windows.Forms.DialogResult result = sc.ShowDialog();
			sc.Dispose();
			sc = null;

			if (result == System.Windows.Forms.DialogResult.OK)
			{
				base.Install(stateSaver);
			}
			else if (result == System.Windows.Forms.DialogResult.Cancel)
			{
				// Throwing from Install makes the installation roll back.
				throw new InstallException("EvmeNia installation is aborting.");
			}
		}

		#endregion

	}

}
