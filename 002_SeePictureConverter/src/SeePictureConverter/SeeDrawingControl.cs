/*
 * Shows one picture file scaled to fit the control and edits that file in place. OnDraw loads the
 * file named by FilePath; each tool handler builds a new Bitmap from the current one and hands it
 * to Replace, which disposes the old bitmap, and Save then writes the new one over the same file
 * in the format it was loaded with and repaints. The picture and its format are state that all
 * handlers share, so OnDraw must succeed before any tool or OnProperties runs, or they meet a null
 * picture. Crop and trim find the content through ContentBounds, which counts near-white pixels as
 * blank.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SeePdfConverter
{
	public class SeeDrawingControl : UserControl
	{
		//--------------------------------------------------------------------------------
		//	members
		//--------------------------------------------------------------------------------
		private const int Blank = 240;

		/// <summary>
		/// Must be set before OnDraw; with the empty default, File.ReadAllBytes throws
		/// ArgumentException.
		/// </summary>
		private string filePath = "";
		private Bitmap picture;
		/// <summary>
		/// Kept apart from the bitmap because every edited copy (Clone, new Bitmap) reports an
		/// in-memory raw format; Save uses this one so a JPEG stays a JPEG and a GIF a GIF after
		/// any number of edits.
		/// </summary>
		private ImageFormat pictureFormat;

		//--------------------------------------------------------------------------------
		//	properties
		//--------------------------------------------------------------------------------
		public string FilePath 
		{
			get
			{
				return filePath;
			}
			set
			{
				// Only stores the path; the shown picture changes when OnDraw is called.
				filePath = value;
			}
		}

		//--------------------------------------------------------------------------------
		//	construction
		//--------------------------------------------------------------------------------
		public SeeDrawingControl()
		{
			// Double buffering stops flicker, and ResizeRedraw repaints the whole control on a
			// resize so the fit scale is worked out again.
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		//--------------------------------------------------------------------------------
		//	LoadPicture: the file stays unlocked
		//--------------------------------------------------------------------------------
		public static Bitmap LoadPicture(string path)
		{
			// The bytes are read first, so the file is not held open and Save can overwrite the
			// same path later; the stream stays open because a Bitmap built from a stream needs it
			// for the bitmap's lifetime.
			return new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
		}

		//--------------------------------------------------------------------------------
		//	ondraw
		//--------------------------------------------------------------------------------
		public void OnDraw()
		{
			// Loading comes before the old picture is disposed: if the file is no image (the tests
			// feed it a PDF and get an ArgumentException), the previous picture and format stay as
			// they were.
			Bitmap loaded = LoadPicture(filePath);
			pictureFormat = loaded.RawFormat;
			if (picture != null)
				picture.Dispose();
			picture       = loaded;
			Invalidate();
		}

		//--------------------------------------------------------------------------------
		//	onpaint: the picture scaled to fit
		//--------------------------------------------------------------------------------
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (picture == null)
				return;
			// One scale for both axes keeps the aspect ratio and can enlarge as well as shrink: a
			// 267 x 134 picture in a 400 x 300 client gets min(1.498, 2.239) = 1.498, so it is
			// drawn 400 x 200.7 at y = 49.6, centred.
			float scale = Math.Min((float)ClientSize.Width / picture.Width, (float)ClientSize.Height / picture.Height);
			float width  = picture.Width * scale;
			float height = picture.Height * scale;
			e.Graphics.DrawImage(picture, (ClientSize.Width - width) / 2, (ClientSize.Height - height) / 2, width, height);
		}

		//--------------------------------------------------------------------------------
		//	tools
		//--------------------------------------------------------------------------------
		public void OnRotateLeft(object sender, EventArgs e)
		{
			// Rotate270 turns a quarter counterclockwise, which is a turn to the left.
			Transform(RotateFlipType.Rotate270FlipNone);
		}

		public void OnRotateRight(object sender, EventArgs e)
		{
			Transform(RotateFlipType.Rotate90FlipNone);
		}

		public void OnFlipHorizontal(object sender, EventArgs e)
		{
			Transform(RotateFlipType.RotateNoneFlipX);
		}

		public void OnFlipVertical(object sender, EventArgs e)
		{
			Transform(RotateFlipType.RotateNoneFlipY);
		}

		public void OnGrayscale(object sender, EventArgs e)
		{
			// an indexed picture (GIF) cannot be drawn on: its gray copy is in full colour, at its resolution
			bool indexed = (picture.PixelFormat & PixelFormat.Indexed) != 0;
			Bitmap gray = indexed ? new Bitmap(picture) : picture.Clone(new Rectangle(0, 0, picture.Width, picture.Height), picture.PixelFormat);
			if (indexed)
				gray.SetResolution(picture.HorizontalResolution, picture.VerticalResolution);
			ImageAttributes attributes = new ImageAttributes();
			// These weights sum to 1 and each input channel adds its weight to all three outputs,
			// so R, G and B come out equal: pure red (255, 0, 0) becomes about 76 in each; the
			// fourth row keeps alpha unchanged.
			float[] luminance = { 0.299f, 0.587f, 0.114f };
			attributes.SetColorMatrix(new ColorMatrix(new float[][] {
				new float[] { luminance[0], luminance[0], luminance[0], 0, 0 },
				new float[] { luminance[1], luminance[1], luminance[1], 0, 0 },
				new float[] { luminance[2], luminance[2], luminance[2], 0, 0 },
				new float[] { 0, 0, 0, 1, 0 },
				new float[] { 0, 0, 0, 0, 1 } }));
			// The Graphics is disposed before Replace saves, so the drawing is complete in the
			// bitmap that is written.
			using (Graphics graphics = Graphics.FromImage(gray))
				graphics.DrawImage(picture, new Rectangle(0, 0, gray.Width, gray.Height), 0, 0, picture.Width, picture.Height, GraphicsUnit.Pixel, attributes);
			attributes.Dispose();
			Replace(gray);
		}

		public void OnCrop(object sender, EventArgs e)
		{
			// On a picture with no content ContentBounds is empty and Cut leaves the picture and
			// the file untouched.
			Cut(ContentBounds());
		}

		public void OnTrimLeft(object sender, EventArgs e)
		{
			Rectangle content = ContentBounds();
			// Each trim cuts only one side, at the content's edge, and keeps the full extent on
			// the other three.
			Cut(Rectangle.FromLTRB(content.Left, 0, picture.Width, picture.Height));
		}

		public void OnTrimRight(object sender, EventArgs e)
		{
			Rectangle content = ContentBounds();
			Cut(Rectangle.FromLTRB(0, 0, content.Right, picture.Height));
		}

		public void OnTrimTop(object sender, EventArgs e)
		{
			Rectangle content = ContentBounds();
			Cut(Rectangle.FromLTRB(0, content.Top, picture.Width, picture.Height));
		}

		public void OnTrimBottom(object sender, EventArgs e)
		{
			Rectangle content = ContentBounds();
			Cut(Rectangle.FromLTRB(0, 0, picture.Width, content.Bottom));
		}

		public void OnProperties(object sender, EventArgs e)
		{
			// The figures come from the bitmap in memory, which after an edit is the one just
			// saved.
			MessageBox.Show(this,
				"File: " + Path.GetFileName(filePath) + "\n" +
				"Size: " + picture.Width + " x " + picture.Height + " pixels\n" +
				"Resolution: " + picture.HorizontalResolution + " x " + picture.VerticalResolution + " dpi",
				"Properties");
		}

		//--------------------------------------------------------------------------------
		//	helpers: every edit is saved back to the file in the picture's own format
		//--------------------------------------------------------------------------------
		// a copy that was never drawn is turned: libgdiplus corrupts its heap turning a drawn 24-bit bitmap in place;
		// copies keep the resolution, which a JPEG without one (0 dpi) could not be given back
		private void Transform(RotateFlipType type)
		{
			Bitmap turned = picture.Clone(new Rectangle(0, 0, picture.Width, picture.Height), picture.PixelFormat);
			turned.RotateFlip(type);
			Replace(turned);
		}

		private void Replace(Bitmap edited)
		{
			// Replace takes ownership of the edited bitmap; callers must not dispose it
			// afterwards.
			picture.Dispose();
			picture = edited;
			Save();
		}

		private void Save()
		{
			// Every edit overwrites the file at once, so the file's earlier content is gone after
			// the first tool; this works because LoadPicture left the file unlocked.
			picture.Save(filePath, pictureFormat);
			Invalidate();
		}

		// the smallest rectangle that holds every pixel that is not blank (white)
		private Rectangle ContentBounds()
		{
			// Asking for 32-bit ARGB converts any format, indexed ones included, to one int per
			// pixel; at 4 bytes a pixel a row is exactly Width ints, so the copy can read all rows
			// as one array.
			BitmapData data = picture.LockBits(new Rectangle(0, 0, picture.Width, picture.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			int[] pixels = new int[data.Width * data.Height];
			System.Runtime.InteropServices.Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
			picture.UnlockBits(data);
			// Left and top start past the last index and right and bottom at -1, so the first
			// content pixel sets all four; if none is found, right stays -1.
			int left = data.Width, top = data.Height, right = -1, bottom = -1;
			for (int y = 0; y < data.Height; y++)
			{
				for (int x = 0; x < data.Width; x++)
				{
					Color color = Color.FromArgb(pixels[y * data.Width + x]);
					// A pixel is blank only when all three channels are 240 or more; alpha is not
					// looked at.
					if (color.R >= Blank && color.G >= Blank && color.B >= Blank)
						continue;
					left   = Math.Min(left, x);
					right  = Math.Max(right, x);
					top    = Math.Min(top, y);
					bottom = Math.Max(bottom, y);
				}
			}
			// Adding 1 makes right and bottom exclusive as FromLTRB expects: content from x 27 to
			// 107 gives a width of 107 - 27 + 1 = 81.
			return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
		}

		private void Cut(Rectangle area)
		{
			// An empty area, as from an all-blank picture, skips the cut and the save.
			if (area.Width <= 0 || area.Height <= 0)
				return;
			Bitmap part = picture.Clone(area, picture.PixelFormat);
			Replace(part);
		}
	}
}
