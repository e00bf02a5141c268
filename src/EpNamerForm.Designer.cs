namespace EpNamer {
	public partial class EpNamerForm : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtDir;
		private System.Windows.Forms.TextBox txtShowName;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnGetEpisodes;
		private System.Windows.Forms.GroupBox grpSettings;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.ColumnHeader colHeaderBefore;
		private System.Windows.Forms.ColumnHeader colHeaderAfter;
		private System.Windows.Forms.GroupBox grpPreview;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label lblDir;
		private System.Windows.Forms.Label lblShowName;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnRename;
		/// <summary>
		/// Keyed by full original path; an empty value means no new name has been fetched yet for
		/// that file.
		/// </summary>
		protected System.Collections.Generic.Dictionary<string, string> oldFileToNewFile = new System.Collections.Generic.Dictionary<string, string>();
		protected ListViewColumnSorter lvColumnSorter;
		private System.Windows.Forms.Button btnCheckNone;
		private System.Windows.Forms.Button btnCheckAll;
		private System.Windows.Forms.Button btnAbout;

		/// <summary>
		/// Releases the tooltip and any other components registered in the container before the
		/// form itself is disposed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpNamerForm));
			this.txtDir = new System.Windows.Forms.TextBox();
			this.txtShowName = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnGetEpisodes = new System.Windows.Forms.Button();
			this.grpSettings = new System.Windows.Forms.GroupBox();
			this.lblShowName = new System.Windows.Forms.Label();
			this.lblDir = new System.Windows.Forms.Label();
			this.lvFiles = new System.Windows.Forms.ListView();
			this.colHeaderBefore = new System.Windows.Forms.ColumnHeader();
			this.colHeaderAfter = new System.Windows.Forms.ColumnHeader();
			this.grpPreview = new System.Windows.Forms.GroupBox();
			this.btnCheckNone = new System.Windows.Forms.Button();
			this.btnCheckAll = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnExit = new System.Windows.Forms.Button();
			this.btnRename = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.grpSettings.SuspendLayout();
			this.grpPreview.SuspendLayout();
			this.SuspendLayout();
			//
			// txtDir
			//
			this.txtDir.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.txtDir.Location = new System.Drawing.Point(6, 32);
			this.txtDir.Name = "txtDir";
			this.txtDir.ReadOnly = true;
			this.txtDir.Size = new System.Drawing.Size(484, 20);
			this.txtDir.TabIndex = 0;
			this.toolTip.SetToolTip(this.txtDir, "Browse for your episodes folder");
			//
			// txtShowName
			//
			this.txtShowName.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.txtShowName.Location = new System.Drawing.Point(6, 71);
			this.txtShowName.Name = "txtShowName";
			this.txtShowName.Size = new System.Drawing.Size(484, 20);
			this.txtShowName.TabIndex = 2;
			this.toolTip.SetToolTip(this.txtShowName, "Enter show name");
			//
			// btnBrowse
			//
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowse.Location = new System.Drawing.Point(496, 30);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(83, 23);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "&Browse...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			//
			// btnGetEpisodes
			//
			this.btnGetEpisodes.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGetEpisodes.Location = new System.Drawing.Point(496, 69);
			this.btnGetEpisodes.Name = "btnGetEpisodes";
			this.btnGetEpisodes.Size = new System.Drawing.Size(83, 23);
			this.btnGetEpisodes.TabIndex = 3;
			this.btnGetEpisodes.Text = "&Get Episodes";
			this.btnGetEpisodes.UseVisualStyleBackColor = true;
			this.btnGetEpisodes.Click += new System.EventHandler(this.btnGetEpisodes_Click);
			//
			// grpSettings
			//
			this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.grpSettings.Controls.Add(this.lblShowName);
			this.grpSettings.Controls.Add(this.lblDir);
			this.grpSettings.Controls.Add(this.txtDir);
			this.grpSettings.Controls.Add(this.btnGetEpisodes);
			this.grpSettings.Controls.Add(this.txtShowName);
			this.grpSettings.Controls.Add(this.btnBrowse);
			this.grpSettings.Location = new System.Drawing.Point(12, 12);
			this.grpSettings.Name = "grpSettings";
			this.grpSettings.Size = new System.Drawing.Size(585, 97);
			this.grpSettings.TabIndex = 4;
			this.grpSettings.TabStop = false;
			//
			// lblShowName
			//
			this.lblShowName.AutoSize = true;
			this.lblShowName.Location = new System.Drawing.Point(6, 55);
			this.lblShowName.Name = "lblShowName";
			this.lblShowName.Size = new System.Drawing.Size(66, 13);
			this.lblShowName.TabIndex = 5;
			this.lblShowName.Text = "Show name:";
			//
			// lblDir
			//
			this.lblDir.AutoSize = true;
			this.lblDir.Location = new System.Drawing.Point(6, 16);
			this.lblDir.Name = "lblDir";
			this.lblDir.Size = new System.Drawing.Size(82, 13);
			this.lblDir.TabIndex = 4;
			this.lblDir.Text = "Episodes folder:";
			//
			// lvFiles
			//
			this.lvFiles.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lvFiles.CheckBoxes = true;
			this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colHeaderBefore,
					this.colHeaderAfter});
			this.lvFiles.FullRowSelect = true;
			this.lvFiles.GridLines = true;
			this.lvFiles.Location = new System.Drawing.Point(6, 48);
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.Size = new System.Drawing.Size(573, 184);
			this.lvFiles.TabIndex = 4;
			this.lvFiles.UseCompatibleStateImageBehavior = false;
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.lvFiles.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvFiles_ColumnWidthChanged);
			this.lvFiles.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvFiles_ColumnWidthChanging);
			//
			// colHeaderBefore
			//
			this.colHeaderBefore.Text = "File Name Before";
			this.colHeaderBefore.Width = 273;
			//
			// colHeaderAfter
			//
			this.colHeaderAfter.Text = "File Name After";
			this.colHeaderAfter.Width = 296;
			//
			// grpPreview
			//
			this.grpPreview.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpPreview.Controls.Add(this.btnCheckNone);
			this.grpPreview.Controls.Add(this.btnCheckAll);
			this.grpPreview.Controls.Add(this.lvFiles);
			this.grpPreview.Location = new System.Drawing.Point(12, 115);
			this.grpPreview.Name = "grpPreview";
			this.grpPreview.Size = new System.Drawing.Size(585, 238);
			this.grpPreview.TabIndex = 6;
			this.grpPreview.TabStop = false;
			this.grpPreview.Text = "Preview";
			//
			// btnCheckNone
			//
			this.btnCheckNone.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnCheckNone.Location = new System.Drawing.Point(87, 19);
			this.btnCheckNone.Name = "btnCheckNone";
			this.btnCheckNone.Size = new System.Drawing.Size(75, 23);
			this.btnCheckNone.TabIndex = 8;
			this.btnCheckNone.Text = "Check &None";
			this.btnCheckNone.UseVisualStyleBackColor = true;
			this.btnCheckNone.Click += new System.EventHandler(this.btnCheckNone_Click);
			//
			// btnCheckAll
			//
			this.btnCheckAll.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnCheckAll.Location = new System.Drawing.Point(6, 19);
			this.btnCheckAll.Name = "btnCheckAll";
			this.btnCheckAll.Size = new System.Drawing.Size(75, 23);
			this.btnCheckAll.TabIndex = 7;
			this.btnCheckAll.Text = "Check &All";
			this.btnCheckAll.UseVisualStyleBackColor = true;
			this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
			//
			// btnExit
			//
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnExit.Location = new System.Drawing.Point(522, 359);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 6;
			this.btnExit.Text = "E&xit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			//
			// btnRename
			//
			this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRename.Enabled = false;
			this.btnRename.Location = new System.Drawing.Point(441, 359);
			this.btnRename.Name = "btnRename";
			this.btnRename.Size = new System.Drawing.Size(75, 23);
			this.btnRename.TabIndex = 5;
			this.btnRename.Text = "&Rename";
			this.btnRename.UseVisualStyleBackColor = true;
			this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
			//
			// btnAbout
			//
			this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAbout.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnAbout.Location = new System.Drawing.Point(12, 359);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(75, 23);
			this.btnAbout.TabIndex = 7;
			this.btnAbout.Text = "&About";
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			//
			// EpNamerForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(609, 394);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.btnRename);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.grpPreview);
			this.Controls.Add(this.grpSettings);
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(371, 430);
			this.Name = "EpNamerForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "EpNamer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EpNamerForm_FormClosing);
			this.Load += new System.EventHandler(this.EpNamerForm_Load);
			this.grpSettings.ResumeLayout(false);
			this.grpSettings.PerformLayout();
			this.grpPreview.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
