namespace EpNamer {
	using System.Windows.Forms;
	
	/// <summary>
	/// Shows the program's name, version and what it does; OK closes it.
	/// </summary>
	public partial class AboutBox : Form {
		public AboutBox() {
			InitializeComponent();
			lblVersion.Text = string.Format("Version {0}", GetType().Assembly.GetName().Version);
		}
	}
}
