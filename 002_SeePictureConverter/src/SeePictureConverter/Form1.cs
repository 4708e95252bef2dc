/*
 * Renders every page of a PDF into image files in a private temp folder, shows them as selectable
 * thumbnails, and lets the user open one in a drawing control with rotate, flip, grayscale, crop
 * and trim tools before finishing. OnLoad prepares the folder and list, asks for a PDF when
 * InputFile does not name an existing file, and calls ConvertPdfFileToImages, which wipes the
 * folder, writes one file per page and rebuilds the thumbnails. OnNext and OnPrevious switch
 * between the thumbnail view and the edit view. The list item text doubles as the file name inside
 * tempDirectory, which is how OnNext and OnFinish find the file. OnFinish copies that file to
 * OutputFile, or hands back its temp path when OutputFile is empty.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using WPViewPDF;

namespace SeePdfConverter
{
	public class Form1 : DevExpress.XtraEditors.XtraForm
	{
		//--------------------------------------------------------------------------------
		//	members
		//--------------------------------------------------------------------------------
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton finishCtrl;
		private DevExpress.XtraEditors.SimpleButton cancelCtrl;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ImageList imageList;
		private DevExpress.XtraEditors.PanelControl panelControlTools;
		private DevExpress.XtraEditors.SimpleButton rotateLeftCtrl;
		private DevExpress.XtraEditors.SimpleButton rotateRight;
		private DevExpress.XtraEditors.SimpleButton flipHorizontalCtrl;
		private DevExpress.XtraEditors.SimpleButton flipVerticalCtrl;
		private DevExpress.XtraEditors.SimpleButton grayScaleCtrl;
		private DevExpress.XtraEditors.SimpleButton propertiesCtrl;
		private DevExpress.XtraEditors.SimpleButton cropCtrl;
		private SeeDrawingControl seeDrawingControl;
		private DevExpress.XtraEditors.SimpleButton previousCtrl;
		private DevExpress.XtraEditors.SimpleButton nextCtrl;
		private DevExpress.XtraEditors.SimpleButton trimLeftCtrl;
		private DevExpress.XtraEditors.SimpleButton trimRightCtrl;
		private DevExpress.XtraEditors.SimpleButton trimTopCtrl;
		private DevExpress.XtraEditors.SimpleButton trimBottomCtrl;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.PanelControl panelControl5;
		
		/// <summary>
		/// Path of the PDF to convert; when it names an existing file before Load, the open dialog
		/// is skipped.
		/// </summary>
		private string inputFile = "";
		/// <summary>
		/// Empty means OnFinish stores the temp path of the chosen page here; otherwise the chosen
		/// page is copied to this path.
		/// </summary>
		private string outputFile = "";
		/// <summary>
		/// Thumbnail width and height in pixels, applied to imageList in OnLoad.
		/// </summary>
		private int thumbnailX = 160;
		private int thumbnailY = 160;
		/// <summary>
		/// Appended to every generated page file name, so it must be set before Load to take
		/// effect.
		/// </summary>
		private string extension = ".jpeg";
		/// <summary>
		/// Filled in OnLoad; ends with a directory separator so file names can be appended
		/// directly.
		/// </summary>
		private string tempDirectory = "";

		//--------------------------------------------------------------------------------
		//	properties
		//--------------------------------------------------------------------------------
		public string InputFile 
		{
			get
			{
				return inputFile;
			}
			// Set before the form is shown; ConvertPdfFileToImages reads it on load and again on
			// every OnPrevious.
			set
			{
				inputFile = value;
			}
		}
		public string OutputFile 
		{
			get
			{
				return outputFile;
			}
			// Callers read this after a DialogResult.OK to get the chosen image path.
			set
			{
				outputFile = value;
			}
		}
		public string Extension 
		{
			get
			{
				return extension;
			}
			set
			{
				extension = value;
			}
		}

		//--------------------------------------------------------------------------------
		//	construction
		//--------------------------------------------------------------------------------
		public Form1()
		{
			InitializeComponent();
		}
		
		//--------------------------------------------------------------------------------
		//	onload
		//--------------------------------------------------------------------------------
		private void OnLoad(object sender, System.EventArgs e)
		{
			// create the temp Directory
			string systemTempDirectory = Path.GetTempPath();
			// Every instance shares this one folder, and each conversion deletes all files in it.
			tempDirectory = systemTempDirectory + "SeePdfConverter" + Path.DirectorySeparatorChar;
			if (!Directory.Exists(tempDirectory)) 
				Directory.CreateDirectory(tempDirectory);

			// listView pictures control
			imageList.ImageSize = new Size(thumbnailX, thumbnailY);
			// The handlers only read SelectedItems[0], so single selection keeps that choice
			// unambiguous.
			listView.MultiSelect = false;
			listView.LargeImageList = imageList;
			listView.Dock = DockStyle.Fill;
			listView.Visible = true;

			// seeDrawingControl control
			seeDrawingControl.Visible = false;

			// tools control
			panelControlTools.Visible = false;

			// finish button
			finishCtrl.Enabled = false;

			// next button
			nextCtrl.Enabled = true;

			// previous button
			previousCtrl.Enabled = false;

			// open pdf file if none is load in the param Input
			if(!File.Exists(inputFile))
			{
				OpenFileDialog fileDialog = new OpenFileDialog();
				fileDialog.Title       = "Open PDF Document";
				fileDialog.Filter      = "PDF Documents (.pdf)|*.pdf|All Files (*.*)|*.*";
				fileDialog.FilterIndex = 1;
				// On cancel, Close is only requested; the conversion below still runs but finds no
				// input file and does nothing.
				if(fileDialog.ShowDialog(this) == DialogResult.OK)
				{
					inputFile = fileDialog.FileName;
				}
				else
				{
					Close();
				}
			}

			// Convert the Pdf file
			Cursor.Current = Cursors.WaitCursor;
			// The conversion runs synchronously on the UI thread, so the wait cursor covers the
			// whole render of all pages.
			ConvertPdfFileToImages();
			Cursor.Current = Cursors.Default;
		}
		
		//--------------------------------------------------------------------------------
		//	onfinish
		//--------------------------------------------------------------------------------
		private void OnFinish(object sender, System.EventArgs e)
		{
			// Set the output file
			int index = -1;
			// With no selection index stays -1, OutputFile is left unchanged, and the dialog still
			// closes with OK.
			if (listView.SelectedItems.Count > 0) 
				index = listView.Items.IndexOf(listView.SelectedItems[0]); 
			if(index != -1)
			{
				string name          = listView.Items[index].Text;
				string path          = tempDirectory + name;
				// The copy overwrites an existing OutputFile; without a target, the caller gets a
				// path inside the temp folder, which the next conversion deletes.
				if(outputFile != "") File.Copy(path, outputFile, true);
				else                 outputFile = path;
			}

			// Close the dialog box
			DialogResult = DialogResult.OK;
			Close();
		}
		
		//--------------------------------------------------------------------------------
		//	oncancel
		//--------------------------------------------------------------------------------
		private void OnCancel(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		//--------------------------------------------------------------------------------
		//	onprevious
		//--------------------------------------------------------------------------------
		private void OnPrevious(object sender, EventArgs e)
		{
			// listView pictures control
			listView.Visible = true;

			// seeDrawingControl control
			seeDrawingControl.Visible = false;

			// tools control
			panelControlTools.Visible = false;

			// finish button
			finishCtrl.Enabled = false;

			// next button
			nextCtrl.Enabled = true;

			// previous button
			previousCtrl.Enabled = false;

			// Convert the Pdf file
			Cursor.Current = Cursors.WaitCursor;
			// Re-rendering empties the temp folder and recreates the pages from the PDF, so the
			// thumbnail list is rebuilt from scratch.
			ConvertPdfFileToImages();
			Cursor.Current = Cursors.Default;
		}

		//--------------------------------------------------------------------------------
		//	onnext
		//--------------------------------------------------------------------------------
		private void OnNext(object sender, EventArgs e)
		{
			// Stays empty when nothing is selected; File.Exists("") is false, so the view does not
			// change.
			string picturePath = ""; 

			// get the selected picture
			int index = -1;
			if (listView.SelectedItems.Count > 0) 
				index = listView.Items.IndexOf(listView.SelectedItems[0]); 
			if(index != -1)
			{
				string name = listView.Items[index].Text;
				picturePath = tempDirectory + name;
			}
			
			if(File.Exists(picturePath))
			{
				// listView pictures control
				listView.Visible = false;

				// seeDrawingControl control
				seeDrawingControl.Visible = true;

				// tools control
				panelControlTools.Visible = true;

				// finish button
				finishCtrl.Enabled = true;

				// next button
				nextCtrl.Enabled = false;

				// previous button
				previousCtrl.Enabled = true;

				// The path must be assigned before OnDraw so the control draws the selected page.
				seeDrawingControl.FilePath = picturePath; 
				seeDrawingControl.OnDraw();
			}
		}

		//--------------------------------------------------------------------------------
		//	onmousedoubleclick
		//--------------------------------------------------------------------------------
		private void OnMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// OnNext ignores its arguments, so passing null is enough to open the double-clicked
			// item, which the click has already selected.
			OnNext(null, null);
		}

		//--------------------------------------------------------------------------------
		//	onproperties
		//--------------------------------------------------------------------------------
		private void OnProperties(object sender, System.EventArgs e)
		{		 
			// Each tool handler forwards its own sender and arguments to the drawing control; the
			// tool panel is visible only in the edit view.
			seeDrawingControl.OnProperties(sender, e);
		}
		
		//--------------------------------------------------------------------------------
		//	onRotateLeft
		//--------------------------------------------------------------------------------
		private void OnRotateLeft(object sender, System.EventArgs e)
		{		 
			seeDrawingControl.OnRotateLeft(sender, e);
		}

		//--------------------------------------------------------------------------------
		//	onRotateRight
		//--------------------------------------------------------------------------------
		private void OnRotateRight(object sender, System.EventArgs e)
		{		 
			seeDrawingControl.OnRotateRight(sender, e);		
		}

		//--------------------------------------------------------------------------------
		//	onFlipVertical
		//--------------------------------------------------------------------------------
		private void OnFlipVertical(object sender, System.EventArgs e)
		{		 
			seeDrawingControl.OnFlipVertical(sender, e);
		}
		
		//--------------------------------------------------------------------------------
		//	onFlipHorizontal
		//--------------------------------------------------------------------------------
		private void OnFlipHorizontal(object sender, System.EventArgs e)
		{		 
			seeDrawingControl.OnFlipHorizontal(sender, e);
		}
		
		//--------------------------------------------------------------------------------
		//	onGrayscale
		//--------------------------------------------------------------------------------
		private void OnGrayscale(object sender, System.EventArgs e)
		{		 
			seeDrawingControl.OnGrayscale(sender, e);
		}
		
		//--------------------------------------------------------------------------------
		//	onCrop
		//--------------------------------------------------------------------------------
		private void OnCrop(object sender, System.EventArgs e)
		{		 
			seeDrawingControl.OnCrop(sender, e);
		}

		//--------------------------------------------------------------------------------
		//	onTrimLeft
		//--------------------------------------------------------------------------------
		private void OnTrimLeft(object sender, System.EventArgs e)
		{		 
			seeDrawingControl.OnTrimLeft(sender, e);
		}
		
		//--------------------------------------------------------------------------------
		//	onTrimRight
		//--------------------------------------------------------------------------------
		private void OnTrimRight(object sender, System.EventArgs e)
		{		 
			seeDrawingControl.OnTrimRight(sender, e);
		}
		
		//--------------------------------------------------------------------------------
		//	onTrimTop
		//--------------------------------------------------------------------------------
		private void OnTrimTop(object sender, System.EventArgs e)
		{		 
			seeDrawingControl.OnTrimTop(sender, e);
		}
		private void OnTrimBottom(object sender, System.EventArgs e)
		{		 
			// Forwards to the drawing control like the other tool handlers.
			seeDrawingControl.OnTrimBottom(sender, e);
		}

		//--------------------------------------------------------------------------------
		//	ConvertPdfFileToImages
		//--------------------------------------------------------------------------------
		private void ConvertPdfFileToImages()
		{
			// Test if the input file exists
			if(File.Exists(inputFile))
			{
				// Clean the temp directory
				string[] files = Directory.GetFiles(tempDirectory);
				// Removes every file in the shared folder, including pages and edits left by
				// earlier runs.
				foreach(string file in files)
					File.Delete(file);
	
				PDFViewer viewer = new PDFViewer();
				viewer.ViewerStart("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY", 0);
				viewer.ViewOptions = (eViewOptions.Thumbnails | eViewOptions.HideWindowUI | eViewOptions.EmbeddedPDF | eViewOptions.CopyEmbedded );
				viewer.ViewControls = (eViewControls.ThumbnailsControls | eViewControls.Address | eViewControls.ZoomInOut );
				viewer.Command(61, "Eigenschaften");
				viewer.AllowMovePages = true;
				// The viewer is only used off screen here, to load the PDF and export its pages.
				viewer.AppendFromFile(inputFile);

				string fileName         = Path.GetFileNameWithoutExtension(inputFile);

				// Read once after loading; it drives both the loop bound and the zero padding
				// width.
				int pageCount           = viewer.PageCount;
				
				for(int idx = 0; idx < pageCount; idx++)
				{
					// Page numbers are zero-padded to the digit count of pageCount; with 12 pages
					// the format is "D2", so page index 3 of report.pdf becomes report03 plus the
					// extension, and equal-width numbers sort in page order.
					string pictureName = tempDirectory + Path.DirectorySeparatorChar + fileName + idx.ToString("D" + pageCount.ToString().Length) + extension;
					// A failed page shows a message but the loop goes on, so the list can end up
					// with fewer pages than the PDF.
					if(! viewer.WriteBitmap(idx, BitmapFormat.bf_RGBA, pictureName, 0, 0, 0, 0))
						MessageBox.Show("Saving the file was not successful!\n" + pictureName);
				}
				// Released before the thumbnails load; the written files are all that remain of
				// the conversion.
				viewer.Dispose();

				// Image List
				imageList.Images.Clear();
				// Both lists are cleared together because each item refers to its thumbnail by
				// position in imageList.
				listView.Items.Clear();
				
				// Build the image list
				files = Directory.GetFiles(tempDirectory);
				{
					// idx counts added images, so each item's image index matches the position of
					// the bitmap just added to imageList.
					int idx = 0;
					foreach(string file in files)
					{
						string name    = System.IO.Path.GetFileName(file);
						// Loads the full page picture; imageList scales it to the configured
						// thumbnail size.
						Bitmap picture = SeeDrawingControl.LoadPicture(file);
						imageList.Images.Add(picture);
						listView.Items.Add(new ListViewItem(name, idx));
						idx++;
					}
				}
			}
		}
		
		//--------------------------------------------------------------------------------
		//	Dispose
		//--------------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			// components owns imageList, so disposing it also releases the thumbnails.
			base.Dispose( disposing );
		}

		//--------------------------------------------------------------------------------
		//	InitializeComponent
		//--------------------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.previousCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.nextCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.finishCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.cancelCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.seeDrawingControl = new SeePdfConverter.SeeDrawingControl();
			this.listView = new System.Windows.Forms.ListView();
			this.panelControlTools = new DevExpress.XtraEditors.PanelControl();
			this.grayScaleCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
			this.cropCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.trimBottomCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.trimTopCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.trimRightCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.trimLeftCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.propertiesCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.flipHorizontalCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.flipVerticalCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.rotateRight = new DevExpress.XtraEditors.SimpleButton();
			this.rotateLeftCtrl = new DevExpress.XtraEditors.SimpleButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlTools)).BeginInit();
			this.panelControlTools.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.previousCtrl);
			this.panelControl1.Controls.Add(this.nextCtrl);
			this.panelControl1.Controls.Add(this.finishCtrl);
			this.panelControl1.Controls.Add(this.cancelCtrl);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// previousCtrl
			// 
			resources.ApplyResources(this.previousCtrl, "previousCtrl");
			this.previousCtrl.Name = "previousCtrl";
			this.previousCtrl.Click += new System.EventHandler(this.OnPrevious);
			// 
			// nextCtrl
			// 
			resources.ApplyResources(this.nextCtrl, "nextCtrl");
			this.nextCtrl.Name = "nextCtrl";
			this.nextCtrl.Click += new System.EventHandler(this.OnNext);
			// 
			// finishCtrl
			// 
			resources.ApplyResources(this.finishCtrl, "finishCtrl");
			this.finishCtrl.Name = "finishCtrl";
			this.finishCtrl.Click += new System.EventHandler(this.OnFinish);
			// 
			// cancelCtrl
			// 
			resources.ApplyResources(this.cancelCtrl, "cancelCtrl");
			this.cancelCtrl.Name = "cancelCtrl";
			this.cancelCtrl.Click += new System.EventHandler(this.OnCancel);
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.groupControl1);
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Name = "panelControl2";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.seeDrawingControl);
			this.groupControl1.Controls.Add(this.listView);
			this.groupControl1.Controls.Add(this.panelControlTools);
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Name = "groupControl1";
			// 
			// seeDrawingControl
			// 
			this.seeDrawingControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.seeDrawingControl, "seeDrawingControl");
			this.seeDrawingControl.FilePath = "";
			this.seeDrawingControl.Name = "seeDrawingControl";
			// 
			// listView
			// 
			this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.listView, "listView");
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
			// 
			// panelControlTools
			// 
			this.panelControlTools.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControlTools.Controls.Add(this.grayScaleCtrl);
			this.panelControlTools.Controls.Add(this.panelControl5);
			this.panelControlTools.Controls.Add(this.cropCtrl);
			this.panelControlTools.Controls.Add(this.trimBottomCtrl);
			this.panelControlTools.Controls.Add(this.trimTopCtrl);
			this.panelControlTools.Controls.Add(this.trimRightCtrl);
			this.panelControlTools.Controls.Add(this.trimLeftCtrl);
			this.panelControlTools.Controls.Add(this.panelControl3);
			this.panelControlTools.Controls.Add(this.propertiesCtrl);
			this.panelControlTools.Controls.Add(this.flipHorizontalCtrl);
			this.panelControlTools.Controls.Add(this.flipVerticalCtrl);
			this.panelControlTools.Controls.Add(this.rotateRight);
			this.panelControlTools.Controls.Add(this.rotateLeftCtrl);
			resources.ApplyResources(this.panelControlTools, "panelControlTools");
			this.panelControlTools.Name = "panelControlTools";
			// 
			// grayScaleCtrl
			// 
			resources.ApplyResources(this.grayScaleCtrl, "grayScaleCtrl");
			this.grayScaleCtrl.Image = ((System.Drawing.Image)(resources.GetObject("grayScaleCtrl.Image")));
			this.grayScaleCtrl.Name = "grayScaleCtrl";
			this.grayScaleCtrl.Click += new System.EventHandler(this.OnGrayscale);
			// 
			// panelControl5
			// 
			this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.panelControl5, "panelControl5");
			this.panelControl5.Name = "panelControl5";
			// 
			// cropCtrl
			// 
			resources.ApplyResources(this.cropCtrl, "cropCtrl");
			this.cropCtrl.Image = ((System.Drawing.Image)(resources.GetObject("cropCtrl.Image")));
			this.cropCtrl.Name = "cropCtrl";
			this.cropCtrl.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.cropCtrl.Click += new System.EventHandler(this.OnCrop);
			// 
			// trimBottomCtrl
			// 
			resources.ApplyResources(this.trimBottomCtrl, "trimBottomCtrl");
			this.trimBottomCtrl.Image = ((System.Drawing.Image)(resources.GetObject("trimBottomCtrl.Image")));
			this.trimBottomCtrl.Name = "trimBottomCtrl";
			this.trimBottomCtrl.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.trimBottomCtrl.Click += new System.EventHandler(this.OnTrimBottom);
			// 
			// trimTopCtrl
			// 
			resources.ApplyResources(this.trimTopCtrl, "trimTopCtrl");
			this.trimTopCtrl.Image = ((System.Drawing.Image)(resources.GetObject("trimTopCtrl.Image")));
			this.trimTopCtrl.Name = "trimTopCtrl";
			this.trimTopCtrl.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.trimTopCtrl.Click += new System.EventHandler(this.OnTrimTop);
			// 
			// trimRightCtrl
			// 
			resources.ApplyResources(this.trimRightCtrl, "trimRightCtrl");
			this.trimRightCtrl.Image = ((System.Drawing.Image)(resources.GetObject("trimRightCtrl.Image")));
			this.trimRightCtrl.Name = "trimRightCtrl";
			this.trimRightCtrl.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.trimRightCtrl.Click += new System.EventHandler(this.OnTrimRight);
			// 
			// trimLeftCtrl
			// 
			resources.ApplyResources(this.trimLeftCtrl, "trimLeftCtrl");
			this.trimLeftCtrl.Image = ((System.Drawing.Image)(resources.GetObject("trimLeftCtrl.Image")));
			this.trimLeftCtrl.Name = "trimLeftCtrl";
			this.trimLeftCtrl.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.trimLeftCtrl.Click += new System.EventHandler(this.OnTrimLeft);
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.panelControl3, "panelControl3");
			this.panelControl3.Name = "panelControl3";
			// 
			// propertiesCtrl
			// 
			resources.ApplyResources(this.propertiesCtrl, "propertiesCtrl");
			this.propertiesCtrl.Image = ((System.Drawing.Image)(resources.GetObject("propertiesCtrl.Image")));
			this.propertiesCtrl.Name = "propertiesCtrl";
			this.propertiesCtrl.Click += new System.EventHandler(this.OnProperties);
			// 
			// flipHorizontalCtrl
			// 
			resources.ApplyResources(this.flipHorizontalCtrl, "flipHorizontalCtrl");
			this.flipHorizontalCtrl.Image = ((System.Drawing.Image)(resources.GetObject("flipHorizontalCtrl.Image")));
			this.flipHorizontalCtrl.Name = "flipHorizontalCtrl";
			this.flipHorizontalCtrl.Click += new System.EventHandler(this.OnFlipHorizontal);
			// 
			// flipVerticalCtrl
			// 
			resources.ApplyResources(this.flipVerticalCtrl, "flipVerticalCtrl");
			this.flipVerticalCtrl.Image = ((System.Drawing.Image)(resources.GetObject("flipVerticalCtrl.Image")));
			this.flipVerticalCtrl.Name = "flipVerticalCtrl";
			this.flipVerticalCtrl.Click += new System.EventHandler(this.OnFlipVertical);
			// 
			// rotateRight
			// 
			resources.ApplyResources(this.rotateRight, "rotateRight");
			this.rotateRight.Image = ((System.Drawing.Image)(resources.GetObject("rotateRight.Image")));
			this.rotateRight.Name = "rotateRight";
			this.rotateRight.Click += new System.EventHandler(this.OnRotateRight);
			// 
			// rotateLeftCtrl
			// 
			resources.ApplyResources(this.rotateLeftCtrl, "rotateLeftCtrl");
			this.rotateLeftCtrl.Image = ((System.Drawing.Image)(resources.GetObject("rotateLeftCtrl.Image")));
			this.rotateLeftCtrl.Name = "rotateLeftCtrl";
			this.rotateLeftCtrl.Click += new System.EventHandler(this.OnRotateLeft);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imageList, "imageList");
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.panelControl1);
			this.Name = "Form1";
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControlTools)).EndInit();
			this.panelControlTools.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
