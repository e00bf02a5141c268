/*
 * Finds new names for a set of episode files on a worker thread while a modal progress dialog
 * blocks the owner form. Start checks the show name, shows the dialog and starts GetEpisodes once
 * it is visible. GetEpisodes parses a season and episode number from each name, fetches the
 * episode through TvRageEpisode and builds "<id> - <name><ext>" in the same folder. Progress and
 * completion events are raised on the worker; this class's own handlers marshal onto the dialog's
 * thread, updating it and finally closing it, which lets Start return.
 */
namespace EpNamer {
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Threading;
	using System.IO;
	
	public class EpisodeInfoLeecher {
		protected string showName;
		protected string[] episodeFiles;
		protected IWin32Window parentForm;
		protected ProgressForm progFrm;

		/// <summary>
		/// CancelJob is written by the progress handler and read by the worker after the event
		/// returns; the handler runs through a synchronous Invoke, so the value is set by then.
		/// </summary>
		public class ProgressEventArgs : EventArgs {
			protected bool cancelJob;
			
			public bool CancelJob {
				get { return cancelJob; }
				set { cancelJob = value; }
			}
			
			protected int progress;
			
			public int Progress {
				get { return progress; }
			}
			
			protected string currentEpisodeName = string.Empty;

			public string CurrentEpisodeName {
				get { return currentEpisodeName; }
			}
			
			public ProgressEventArgs(int _progress, string _currentEpisodeName) {
				progress = _progress;
				currentEpisodeName = _currentEpisodeName;
			}
		}
		
		public class CompletedEventArgs : EventArgs {
			protected string[] failedFiles;
			
			public string[] FailedFiles {
				get { return failedFiles; }
			}
			
			protected Dictionary<string, string> successfulOldToNewFileName;
			
			public Dictionary<string, string> SuccessfulOldToNewFileName {
				get { return successfulOldToNewFileName; }
			}
			
			public CompletedEventArgs(Dictionary<string, string> _successfulOldToNewFileName, string[] _failedFiles) {
				successfulOldToNewFileName = _successfulOldToNewFileName;
				failedFiles = _failedFiles;
			}
		}
		
		public event EventHandler<ProgressEventArgs> OnProgress;
		public event EventHandler<CompletedEventArgs> OnCompleted;
		
		public EpisodeInfoLeecher(string _showName, string[] _episodeFiles, IWin32Window _parentForm) {
			showName = _showName;
			episodeFiles = _episodeFiles;
			parentForm = _parentForm;
			
			// Register event handlers
			OnProgress += new EventHandler<ProgressEventArgs>(EpisodeInfoLeecher_OnProgress);
			// Subscribed before any caller can be, so on completion the dialog closes before later
			// handlers such as the form's list update run.
			OnCompleted += new EventHandler<CompletedEventArgs>(EpisodeInfoLeecher_OnCompleted);
		}

		/// <summary>
		/// Throws before showing anything when the show name is empty or
		/// TvRageEpisode.IsShowNameValid rejects it.
		/// </summary>
		public void Start() {
			if (showName.Length > 0) {
				if (TvRageEpisode.IsShowNameValid(showName)) {
					progFrm = new ProgressForm();
					progFrm.Title = "Downloading episode data from server...";
					Thread t = new Thread(GetEpisodes);
					t.Name = "Get Episodes";
					// Started once the dialog is shown, so a worker that ends at once cannot close
					// it before it opens.
					progFrm.Shown += delegate { t.Start(); };
					progFrm.ShowDialog(parentForm);
				} else {
					throw new Exception("Show name is not recognised by server");
				}
			} else {
				throw new Exception("Invalid show name provided");
			}
		}
		
		protected void EpisodeInfoLeecher_OnProgress(object sender, ProgressEventArgs e) {
			if (progFrm != null && e != null) {
				if (progFrm.InvokeRequired) {
					progFrm.Invoke(new EventHandler<ProgressEventArgs>(EpisodeInfoLeecher_OnProgress), 
					               new object[] { sender, e });
				} else {
					e.CancelJob = progFrm.Cancel;
					progFrm.Prompt = string.Format("Processing {0} of {1}\nDownloading episode info for {2}", 
					                               e.Progress, 
					                               episodeFiles.Length, 
					                               e.CurrentEpisodeName);
					// Share of files passed: 3 of 12 gives 25. The counter also counts files
					// skipped for having no id, so the bar follows list position.
					progFrm.Progress = (int) ((float) e.Progress / episodeFiles.Length * 100f);
				}
			}
		}

		protected void EpisodeInfoLeecher_OnCompleted(object sender, EventArgs e) {
			if (progFrm != null) {
				if (progFrm.InvokeRequired) {
					progFrm.Invoke(new EventHandler(EpisodeInfoLeecher_OnCompleted), 
					               new object[] { sender, e });
				} else {
					// Clearing progFrm turns any later progress or completion call into a no-op.
					progFrm.Close();
					progFrm = null;
				}
			}
		}

