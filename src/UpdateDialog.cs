/*
 * Shows a small topmost window with a status label above a progress bar, updated through SetLabel
 * and SetProgress. If building the controls throws, the constructor disposes the form; Dispose
 * releases the component container before the base form.
 */
namespace config {
	using System.Windows.Forms;

	public class UpdateDialog : Form {
		System.Windows.Forms.Label lb_state;
		System.Windows.Forms.ProgressBar pb_download;
		private System.ComponentModel.Container components;

		public UpdateDialog()
		{
			bool initialized = false;
			try {
				InitializeComponent();
				initialized = true;
			}
			finally {
				if (!initialized) {
					base.Dispose(true);
				}
			}
		}

		public void SetLabel(string v)
		{
			lb_state.Text = v;
		}

		public void SetProgress(int v)
		{
			// The range is never changed from the defaults, so values outside 0 to 100 throw
			// ArgumentOutOfRangeException.
			pb_download.Value = v;
		}

		private void ReleaseComponents()
		{
			if (components != null) {
				components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			lb_state = new System.Windows.Forms.Label();
			pb_download = new System.Windows.Forms.ProgressBar();
			SuspendLayout();
			// 
			// lb_state
			// 
			lb_state.AutoSize = true;
			lb_state.Location = new System.Drawing.Point(12, 9);
			lb_state.Name = "lb_state";
			lb_state.Size = new System.Drawing.Size(0, 12);
			lb_state.TabIndex = 0;
			// 
			// pb_download
			// 
			pb_download.Location = new System.Drawing.Point(12, 24);
			pb_download.Name = "pb_download";
			pb_download.Size = new System.Drawing.Size(203, 23);
			pb_download.TabIndex = 1;
			// 
			// this
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(224, 56);
			this.Controls.Add(this.lb_state);
			this.Controls.Add(this.pb_download);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "update";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing) {
					ReleaseComponents();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}
	}
}
