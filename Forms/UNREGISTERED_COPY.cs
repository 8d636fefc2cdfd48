/*
 * A fixed-size, centred dialog with one line of text; its OK button, also pressed by Enter, ends
 * ShowDialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace EvmeNia.Forms
{
    /// <summary>
    /// Tells the user that this copy of the program is not registered.
    /// </summary>
    public class UNREGISTERED_COPY : Form
    {
        private Label lblMessage;
        private Button btnOk;

        public UNREGISTERED_COPY()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 45);
            this.lblMessage.Text = "This copy of EvmeNia is not registered.";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(267, 70);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            // 
            // UNREGISTERED_COPY
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(354, 105);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UNREGISTERED_COPY";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "EvmeNia";
            this.ResumeLayout(false);
        }
    }
}
