/*
 * Shows the product name from Application.ProductName and the version string read from the current
 * user's registry when the dialog is built.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// The About box of the main menu: the program's name and the version the installer stored.
    /// </summary>
    public class AboutForm : Form
    {
        private Label lblProductName;
        private Label lblVersion;
        private Button btnOk;

        public AboutForm()
        {
            InitializeComponent();
            lblProductName.Text = Application.ProductName;
            // CreateSubKey opens the key or creates it empty, so a missing version value leaves
            // only the Version prefix on the label.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\EvmeNia\\Version");
            lblVersion.Text = "Version  " + (string)rk.GetValue("version");
        }

        private void InitializeComponent()
        {
            this.lblProductName = new Label();
            this.lblVersion = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblProductName.Location = new System.Drawing.Point(12, 15);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(260, 25);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(260, 20);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(197, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(284, 115);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About EvmeNia";
            this.ResumeLayout(false);
        }
    }
}
