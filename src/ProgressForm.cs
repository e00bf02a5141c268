namespace EpNamer {
	using System;
	using System.Windows.Forms;
	
	/// <summary>
	/// Modal dialog showing a job's progress. Cancel only raises the Cancel flag; whoever runs the
	/// job reads it and closes the dialog when the job ends.
	/// </summary>
	public partial class ProgressForm : Form {
		protected bool cancel;
		
		public ProgressForm() {
			InitializeComponent();
		}
		
		public string Title {
			get { return Text; }
			set { Text = value; }
		}
		
		/// <summary>
		/// Up to two lines of text above the progress bar.
		/// </summary>
		public string Prompt {
			get { return lblPrompt.Text; }
			set { lblPrompt.Text = value; }
		}
		
		/// <summary>
		/// Percent done, from 0 to 100.
		/// </summary>
		public int Progress {
			get { return progressBar.Value; }
			set { progressBar.Value = value; }
		}
		
		public bool Cancel {
			get { return cancel; }
		}
		
		protected void btnCancel_Click(object sender, EventArgs e) {
			cancel = true;
		}
	}
}
