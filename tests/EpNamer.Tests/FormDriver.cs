// Every test drives forms on a UI thread of its own, one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EpNamer.Tests {
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Reflection;
	using System.Runtime.ExceptionServices;
	using System.Threading;
	using System.Windows.Forms;
	using EpNamer.Properties;
	using Xunit;
	
	/// <summary>
	/// Runs a test on a UI thread of its own against EpNamerForm as the program shows it, answers
	/// the dialogs that the form opens, and points the program's requests at the stand-in of the
	/// TV episode database.
	/// </summary>
	public class FormDriver {
		static Process stub;
		
		public EpNamerForm Form;
		public ListView Files;
		
		public static void Run(Action<FormDriver> test) {
			Exception error = null;
			Thread thread = new Thread(delegate() {
				FormDriver driver = new FormDriver();
				try {
					driver.Form = new EpNamerForm();
					driver.Form.Show();
					driver.Files = driver.Control<ListView>("lvFiles");
					test(driver);
				} catch (Exception exc) {
					error = exc;
				} finally {
					// A failed test leaves no form open for the next one's dialogs.
					if (driver.Form != null) {
						driver.Form.Dispose();
					}
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			Assert.True(thread.Join(30000), "the form hangs");
			if (error != null) {
				ExceptionDispatchInfo.Capture(error).Throw();
			}
		}
		
		/// <summary>
		/// Starts the stand-in once on a free port of this machine and sends the program's
		/// requests to it, as http_proxy does for the program.
		/// </summary>
		public static void UseStandIn() {
			if (stub == null) {
				TcpListener free = new TcpListener(IPAddress.Loopback, 0);
				free.Start();
				int port = ((IPEndPoint) free.LocalEndpoint).Port;
				free.Stop();
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (!Directory.Exists(Path.Combine(dir, "stubs"))) {
					dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
				}
				stub = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1}", Path.Combine(dir, "stubs", "quickinfo.py"), port)) { UseShellExecute = false });
				AppDomain.CurrentDomain.DomainUnload += delegate { stub.Kill(); };
				WaitFor(delegate {
					try {
						new TcpClient("127.0.0.1", port).Close();
						return true;
					} catch (SocketException) {
						return false;
					}
				});
				WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
			}
		}
		
		public static string MakeFolder(string showName, params string[] files) {
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), showName);
			Directory.CreateDirectory(dir);
			foreach (string file in files) {
				File.WriteAllText(Path.Combine(dir, file), file);
			}
			return dir;
		}
		
		public static void WaitFor(Func<bool> done) {
			Stopwatch watch = Stopwatch.StartNew();
			while (!done()) {
				Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}
		
		public T Control<T>(string name) where T : Control {
			return (T) Form.Controls.Find(name, true)[0];
		}
		
		/// <summary>
		/// Clicks a button of the main form. The dialog that the click opens, if any, is handed to
		/// answer once it shows; the text of a message box is returned.
		/// </summary>
		public string Click(string button, Action<Form> answer = null) {
			string message = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate {
				foreach (Form dialog in Application.OpenForms) {
					if (dialog != Form && dialog.Visible && !(dialog is ProgressForm)) {
						timer.Stop();
						FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						if (text != null) {
							message = (string) text.GetValue(dialog);
						}
						(answer ?? Accept)(dialog);
						return;
					}
				}
			};
			timer.Start();
			Control<Button>(button).PerformClick();
			timer.Dispose();
			return message;
		}
		
		public static void Accept(Form dialog) {
			if (dialog.AcceptButton != null) {
				dialog.AcceptButton.PerformClick();
			} else {
				dialog.Close();
			}
		}
		
		/// <summary>
		/// Browse, with the folder picked in its dialog.
		/// </summary>
		public void Browse(string dir) {
			Settings.Default.FolderBrowserDefaultDir = dir;
			Click("btnBrowse");
		}
		
		/// <summary>
		/// Get Episodes, waiting until the worker's results reach the list.
		/// </summary>
		public string GetEpisodes() {
			string message = Click("btnGetEpisodes");
			if (message == null) {
				WaitFor(delegate {
					foreach (ListViewItem item in Files.Items) {
						if (item.SubItems[1].Text.Length > 0) {
							return true;
						}
					}
					return false;
				});
			}
			return message;
		}
		
		/// <summary>
		/// The "File Name Before" texts in the list's order.
		/// </summary>
		public string[] Listed() {
			string[] names = new string[Files.Items.Count];
			for (int i = 0; i < names.Length; i++) {
				names[i] = Files.Items[i].Text;
			}
			return names;
		}
		
		public string After(string fileName) {
			return Files.Items[Path.Combine(Control<TextBox>("txtDir").Text, fileName)].SubItems[1].Text;
		}
		
		public void Raise(string method, EventArgs args) {
			typeof(ListView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Files, new object[] { args });
		}
	}
}
