/*
 * Tests the episode lookup against the local server that UseStandIn starts. It covers title
 * previews in the list, refusals of the show name shown as message boxes, and a cancel raised from
 * the progress dialog. The last test drives EpisodeInfoLeecher directly and keeps its
 * CompletedEventArgs to check after the UI thread ends.
 */
namespace EpNamer.Tests {
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;
	using Xunit;
	
	public class GetEpisodesTests {
		[Fact]
		public void GetEpisodes_PreviewsNewNamesAndLeavesFailedFilesBlank() {
			FormDriver.UseStandIn();
			string dir = FormDriver.MakeFolder("harbour lights", "Harbour.Lights.S01E01.avi", "harbour lights 1x02.mkv", 
			                                   "Harbour.Lights.305.HDTV.avi", "notes.txt", "Harbour.Lights.S05E09.avi");
			FormDriver.Run(delegate(FormDriver d) {
				d.Browse(dir);
				d.GetEpisodes();
				Assert.Equal("01x01 - Arrival.avi", d.After("Harbour.Lights.S01E01.avi"));
				Assert.Equal("01x02 - The Keeper's Log.mkv", d.After("harbour lights 1x02.mkv"));
				Assert.Equal("03x05 - DayNight.avi", d.After("Harbour.Lights.305.HDTV.avi"));
				// notes.txt has no episode number and S05E09 gets no title, so both stay blank.
				Assert.Equal("", d.After("notes.txt"));
				Assert.Equal("", d.After("Harbour.Lights.S05E09.avi"));
				// Again with only a file that has no number: the worker ends at once.
				d.Files.Items[Path.Combine(dir, "Harbour.Lights.S05E09.avi")].Checked = false;
				// Null means no message box opened while the click ran.
				Assert.Null(d.Click("btnGetEpisodes"));
				Assert.True(d.Form.Enabled);
			});
		}
		
		[Fact]
		public void GetEpisodes_SendsTheShowNameWholeAndShowsWhyItIsRefused() {
			FormDriver.UseStandIn();
			string dir = FormDriver.MakeFolder("Bed & Breakfast", "Bed.and.Breakfast.S01E01.avi");
			FormDriver.Run(delegate(FormDriver d) {
				Assert.Equal("Error: Invalid show name provided", d.Click("btnGetEpisodes"));
				d.Control<TextBox>("txtShowName").Text = "No Such Show";
				Assert.Equal("Error: Show name is not recognised by server", d.Click("btnGetEpisodes"));
				d.Browse(dir);
				d.GetEpisodes();
				// The ampersand stays in the name that is sent, so the title for Bed & Breakfast
				// is found.
				Assert.Equal("01x01 - Check In.avi", d.After("Bed.and.Breakfast.S01E01.avi"));
			});
		}
		
		[Fact]
		public void Cancel_StopsTheLookupAndKeepsWhatWasFound() {
			FormDriver.UseStandIn();
			string dir = FormDriver.MakeFolder("Orbit Street", "Orbit.Street.S01E01.avi", "Orbit.Street.S01E02.avi");
			string[] files = { Path.Combine(dir, "Orbit.Street.S01E01.avi"), Path.Combine(dir, "Orbit.Street.S01E02.avi") };
			EpisodeInfoLeecher.CompletedEventArgs result = null;
			FormDriver.Run(delegate(FormDriver d) {
				EpisodeInfoLeecher leecher = new EpisodeInfoLeecher("Orbit Street", files, d.Form);
				// OnProgress runs on the worker, so the cancel click is marshalled to the dialog's
				// thread with Invoke.
				leecher.OnProgress += delegate {
					ProgressForm progress = (ProgressForm) Application.OpenForms["ProgressForm"];
					progress.Invoke(new MethodInvoker(((Button) progress.Controls["btnCancel"]).PerformClick));
				};
				leecher.OnCompleted += delegate(object sender, EpisodeInfoLeecher.CompletedEventArgs e) { result = e; };
				leecher.Start();
				// The results reach this handler on the worker thread after the dialog closes.
				FormDriver.WaitFor(delegate { return result != null; });
			});
			// Cancelling at the first progress report leaves only the first file in the results.
			Assert.Equal(new[] { files[0] }, new List<string>(result.SuccessfulOldToNewFileName.Keys));
		}
	}
}
