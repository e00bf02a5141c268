/*
 * Renames the episode files in one folder in three steps. Browse maps every file path in the
 * chosen folder to an empty name in oldFileToNewFile. Get Episodes passes the checked, still
 * unnamed paths to an EpisodeInfoLeecher, whose completion merges full new paths into that map.
 * Rename moves each checked file to its mapped path. UpdateListView mirrors the map into lvFiles,
 * where each row is keyed and tagged by its full original path and shows both names relative to
 * txtDir, while window and column sizes round-trip through application settings.
 */
namespace EpNamer {
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using EpNamer.Properties;
	using System.IO;
	
	public partial class EpNamerForm : Form {
		public EpNamerForm() {
			InitializeComponent();
			
			// Create an instance of a ListView column sorter and assign it 
            // To the ListView control.
			lvColumnSorter = new ListViewColumnSorter(lvFiles);
		}

		/// <summary>
		/// Returns the Tag, which is the full original path, of each checked row in list order;
		/// these paths are keys of oldFileToNewFile.
		/// </summary>
		protected List<string> GetCheckedListViewFiles() {
			List<string> files = new List<string>();
			
			foreach (ListViewItem item in lvFiles.Items) {
				if (item.Checked) {
					files.Add(Convert.ToString(item.Tag));
				}
			}
			
			return files;
		}
		
		/// <summary>
		/// Adds a checked row for each map key not already present (looked up by the path used as
		/// item key) and replaces every row's second column with its mapped name. Both names are
		/// cut after txtDir and its separator: with txtDir "D:\Show" (7 characters),
		/// "D:\Show\a.avi" shows as "a.avi". An empty mapped name is shorter than txtDir and shows
		/// blank.
		/// </summary>
		protected void UpdateListView() {
			string baseDir = txtDir.Text;
			
			foreach (string fileName in oldFileToNewFile.Keys) {
				string oldFileNameOnly = fileName.Substring(baseDir.Length + 1);
				ListViewItem lvItem = lvFiles.Items[fileName];
				if (lvItem == null) {
					lvItem = lvFiles.Items.Add(fileName, oldFileNameOnly, 0);
					lvItem.Checked = true;
					// Store the original file path as tag
					lvItem.Tag = fileName;
				}
				string newFileNameWithPath = oldFileToNewFile[fileName];
				string newFileNameOnly = string.Empty;
				if (newFileNameWithPath.Length > baseDir.Length) {
					newFileNameOnly = newFileNameWithPath.Substring(baseDir.Length + 1);
				}
				
				ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
				subItem.Name = "newFile";
				subItem.Text = newFileNameOnly;
				
				// A new row holds only its own text, so the name is appended; on later refreshes
				// the existing second column is replaced.
				if (lvItem.SubItems.Count < 2) {
					lvItem.SubItems.Add(subItem);
				} else {
					lvItem.SubItems[1] = subItem;
				}
			}
			
			// Update state of btnRename
			UpdateBtnRename();
		}

		protected void UpdateBtnRename() {
			btnRename.Enabled = lvFiles.Items.Count > 0;
		}
		
		/// <summary>
		/// Raised on the worker thread, so it re-enters itself on the UI thread through Invoke,
		/// which blocks the worker until the list is redrawn. Successful names overwrite map
		/// entries; failed files keep their empty name.
		/// </summary>
		protected void episodeLeecher_OnCompleted(object sender, EpisodeInfoLeecher.CompletedEventArgs e) {
			if (lvFiles != null) {
				if (lvFiles.InvokeRequired) {
					lvFiles.Invoke(new EventHandler<EpisodeInfoLeecher.CompletedEventArgs>(episodeLeecher_OnCompleted), 
					new object[] { sender, e });
				} else {
					// Persist successful file names
					
					// Store successful results.
					foreach (string fileName in e.SuccessfulOldToNewFileName.Keys) {
						oldFileToNewFile[fileName] = e.SuccessfulOldToNewFileName[fileName];
					}
					
					// Display successful results on ListView
					UpdateListView();
				}
			}
		}
		
		protected void EpNamerForm_Load(object sender, System.EventArgs e) {
			Width = Settings.Default.EpNamerFormWidth;
			Height = Settings.Default.EpNamerFormHeight;
			lvFiles.Columns[0].Width = Settings.Default.EpNamerFormColumnWidth1;
			lvFiles.Columns[1].Width = Settings.Default.EpNamerFormColumnWidth2;
		}
		
		protected void EpNamerForm_FormClosing(object sender, FormClosingEventArgs e) {
			Settings.Default.EpNamerFormWidth = Width;
			Settings.Default.EpNamerFormHeight = Height;
			Settings.Default.EpNamerFormColumnWidth1 = lvFiles.Columns[0].Width;
			Settings.Default.EpNamerFormColumnWidth2 = lvFiles.Columns[1].Width;
			Settings.Default.Save();
		}

