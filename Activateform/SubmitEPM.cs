/*
 * An activation dialog with a key box, an Activate button whose handler shows a
 * could-not-be-verified message, and Close as the cancel button. Encrypt turns a string into
 * Base64 Rijndael ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace EvmeNia.Activateform
{
    /// <summary>
    /// The activation dialog. restartFlag is 1 while the program restarts after an activation, so
    /// closing does not ask first. Encrypt is the counterpart of DisableActivatebutton.Decrypt and
    /// protects what is sent to the vendor's site.
    /// </summary>
    public class SubmitEPM : Form
    {
        public static int restartFlag = 0;

        private Label lblKey;
        private TextBox txtKey;
        private Button btnActivate;
        private Button btnClose;

        public SubmitEPM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key is 32 bytes from Rfc2898DeriveBytes, using a fixed passphrase, the caller's salt
        /// and 2 iterations. The salt must give at least 8 ASCII bytes, or Rfc2898DeriveBytes
        /// throws.
        /// </summary>
        public string Encrypt(string plainText, string saltValue)
        {
            // The IV must be 16 bytes, the size of Rijndael's default 128-bit block, or
            // CreateEncryptor throws.
            byte[] initVectorBytes = Encoding.ASCII.GetBytes("INIT_VECTOR_HERE");
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(@"PASSPHRASE_PLACEHOLDER", saltValueBytes, 2);
            byte[] keyBytes = password.GetBytes(256 / 8);
            RijndaelManaged symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            symmetricKey.Padding = PaddingMode.PKCS7;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, symmetricKey.CreateEncryptor(keyBytes, initVectorBytes), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                    // FlushFinalBlock writes the last padded block before ToArray reads the
                    // stream. With PKCS7, a 5-byte UTF-8 text becomes 16 bytes, which is 24 Base64
                    // characters.
                    cryptoStream.FlushFinalBlock();
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "The activation key could not be verified.", "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void InitializeComponent()
        {
            this.lblKey = new Label();
            this.txtKey = new TextBox();
            this.btnActivate = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(12, 15);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(100, 20);
            this.lblKey.Text = "Activation key";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(118, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(224, 20);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(186, 45);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(75, 23);
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(267, 45);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // SubmitEPM
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(354, 80);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubmitEPM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Activate EvmeNia";
            this.ResumeLayout(false);
        }
    }
}
