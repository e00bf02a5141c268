/*
 * Tests the main form end to end through FormDriver. Each test runs the form on its own UI thread,
 * clicks its buttons and answers the dialogs they open. It then checks the list, the files on disk
 * and the saved Settings, calling UseStandIn first when episode titles are needed.
 */
namespace EpNamer.Tests {
	using System;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using EpNamer.Properties;
	using Xunit;
	
	public class EpNamerFormTests {
		/// <summary>
		/// Compares the four values as one array, so a failure reports the form size and both
		/// column widths together.
		/// </summary>
		static void AssertSizes(FormDriver d, int width, int height, int column1, int column2) {
			Assert.Equal(new[] { width, height, column1, column2 }, 
			             new[] { d.Form.Width, d.Form.Height, d.Files.Columns[0].Width, d.Files.Columns[1].Width });
		}
		
		[Fact]
		public void Start_RestoresSavedSizeAndColumnWidths() {
			Settings.Default.EpNamerFormWidth = 700;
			Settings.Default.EpNamerFormHeight = 480;
			Settings.Default.EpNamerFormColumnWidth1 = 200;
			Settings.Default.EpNamerFormColumnWidth2 = 250;
			// The settings are written before Run builds the form, so the asserted sizes can only
			// come from them.
			FormDriver.Run(delegate(FormDriver d) { AssertSizes(d, 700, 480, 200, 250); });
		}
		
		[Fact]
		public void Exit_ClosesAndSavesSizeAndColumnWidthsForTheNextStart() {
			FormDriver.Run(delegate(FormDriver d) {
				d.Form.Width = 720;
				d.Form.Height = 460;
				d.Files.Columns[0].Width = 310;
				d.Files.Columns[1].Width = 240;
				// No dialog opens on exit, so the click's timer finds nothing to answer, and the
				// form is expected to be disposed afterwards.
				d.Click("btnExit");
				Assert.True(d.Form.IsDisposed);
			});
			// Reload drops the in-memory values and rereads the stored ones, so the second run
			// sees only what exiting saved.
			Settings.Default.Reload();
			FormDriver.Run(delegate(FormDriver d) { AssertSizes(d, 720, 460, 310, 240); });
		}
		
		[Fact]
		public void Browse_ListsAndChecksTheFolderFilesAndTakesTheShowNameFromIt() {
			string dir = FormDriver.MakeFolder("Harbour Lights", "a.S01E01.avi", "b.txt");
			FormDriver.Run(delegate(FormDriver d) {
				d.Browse(dir);
				Assert.Equal(dir, d.Control<TextBox>("txtDir").Text);
				Assert.Equal("Harbour Lights", d.Control<TextBox>("txtShowName").Text);
				Assert.Equal(new[] { "a.S01E01.avi", "b.txt" }, d.Listed());
				Assert.True(d.Files.Items[0].Checked && d.Files.Items[1].Checked);
				Assert.Equal(dir, Settings.Default.FolderBrowserDefaultDir);
			});
		}
		
		[Fact]
		public void CheckAllAndCheckNone_SetEveryListedFile() {
			string dir = FormDriver.MakeFolder("Harbour Lights", "a.avi", "b.avi");
			FormDriver.Run(delegate(FormDriver d) {
				d.Browse(dir);
				d.Click("btnCheckNone");
				Assert.False(d.Files.Items[0].Checked || d.Files.Items[1].Checked);
				d.Click("btnCheckAll");
				Assert.True(d.Files.Items[0].Checked && d.Files.Items[1].Checked);
			});
		}
		
		[Fact]
		public void HeaderClick_SortsByFileNameAfterAndASecondClickReverses() {
			FormDriver.UseStandIn();
			string dir = FormDriver.MakeFolder("Harbour Lights", "a.S01E02.avi", "b.S01E01.avi", "c.S02E01.avi");
			FormDriver.Run(delegate(FormDriver d) {
				d.Browse(dir);
				d.GetEpisodes();
				// Column 1 holds the new names: 01x02, 01x01 and 02x01 for a, b and c. Ascending
				// order gives b, a, c, and the second click gives c, a, b.
				d.Raise("OnColumnClick", new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "b.S01E01.avi", "a.S01E02.avi", "c.S02E01.avi" }, d.Listed());
				d.Raise("OnColumnClick", new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "c.S02E01.avi", "a.S01E02.avi", "b.S01E01.avi" }, d.Listed());
			});
		}
		
		[Fact]
		public void WideningAColumn_ResizesTheOtherToFillTheList() {
			FormDriver.Run(delegate(FormDriver d) {
				d.Raise("OnColumnWidthChanging", new ColumnWidthChangingEventArgs(0, 300));
				// After column 0 is set to 300, column 1 takes what is left of the list width less
				// 5; a 600-pixel list would leave it 295.
				Assert.Equal(d.Files.Width - 305, d.Files.Columns[1].Width);
			});
		}
		
		[Fact]
		public void Rename_MovesCheckedFilesToTheirNewNamesAndResetsTheForm() {
			FormDriver.UseStandIn();
			string dir = FormDriver.MakeFolder("Harbour Lights", "Harbour.Lights.S01E01.avi", "harbour lights 1x02.mkv", "notes.txt");
			FormDriver.Run(delegate(FormDriver d) {
				d.Browse(dir);
				d.GetEpisodes();
				string message = d.Click("btnRename");
				// notes.txt has no episode number and gets no new name, so only the two video
				// files count.
				Assert.StartsWith("2 file(s) renamed\n", message);
				Assert.Equal(new[] { "01x01 - Arrival.avi", "01x02 - The Keeper's Log.mkv", "notes.txt" }, 
				             Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
				Assert.Empty(d.Files.Items);
				Assert.Equal("", d.Control<TextBox>("txtDir").Text);
				Assert.False(d.Control<Button>("btnRename").Enabled);
			});
		}
		
		[Fact]
		public void Rename_WithNothingRenamed_ShowsTheErrorsAndKeepsTheList() {
			string dir = FormDriver.MakeFolder("Harbour Lights", "notes.txt");
			FormDriver.Run(delegate(FormDriver d) {
				d.Browse(dir);
				string message = d.Click("btnRename");
				Assert.StartsWith("Error: No files renamed\n", message);
				// The message must say more than its heading, so the reasons for the failure are
				// shown as well.
				Assert.True(message.Length > "Error: No files renamed\n".Length);
				Assert.True(File.Exists(Path.Combine(dir, "notes.txt")));
				Assert.Single(d.Files.Items);
			});
		}
		
		[Fact]
		public void About_OpensAndOkClosesIt() {
			FormDriver.Run(delegate(FormDriver d) {
				Form shown = null;
				d.Click("btnAbout", delegate(Form box) {
					shown = box;
					// Accept clicks the box's AcceptButton, whose DialogResult OK closes the modal
					// box and lets the click return.
					FormDriver.Accept(box);
				});
				Assert.IsType<AboutBox>(shown);
				Assert.False(shown.Visible);
			});
		}
	}
}