		/// <summary>
		/// A chosen folder that exists replaces all state: one empty entry per file directly in the
		/// folder, the folder remembered as the next starting point, and the show name defaulted to
		/// its last path segment. The list is emptied first so no row of the former folder remains.
		/// </summary>
		protected void btnBrowse_Click(object sender, EventArgs e) {
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.ShowNewFolderButton = false;
			dlg.Description = "Select episodes folder";
			dlg.SelectedPath = Settings.Default.FolderBrowserDefaultDir;
			if (dlg.ShowDialog(this) == DialogResult.OK) {
				if (Directory.Exists(dlg.SelectedPath)) {
					string baseDir = dlg.SelectedPath;
					string[] episodeFiles = Directory.GetFiles(baseDir);
					Settings.Default.FolderBrowserDefaultDir = baseDir;
					
					// Maintain relationship between original file and new file.
					oldFileToNewFile.Clear();
					foreach (string fileName in episodeFiles) {
						oldFileToNewFile.Add(fileName, string.Empty);
					}
					
					txtDir.Text = baseDir;
					txtShowName.Text = baseDir.Substring(baseDir.LastIndexOf(Path.DirectorySeparatorChar) + 1);
					
					lvFiles.Items.Clear();
					UpdateListView();
				}
			}
		}

		/// <summary>
		/// Start shows a modal progress dialog and returns only after it closes; its exceptions for
		/// an empty or rejected show name are shown in a message box.
		/// </summary>
		protected void btnGetEpisodes_Click(object sender, EventArgs e) {
			string showName = txtShowName.Text;
			
			try {
				List<string> checkedFiles = GetCheckedListViewFiles();
				// Clean checkedFiles of successful entries
				for (int i = checkedFiles.Count - 1; i >= 0; i--) {
					if (oldFileToNewFile[checkedFiles[i]].Length > 0) {
						checkedFiles.RemoveAt(i);
					}
				}
				EpisodeInfoLeecher leecher = new EpisodeInfoLeecher(showName, checkedFiles.ToArray(), this);
				leecher.OnCompleted += new EventHandler<EpisodeInfoLeecher.CompletedEventArgs>(episodeLeecher_OnCompleted);
				leecher.Start();
				
			} catch (Exception exc) {
				MessageBox.Show(string.Format("Error: {0}", exc.Message), "Error", MessageBoxButtons.OK, 
				               MessageBoxIcon.Error);
			}
		}

		protected void btnCheckAll_Click(object sender, EventArgs e) {
			foreach (ListViewItem item in lvFiles.Items) {
				item.Checked = true;
			}
		}
		
		protected void btnCheckNone_Click(object sender, EventArgs e) {
			foreach (ListViewItem item in lvFiles.Items) {
				item.Checked = false;
			}
		}

		/// <summary>
		/// Keeps the two columns filling the list: with list width 573 and column 0 dragged to 300,
		/// column 1 becomes 573 - 300 - 5 = 268.
		/// </summary>
		protected void lvFiles_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
			int width = e.NewWidth;
			if (width < lvFiles.Width) {
				int index = e.ColumnIndex == 0 ? 1 : 0;
				lvFiles.Columns[index].Width = lvFiles.Width - width - 5;
			}
		}

		protected void lvFiles_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e) {
		}

		/// <summary>
		/// Distinct failure messages are kept as keys of errors, so a message repeated for several
		/// files appears once. A checked file still mapped to an empty name gets an empty target,
		/// File.Move throws, and it counts as a failure.
		/// </summary>
		protected void btnRename_Click(object sender, EventArgs e) {
			List<string> checkedFiles = GetCheckedListViewFiles();
			Dictionary<string, int> errors = new Dictionary<string, int>();
			
			if (checkedFiles.Count > 0) {
				int numRenamedFiles = 0;
				foreach (string fileName in checkedFiles) {
					try {
						string newFileName = oldFileToNewFile[fileName];
						File.Move(fileName, newFileName);
						numRenamedFiles++;
					} catch (Exception exc) {
						errors[exc.Message] = 0;
					}
				}
				
				// After at least one success the whole session is reset, including rows that
				// failed; with no success the map and list stay as they were.
				if (numRenamedFiles > 0) {
					string message = string.Format("{0} file(s) renamed", numRenamedFiles);
					if (errors.Count > 0) {
						string[] keys = new string[errors.Count];
						errors.Keys.CopyTo(keys, 0);
						message = string.Format("{0}\n{1}", message, string.Join("\n", keys));
					}
					MessageBox.Show(message, "Operation Succeeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
					
					// Clear old mappings once finished
					oldFileToNewFile.Clear();
					lvFiles.Items.Clear();
					txtDir.Text = string.Empty;
					txtShowName.Text = string.Empty;
					btnRename.Enabled = false;
				} else {
					string message = string.Format("Error: No files renamed");
					if (errors.Count > 0) {
						string[] keys = new string[errors.Count];
						errors.Keys.CopyTo(keys, 0);
						message = string.Format("{0}\n{1}", message, string.Join("\n", keys));
					}
					MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		protected void btnExit_Click(object sender, EventArgs e) {
			Close();
		}
		
		protected void btnAbout_Click(object sender, EventArgs e) {
			using (AboutBox box = new AboutBox()) {
				box.ShowDialog(this);
			}
		}
	}
}
