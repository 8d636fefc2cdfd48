/*
 * A modal dialog that shows a prepared mail and sends it over SMTP. The constructor copies
 * SubmittoAcc's static fields into the boxes, so those fields must be set before the form is
 * built. Send builds the message from the same statics plus the edited subject and message, and
 * closes the dialog with OK only after the send succeeds.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// Shows the mail Submit to Accountant prepares in SubmittoAcc's statics: addressed to your
    /// accountant, with the exported report attached. Send mails it; the message can be changed
    /// first.
    /// </summary>
    public class SendMail : Form
    {
        public SendMail()
        {
            InitializeComponent();
            // To and Attachment are read-only boxes, so only the subject and the message can be
            // changed.
            txtTo.Text = SubmittoAcc.email;
            txtSubject.Text = SubmittoAcc.subject;
            txtAttachment.Text = SubmittoAcc.reportFilename;
            txtMessage.Text = SubmittoAcc.textbody;
        }

        /// <summary>
        /// The body is the business name line SubmittoAcc built in HTML, then the message.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                MailMessage mailMessage = new MailMessage();
                // IsBodyHtml makes the typed message HTML too, so its plain line breaks collapse
                // when the mail is shown.
                mailMessage.Body = SubmittoAcc.body + txtMessage.Text;
                mailMessage.IsBodyHtml = true;
                // The file named in SubmittoAcc is attached, not the box text; a missing file
                // throws here and nothing is sent.
                mailMessage.Attachments.Add(new Attachment(SubmittoAcc.reportFilename));
                mailMessage.From = new MailAddress("noreply@mailer.example", SubmittoAcc.businessname);
                // An empty or malformed address throws FormatException, which is handled below
                // like any send failure.
                mailMessage.To.Add(new MailAddress(txtTo.Text));
                mailMessage.Subject = txtSubject.Text;
                SmtpClient smtpClient = new SmtpClient("mail.mailer.example");
                smtpClient.Send(mailMessage);
                mailMessage.Dispose();
                MessageBox.Show(this, "Report sent successfully", "EvmeNia");
                // Setting DialogResult closes the modal dialog with OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The dialog stays open after any failure, so Send can be pressed again.
                MessageBox.Show(this, ex.Message, "Send email", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.TextBox txtAttachment;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.lblTo = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.txtAttachment = new System.Windows.Forms.TextBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(12, 15);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(90, 12);
            this.txtTo.Name = "txtTo";
            this.txtTo.ReadOnly = true;
            this.txtTo.Size = new System.Drawing.Size(380, 20);
            this.txtTo.TabIndex = 1;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(12, 41);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(90, 38);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(380, 20);
            this.txtSubject.TabIndex = 2;
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new System.Drawing.Point(12, 67);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Text = "Attachment";
            // 
            // txtAttachment
            // 
            this.txtAttachment.Location = new System.Drawing.Point(90, 64);
            this.txtAttachment.Name = "txtAttachment";
            this.txtAttachment.ReadOnly = true;
            this.txtAttachment.Size = new System.Drawing.Size(380, 20);
            this.txtAttachment.TabIndex = 3;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 93);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "Message";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(90, 90);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(380, 120);
            this.txtMessage.TabIndex = 4;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(314, 220);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(395, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // SendMail
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 255);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblAttachment);
            this.Controls.Add(this.txtAttachment);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendMail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Submit to Accountant";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
