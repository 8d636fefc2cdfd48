namespace EvmeNia.CompoundControls
{
	partial class TipScreenDialog
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TipScreenDialog));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTip = new System.Windows.Forms.Label();
			this.btnNextTip = new System.Windows.Forms.Button();
			this.chkShowTipsOnStartup = new System.Windows.Forms.CheckBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.lblTip);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// lblTip
			// 
			resources.ApplyResources(this.lblTip, "lblTip");
			this.lblTip.Name = "lblTip";
			// 
			// btnNextTip
			// 
			this.btnNextTip.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btnNextTip, "btnNextTip");
			this.btnNextTip.Name = "btnNextTip";
			this.btnNextTip.UseVisualStyleBackColor = false;
			this.btnNextTip.Click += new System.EventHandler(this.btnNextTip_Click);
			// 
			// chkShowTipsOnStartup
			// 
			this.chkShowTipsOnStartup.BackColor = System.Drawing.Color.Transparent;
			this.chkShowTipsOnStartup.Checked = true;
			this.chkShowTipsOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.chkShowTipsOnStartup, "chkShowTipsOnStartup");
			this.chkShowTipsOnStartup.Name = "chkShowTipsOnStartup";
			this.chkShowTipsOnStartup.UseVisualStyleBackColor = false;
			this.chkShowTipsOnStartup.CheckedChanged += new System.EventHandler(this.chkShowTipsOnStartup_CheckedChanged);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// TipScreenDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnNextTip);
			this.Controls.Add(this.chkShowTipsOnStartup);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TipScreenDialog";
			this.Load += new System.EventHandler(this.TipScreenDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TipScreenDialog_FormClosing);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTip;
		private System.Windows.Forms.Button btnNextTip;
		private System.Windows.Forms.CheckBox chkShowTipsOnStartup;
		private System.Windows.Forms.Button btnClose;
	}
}
