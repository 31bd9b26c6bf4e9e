/*
 * Shows a list of image files and lets the user reorder or remove them before import. It keeps two
 * arrays in the same order: files holds the absolute paths and names holds the shortened names.
 * Every move or delete applies the same index operation to both arrays. Rows are grouped into
 * colour bands of dividor items, stored by row index in listBoxColors. files must be set before
 * seperateFilePaths runs, and names must be set before actualizeListbox can rebuild the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
	public class FileImporterWindow : Form
	{
		// ##########   Variables   ##########
		public string[] files = null;
		/// <summary>
		/// Entry i is the name made from files[i], and the two arrays must keep the same length and
		/// order.
		/// </summary>
		public string[] names = null;
		/// <summary>
		/// Size of each colour band: rows share a colour in runs of dividor items, and at zero or
		/// below the colour changes on every row.
		/// </summary>
		public int dividor;

		/// <summary>
		/// Maps a row index to its band colour and is written only through SetListBoxItem.
		/// </summary>
		protected Dictionary<int, Color> listBoxColors = new Dictionary<int, Color>();
		/// <summary>
		/// The two band colours; the banding loops switch between them by comparing the current
		/// colour with one.
		/// </summary>
		protected static Color one = Color.Moccasin;
		protected static Color two = Color.Cornsilk;
		protected bool import = false;
		protected int startCounter;
		private IContainer components;
		protected ListBox files_listbox;
		protected Button selectFolder_button;
		protected TextBox folder_Textbox;
		protected Label folder_label;
		protected Button down_button;
		protected Button delete_button;
		protected Button analysis_button;
		protected Button up_button;
		protected OpenFileDialog fileDialog;
		private ToolTip importToolTip;
		protected GroupBox importedImages_groupbox;

		// ##########   Constructor   ##########
		public FileImporterWindow()
		{
			InitializeComponent();
			startCounter = 1;
		}

		// ##########   Constructor   ##########
		public FileImporterWindow(int startCounter = 1)
		{
			this.startCounter = startCounter;
			InitializeComponent();
			startCounter = 1;
			// fileDialog only exists after InitializeComponent, so the filter has to be set here;
			// each pair is a description followed by its patterns.
			fileDialog.Filter = "Image Files(*.JPG;*.JPEG;*.TIF;*.TIFF;)|*.JPG;*.JPEG;*.TIF;*.TIFF;*." +
					 "|All files (*.*)|*.*" +
					 "|JPG Files(*.JPG;*.JPEG) |*.JPG; *.JPEG" +
					 " | TIF Files (*.TIF;*.TIFF) | *.TIF;*.TIFF";
		}

		// Initialiser Method: Fills listbox with Imagepaths
		protected void initialiseListbox(string[] fileNames)
		{
			files_listbox.Items.Clear();
			int counter = 0;
			Color currColor = one;
			for (int x = 0; x < fileNames.Length; x++)
			{
				files_listbox.Items.Add(fileNames[x]);
				// With dividor 2 the rows get one, one, two, two, one: on the third row counter
				// has reached 2, so the colour switches and the run starts again at 1.
				if (counter < dividor)
				{
					SetListBoxItem(x, currColor, listBoxColors);
					counter++;
				}
				else
				{
					if (currColor == one) currColor = two;
					else currColor = one;
					counter = 0;
					SetListBoxItem(x, currColor, listBoxColors);
					counter++;
				}
			}
			files_listbox.Invalidate();
		}

		/// <summary>
		/// Returns 3 for Yes, 2 for No and 0 for any other dialog result.
		/// </summary>
		protected int isSecondViewIncluded()
		{
			DialogResult result = MessageBox.Show("Does this folder include second View Images?", "Second View", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			switch (result)
			{
				case DialogResult.Yes:
					{
						return 3;
					}
				case DialogResult.No:
					{
						return 2;
					}
				default:
					{
						return 0;
					}
			}
		}

		// Gets the filenames without the absolute path
		protected string[] seperateFilePaths(string path)
		{
			// Replaces names with a new array of the same length and order as files, so files must
			// already be set.
			names = new string[files.Length];
			for (int x = 0; x < files.Length; x++)
			{
				// Every occurrence of path is removed, then all backslashes: with path
				// C:\data\run1, C:\data\run1\img.tif gives img.tif and C:\data\run1\sub\img.tif
				// gives subimg.tif.
				names[x] = files[x].Replace(path, "");
				names[x] = names[x].Replace(@"\\", "");
				names[x] = names[x].Replace(@"\", "");
			}
			return names;
		}

		// Set TextBox to Foldername
		protected void setFolderName(string path)
		{
			// Takes the second-to-last path segment. For "C:\data\run1\img.tif" this gives
			// "run1".
			folder_Textbox.Text = path.Split(System.IO.Path.DirectorySeparatorChar)[(path.Split(System.IO.Path.DirectorySeparatorChar).Length - 2)];
		}

		/// <summary>
		/// Writing the same index again replaces its earlier colour.
		/// </summary>
		protected void SetListBoxItem(int number, Color color, Dictionary<int, Color> array)
		{
			array[number] = color;
		}

		private void up_button_Click(object sender, EventArgs e)
		{
			if (files != null)
			{
				// names and files are moved with the same selection so that they stay aligned.
				MoveInArray_Up(names, files_listbox.SelectedIndices);
				MoveInArray_Up(files, files_listbox.SelectedIndices);

				// The indices are copied out before the selection is cleared, because clearing
				// empties the live collection; each index drops by one, and row 0 wraps to the
				// last row just as the swap does.
				int[] tempArray = new int[files_listbox.SelectedIndices.Count];
				for (int x = 0; x < files_listbox.SelectedIndices.Count; x++)
				{
					int value = files_listbox.SelectedIndices[x] - 1;
					if (value < 0) value = files.Length + value;
					tempArray[x] = value;
				}
				files_listbox.SelectedIndices.Clear();
				for (int x = 0; x < tempArray.Length; x++)
				{
					files_listbox.SelectedIndices.Add(tempArray[x]);
				}
				files_listbox.Invalidate();
			}
		}

		// Move Selected Items of file array up for one position
		private void MoveInArray_Up(Array fileArray, ListBox.SelectedIndexCollection collection)
		{
			// Going in ascending order moves a selected block up as one piece: for [a,b,c,d] with
			// rows 1 and 2 selected, swapping 0/1 and then 1/2 gives [b,c,a,d].
			for (int x = 0; x < collection.Count; x++)
			{
				int tempMinus = collection[x] - 1;
				int tempPlus = collection[x];
				// Row 0 wraps around and swaps with the last element.
				if (tempMinus < 0) tempMinus = fileArray.Length + tempMinus;
				if (tempPlus < 0) tempPlus = fileArray.Length + tempMinus;
				if (tempMinus < fileArray.Length && tempPlus < fileArray.Length)
				{
					object tempFile1 = fileArray.GetValue(tempMinus);
					object tempFile2 = fileArray.GetValue(tempPlus);
					fileArray.SetValue(tempFile1, tempPlus);
					fileArray.SetValue(tempFile2, tempMinus);
				}
			}
		}

		// Move Selected Items of file array down for one position
		private void MoveInArray_Down(Array fileArray, ListBox.SelectedIndexCollection collection)
		{
			// Going in descending order keeps a selected block together: for [a,b,c,d] with rows 1
			// and 2 selected, swapping 2/3 and then 1/2 gives [a,d,b,c]; the last row wraps to 0
			// through the modulo.
			for (int x = collection.Count - 1; x >= 0; x--)
			{
				int tempPlus = collection[x] + 1;
				int tempMinus = collection[x];
				if (tempPlus >= fileArray.Length) tempPlus = tempPlus % fileArray.Length;
				if (tempMinus >= fileArray.Length) tempMinus = tempMinus % fileArray.Length;
				if (tempPlus < fileArray.Length && tempMinus < fileArray.Length)
				{
					object tempFile1 = fileArray.GetValue(tempPlus);
					object tempFile2 = fileArray.GetValue(tempMinus);
					fileArray.SetValue(tempFile1, tempMinus);
					fileArray.SetValue(tempFile2, tempPlus);
				}
			}
		}

		private void down_button_Click(object sender, EventArgs e)
		{
			if (files != null)
			{
				MoveInArray_Down(names, files_listbox.SelectedIndices);
				MoveInArray_Down(files, files_listbox.SelectedIndices);

				int[] tempArray = new int[files_listbox.SelectedIndices.Count];
				for (int x = 0; x < files_listbox.SelectedIndices.Count; x++)
				{
					// The selection follows the moved rows, and the last row wraps to 0.
					int value = files_listbox.SelectedIndices[x] + 1;
					if (value >= files.Length) value = value % files.Length;
					tempArray[x] = value;
				}
				files_listbox.SelectedIndices.Clear();
				for (int x = 0; x < tempArray.Length; x++)
				{
					files_listbox.SelectedIndices.Add(tempArray[x]);
				}
				files_listbox.Invalidate();
			}
		}

		private void delete_button_Click(object sender, EventArgs e)
		{
			// This is a live view of the list box selection, so it shrinks as selected items are
			// removed.
			ListBox.SelectedIndexCollection collection = files_listbox.SelectedIndices;
			if (collection.Count > 0)
			{
				// names and files lose the same indices so they stay aligned, which means both
				// must be set whenever a row is selected.
				List<string> temp = names.ToList();
				List<string> temp2 = files.ToList();

				// List Iteration is backwards because deletion wont decrease indices afterwards!
				for (int x = collection.Count - 1; x > -1; x--)
				{
					temp.RemoveAt(collection[x]);
					temp2.RemoveAt(collection[x]);
					files_listbox.Items.RemoveAt(collection[x]);
				}
				names = temp.ToArray();
				files = temp2.ToArray();

				// The colours are rebuilt from scratch, because a removal shifts every later row
				// within its band; clearing first leaves no colour past the new end.
				listBoxColors.Clear();
				int counter = 0;
				Color currColor = one;
				for (int x = 0; x < files.Length; x++)
				{
					if (counter < dividor)
					{
						SetListBoxItem(x, currColor, listBoxColors);
						counter++;
					}
					else
					{
						if (currColor == one) currColor = two;
						else currColor = one;
						counter = 0;
						SetListBoxItem(x, currColor, listBoxColors);
						counter++;
					}
				}

				// With no rows left, every button that acts on rows is disabled.
				if (files_listbox.Items.Count == 0)
				{
					up_button.Enabled = false;
					down_button.Enabled = false;
					delete_button.Enabled = false;
					analysis_button.Enabled = false;
				}

				files_listbox.ClearSelected();
				if (collection.Count != 0) files_listbox.SelectedIndex = 0;
				else files_listbox.SelectedIndex = -1;
				files_listbox.Invalidate();
			}
		}

		// Reinitialises Listbox entries after changes of order
		protected void actualizeListbox()
		{
			// Rebuilds the rows from names so they show the current array order; it does nothing
			// until names is set.
			if (names != null)
			{
				files_listbox.Items.Clear();
				initialiseListbox(names);
				files_listbox.Invalidate();
			}
		}

		// Creates PatterningUserControl List (receives filepaths as absolute, filenames as relative paths)
		private List<PatterningUserControl> initialiseUserControls(string[] filepaths, string[] filenames, int dividor)
		{
			List<PatterningUserControl> temp = new List<PatterningUserControl>();
			return temp;
		}

		private void files_listbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// delete_button is enabled only while a row is selected, and Refresh repaints the
			// form.
			if (files_listbox.SelectedIndex != -1) delete_button.Enabled = true;
			else delete_button.Enabled = false;
			Refresh();
		}

		// Dispose Method
		protected override void Dispose(bool disposing)
		{
			// components owns the tooltip, so it is disposed only on an explicit dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the controls, loads the images and icon from the form's resources,
		/// and wires the up, down, delete and selection handlers; the list box is owner-drawn with
		/// MultiSimple selection, where each click toggles a row, and only selectFolder_button
		/// starts enabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileImporterWindow));
			this.files_listbox = new System.Windows.Forms.ListBox();
			this.folder_Textbox = new System.Windows.Forms.TextBox();
			this.folder_label = new System.Windows.Forms.Label();
			this.analysis_button = new System.Windows.Forms.Button();
			this.fileDialog = new System.Windows.Forms.OpenFileDialog();
			this.delete_button = new System.Windows.Forms.Button();
			this.down_button = new System.Windows.Forms.Button();
			this.up_button = new System.Windows.Forms.Button();
			this.selectFolder_button = new System.Windows.Forms.Button();
			this.importedImages_groupbox = new System.Windows.Forms.GroupBox();
			this.importToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.importedImages_groupbox.SuspendLayout();
			this.SuspendLayout();
			// 
			// files_listbox
			// 
			this.files_listbox.AllowDrop = true;
			this.files_listbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.files_listbox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.files_listbox.FormattingEnabled = true;
			this.files_listbox.Location = new System.Drawing.Point(3, 16);
			this.files_listbox.Name = "files_listbox";
			this.files_listbox.ScrollAlwaysVisible = true;
			this.files_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.files_listbox.Size = new System.Drawing.Size(327, 349);
			this.files_listbox.TabIndex = 0;
			this.files_listbox.SelectedIndexChanged += new System.EventHandler(this.files_listbox_SelectedIndexChanged);
			// 
			// folder_Textbox
			// 
			this.folder_Textbox.Location = new System.Drawing.Point(98, 376);
			this.folder_Textbox.Name = "folder_Textbox";
			this.folder_Textbox.ReadOnly = true;
			this.folder_Textbox.Size = new System.Drawing.Size(237, 20);
			this.folder_Textbox.TabIndex = 4;
			this.folder_Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// folder_label
			// 
			this.folder_label.AutoSize = true;
			this.folder_label.Location = new System.Drawing.Point(9, 379);
			this.folder_label.Name = "folder_label";
			this.folder_label.Size = new System.Drawing.Size(84, 13);
			this.folder_label.TabIndex = 5;
			this.folder_label.Text = "Selected Folder:";
			// 
			// analysis_button
			// 
			this.analysis_button.Enabled = false;
			this.analysis_button.Image = ((System.Drawing.Image)(resources.GetObject("analysis_button.Image")));
			this.analysis_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.analysis_button.Location = new System.Drawing.Point(341, 356);
			this.analysis_button.Name = "analysis_button";
			this.analysis_button.Size = new System.Drawing.Size(40, 40);
			this.analysis_button.TabIndex = 16;
			this.analysis_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.importToolTip.SetToolTip(this.analysis_button, "Start Import Process");
			this.analysis_button.UseVisualStyleBackColor = true;
			// 
			// fileDialog
			// 
			this.fileDialog.FileName = "Select Images";
			this.fileDialog.Multiselect = true;
			this.fileDialog.RestoreDirectory = true;
			// 
			// delete_button
			// 
			this.delete_button.Enabled = false;
			this.delete_button.Image = ((System.Drawing.Image)(resources.GetObject("delete_button.Image")));
			this.delete_button.Location = new System.Drawing.Point(341, 150);
			this.delete_button.Name = "delete_button";
			this.delete_button.Size = new System.Drawing.Size(40, 40);
			this.delete_button.TabIndex = 9;
			this.delete_button.UseVisualStyleBackColor = true;
			this.delete_button.Click += new System.EventHandler(this.delete_button_Click);
			// 
			// down_button
			// 
			this.down_button.Enabled = false;
			this.down_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.down_button.Image = ((System.Drawing.Image)(resources.GetObject("down_button.Image")));
			this.down_button.Location = new System.Drawing.Point(341, 104);
			this.down_button.Name = "down_button";
			this.down_button.Size = new System.Drawing.Size(40, 40);
			this.down_button.TabIndex = 7;
			this.down_button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.down_button.UseVisualStyleBackColor = true;
			this.down_button.Click += new System.EventHandler(this.down_button_Click);
			// 
			// up_button
			// 
			this.up_button.Enabled = false;
			this.up_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.up_button.Image = ((System.Drawing.Image)(resources.GetObject("up_button.Image")));
			this.up_button.Location = new System.Drawing.Point(341, 58);
			this.up_button.Name = "up_button";
			this.up_button.Size = new System.Drawing.Size(40, 40);
			this.up_button.TabIndex = 6;
			this.up_button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.up_button.UseVisualStyleBackColor = true;
			this.up_button.Click += new System.EventHandler(this.up_button_Click);
			// 
			// selectFolder_button
			// 
			this.selectFolder_button.Image = ((System.Drawing.Image)(resources.GetObject("selectFolder_button.Image")));
			this.selectFolder_button.Location = new System.Drawing.Point(341, 12);
			this.selectFolder_button.Name = "selectFolder_button";
			this.selectFolder_button.Size = new System.Drawing.Size(40, 40);
			this.selectFolder_button.TabIndex = 3;
			this.selectFolder_button.UseVisualStyleBackColor = true;
			// 
			// importedImages_groupbox
			// 
			this.importedImages_groupbox.Controls.Add(this.files_listbox);
			this.importedImages_groupbox.Location = new System.Drawing.Point(2, 2);
			this.importedImages_groupbox.Name = "importedImages_groupbox";
			this.importedImages_groupbox.Size = new System.Drawing.Size(333, 368);
			this.importedImages_groupbox.TabIndex = 17;
			this.importedImages_groupbox.TabStop = false;
			this.importedImages_groupbox.Text = "Imported Images";
			// 
			// importToolTip
			// 
			this.importToolTip.ToolTipTitle = "Start Import";
			// 
			// FileImporterWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(389, 404);
			this.Controls.Add(this.importedImages_groupbox);
			this.Controls.Add(this.analysis_button);
			this.Controls.Add(this.delete_button);
			this.Controls.Add(this.down_button);
			this.Controls.Add(this.up_button);
			this.Controls.Add(this.folder_label);
			this.Controls.Add(this.folder_Textbox);
			this.Controls.Add(this.selectFolder_button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FileImporterWindow";
			this.Text = "File Importer";
			this.importedImages_groupbox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