		/// <summary>
		/// Files with no parsable id or a failing lookup go to failedFiles as bare names; successes
		/// map full old path to full new path. A cancel stops the loop, leaving later files in
		/// neither collection, and OnCompleted still fires with partial results; it is non-null
		/// because the constructor subscribes.
		/// </summary>
		protected void GetEpisodes() {
			// Utilise parameters passed in
			List<string> failedFiles = new List<string>();
			Dictionary<string, string> successfulOldToNewFileName = new Dictionary<string, string>();
			
			int counter = 0;
			foreach (string fileName in episodeFiles) {
				counter++;
				
				// The path must contain a directory separator, which holds for paths from
				// Directory.GetFiles.
				string baseDir = fileName.Substring(0, fileName.LastIndexOf(Path.DirectorySeparatorChar));
				string fileNameOnly = fileName.Substring(baseDir.Length + 1);
				string episodeId = ExtractEpisodeIdFromFileName(fileNameOnly);
				if (episodeId.Length > 0) {
					// Update progress
					string fileExt = string.Empty;
					// The extension keeps its dot and only the last segment: "ep.1x02.avi" gives
					// ".avi".
					if (fileNameOnly.Contains(".")) {
						fileExt = fileNameOnly.Substring(fileNameOnly.LastIndexOf('.'));
					}
					ProgressEventArgs args = new ProgressEventArgs(counter, fileName);
					if (OnProgress != null) {
						OnProgress(this, args);
						if (args.CancelJob) {
							break;
						}
					}
					
					try {
						// Retrieve episode name from TV Rage web service
						TvRageEpisode episode = new TvRageEpisode(showName, episodeId);
						EpisodeInfo episodeInfo = episode.EpisodeInfo;
						successfulOldToNewFileName[fileName] = baseDir + Path.DirectorySeparatorChar + string.Format("{0} - {1}{2}", 
						                                                         RemoveInvalidFileNameChars(episodeInfo.Id), 
						                                                         RemoveInvalidFileNameChars(episodeInfo.Name), 
						                                                         fileExt);
					} catch (Exception) {
						// A failed lookup, such as an unknown episode or a lost connection, fails
						// this file only.
						failedFiles.Add(fileNameOnly);
					}
				} else {
					failedFiles.Add(fileNameOnly);
				}
			}

			OnCompleted(this, new CompletedEventArgs(successfulOldToNewFileName, failedFiles.ToArray()));
		}
		
		/// <summary>
		/// Looks for a season run of up to four digits followed, after at most one non-digit, by an
		/// episode run, returning "SSxEE" or empty. "Show.S01E02" gives 01x02. "Show 102" is one
		/// three-digit run whose last two digits become the episode, giving 01x02. In "S01 - E02"
		/// the gap of several characters restarts the search, leaving season 02 with no episode and
		/// an empty result.
		/// </summary>
		protected string ExtractEpisodeIdFromFileName(string fileName) {
			string episodeId = string.Empty;
			
			string season = string.Empty;
			string epNum = string.Empty;
			
			// Discount file extension.
			if (fileName.Contains(".")) {
				fileName = fileName.Substring(0, fileName.LastIndexOf("."));
			}
			
			int skip = 0;
			// The trailing space ends a run of digits at the end of the name, so it is split as
			// one inside the name is.
			foreach (char c in (fileName + " ").ToCharArray()) {
				if (char.IsDigit(c) == false && season.Length > 0) {
					if (season.Length >= 3) {
						// 3 or more numbers input, assume concatenated episode num
						epNum = season.Substring(season.Length - 2);
						season = season.Remove(season.Length - 2);
						break;
					}
					if (epNum.Length == 2) {
						// Already identified, do not process additional characters
						break;
					}
					skip++;					
				} else if (char.IsDigit(c)) {
					// Reset season and epNum when detecting two non-continuous seasons / episode numbers.
					if (skip > 1) {
						season = string.Empty;
						epNum = string.Empty;
						skip = 0;
					}
					
					if (season.Length < 4 && skip == 0 && epNum.Length == 0) {
						season = season.Insert(season.Length, c.ToString());
					} else if (season.Length > 0 && skip == 1 || skip == 0 && epNum.Length > 0) {
						epNum = epNum.Insert(epNum.Length, c.ToString());
					}
					skip = 0;
				}
			}

			// Both parts are padded and cut to two digits: "1x5" gives 01x05, and an episode run
			// "123" keeps 12.
			if (season.Length > 0 && epNum.Length > 0) {
				for (; season.Length < 2; season = season.Insert(0, "0")) {}
				for (; epNum.Length < 2; epNum = epNum.Insert(0, "0")) {}

				season = season.Substring(0, 2);
				epNum = epNum.Substring(0, 2);
				episodeId = string.Format("{0}x{1}", season, epNum);
			}
			
			return episodeId;
		}
		
		/// <summary>
		/// Removes each character from Path.GetInvalidFileNameChars, so "AC/DC" becomes "ACDC".
		/// </summary>
		protected string RemoveInvalidFileNameChars(string input) {
			string output = input;
			char[] invalidChars = Path.GetInvalidFileNameChars();
			foreach (char c in invalidChars) {
				output = output.Replace(Convert.ToString(c), "");
			}
			
			return output;
		}
	}
}
