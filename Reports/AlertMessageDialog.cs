using System.Drawing;
using System.Windows.Forms;

namespace EvmeNia.Reports
{
    /// <summary>
    /// The "please wait" box the report preview shows over its screen while a report is rendered
    /// or printed. It has no buttons; the preview closes it when the work is done.
    /// </summary>
    public class AlertMessageDialog : Form
    {
        private Label lblMessage;

        public AlertMessageDialog(string message)
        {
            InitializeComponent();
            lblMessage.Text = message;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // AlertMessageDialog
            // 
            this.BackColor = Color.FromArgb(255, 255, 210);
            this.ClientSize = new Size(320, 80);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "AlertMessageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "EvmeNia";
            this.ResumeLayout(false);
        }
    }
}
