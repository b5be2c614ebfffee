namespace PELDEBEX.Client.Outlook.Sync
{
	partial class FrmSyncLog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_memoEdit = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.m_memoEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// m_memoEdit
			// 
			this.m_memoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_memoEdit.Location = new System.Drawing.Point(0, 0);
			this.m_memoEdit.Name = "m_memoEdit";
			this.m_memoEdit.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.m_memoEdit.Properties.Appearance.Options.UseBackColor = true;
			this.m_memoEdit.Properties.ReadOnly = true;
			this.m_memoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.m_memoEdit.Properties.WordWrap = false;
			this.m_memoEdit.Size = new System.Drawing.Size(548, 345);
			this.m_memoEdit.TabIndex = 0;
			// 
			// FrmSyncLog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(548, 345);
			this.Controls.Add(this.m_memoEdit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "FrmSyncLog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Account Synchronization Logs";
			((System.ComponentModel.ISupportInitialize)(this.m_memoEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.MemoEdit m_memoEdit;
	}
}
