// Stand-in for WPViewPDF's PDFViewer (a commercial PDF viewer no registry serves): only the members
// that SeePdfConverter calls. The work is done by Debian's poppler-utils (pdfinfo, pdftoppm).
// ViewerStart accepts no key: the viewer runs unlicensed.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;

namespace WPViewPDF
{
    [Flags]
    public enum eViewOptions
    {
        Thumbnails = 1,
        HideWindowUI = 2,
        EmbeddedPDF = 4,
        CopyEmbedded = 8
    }

    [Flags]
    public enum eViewControls
    {
        ThumbnailsControls = 1,
        Address = 2,
        ZoomInOut = 4
    }

    public enum BitmapFormat
    {
        bf_RGBA
    }

    public class PDFViewer : IDisposable
    {
        private const int Resolution = 96;
        private string _licenseName;
        private string _licenseKey;
        private string _document;
        private int _pageCount;

        public eViewOptions ViewOptions { get; set; }
        public eViewControls ViewControls { get; set; }
        public bool AllowMovePages { get; set; }

        public void ViewerStart(string licenseName, string licenseKey, int options)
        {
            _licenseName = licenseName;
            _licenseKey = licenseKey;
        }

        /// <summary>
        /// Both arguments are ignored in this stub, unlike WPViewPDF, where the number selects a
        /// viewer command to carry out.
        /// </summary>
        public void Command(int command, string parameter)
        {
        }

        /// <summary>
        /// Each call replaces the stored path and page count, unlike WPViewPDF, which adds the
        /// file's pages to the open document.
        /// </summary>
        public void AppendFromFile(string path)
        {
            _document = path;
            Match pages = Regex.Match(Run("pdfinfo", Quote(path)), @"^Pages:\s*(\d+)", RegexOptions.Multiline);
            _pageCount = pages.Success ? int.Parse(pages.Groups[1].Value) : 0;
        }

        public int PageCount
        {
            get
            {
                return _pageCount;
            }
        }

        /// <summary>Writes the page (0-based) as a picture in the format that the path's extension names.</summary>
        public bool WriteBitmap(int page, BitmapFormat format, string path, int a, int b, int c, int d)
        {
            ImageFormat imageFormat = FormatOf(Path.GetExtension(path));
            if (imageFormat == null || page < 0 || page >= PageCount)
                return false;
            string prefix = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Run("pdftoppm", string.Format("-f {0} -l {0} -r {1} -png -singlefile {2} {3}", page + 1, Resolution,
                Quote(_document), Quote(prefix)));
            if (!File.Exists(prefix + ".png"))
                return false;
            using (Image picture = Image.FromFile(prefix + ".png"))
                picture.Save(path, imageFormat);
            File.Delete(prefix + ".png");
            return true;
        }

        public void Dispose()
        {
        }

        private static ImageFormat FormatOf(string extension)
        {
            switch (extension.ToLowerInvariant())
            {
                case ".jpeg":
                case ".jpg": return ImageFormat.Jpeg;
                case ".png": return ImageFormat.Png;
                case ".bmp": return ImageFormat.Bmp;
                case ".gif": return ImageFormat.Gif;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                default: return null;
            }
        }

        private static string Quote(string argument)
        {
            return "\"" + argument.Replace("\"", "\\\"") + "\"";
        }

        private static string Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(start))
            {
                process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
