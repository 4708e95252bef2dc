/*
 * Runs SeePdfConverter's Form1 on a two-page PDF and checks what a user would see: each page
 * becomes an image file in a SeePdfConverter temp folder and a list item, Next and Previous switch
 * between the list and a SeeDrawingControl, each tool button rewrites the shown file, and Finish
 * and Cancel set the dialog result and the output file. Controls are reached by name through
 * Ui.Find, and message boxes are closed, with their text kept, by Ui.ClosingDialogs. Dispose
 * closes every open form after each test, since xUnit makes a new instance for each.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SeePdfConverter;
using Xunit;

namespace SeeElectricalBuilding.Tests
{
    public class ConverterTests : IDisposable
    {
        /// <summary>
        /// The PDF sits beside the test binaries; the tests expect its first page to be landscape
        /// and its second portrait.
        /// </summary>
        private static readonly string Pdf = Path.Combine(Ui.Bin, "two-pages.pdf");
        /// <summary>
        /// The folder where Form1 writes the page pictures, named by the PDF's name plus a page
        /// index from 0.
        /// </summary>
        private static readonly string Temp = Path.Combine(Path.GetTempPath(), "SeePdfConverter");

        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// Pump lets the form finish loading and converting before the test looks at it.
        /// </summary>
        private static Form1 Open(string extension = ".jpeg", string output = "")
        {
            var form = new Form1 { InputFile = Pdf, OutputFile = output, Extension = extension };
            form.Show();
            Ui.Pump();
            return form;
        }

        private static SeeDrawingControl ShowPage(Form1 form, string name)
        {
            // Single throws if the page name is missing or appears twice, so a wrong name fails
            // the test here.
            Ui.Find<ListView>(form, "listView").Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
            Ui.Find<Button>(form, "nextCtrl").PerformClick();
            var drawing = Ui.Find<SeeDrawingControl>(form, "seeDrawingControl");
            // Refresh paints at once, so OnPaint has run with the loaded picture before any check.
            drawing.Refresh();
            return drawing;
        }

        private static bool IsContent(Color color)
        {
            // The same rule as the control's blank test: content is any pixel with a channel below
            // 240.
            return color.R < 240 || color.G < 240 || color.B < 240;
        }

        [Fact]
        public void OnLoad_EveryPageBecomesAPictureAndAThumbnail()
        {
            var form = Open();

            // Sorted, because only the set of names is checked, not the list's order.
            var names = Ui.Find<ListView>(form, "listView").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n);
            Assert.Equal(new[] { "two-pages0.jpeg", "two-pages1.jpeg" }, names);
            using (Bitmap first = SeeDrawingControl.LoadPicture(Path.Combine(Temp, "two-pages0.jpeg")))
            using (Bitmap second = SeeDrawingControl.LoadPicture(Path.Combine(Temp, "two-pages1.jpeg")))
            {
                Assert.Equal(ImageFormat.Jpeg, first.RawFormat);
                Assert.True(first.Width > first.Height);
                Assert.True(second.Width < second.Height);
            }
        }

        [Fact]
        public void WithoutAnInputFile_TheOpenDialogAsks_AndCancelClosesTheWindow()
        {
            var form = new Form1 { InputFile = "" };

            // Without an input file, Show asks through an open dialog; cancelling it must close
            // and dispose the form.
            var dialogs = Ui.ClosingDialogs(() => form.Show());

            Assert.Equal(new[] { "Open PDF Document" }, dialogs);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void NextShowsTheSelectedPageWithTheTools_AndPreviousGoesBackToTheList()
        {
            var form = Open();
            var drawing = ShowPage(form, "two-pages1.jpeg");

            Assert.True(drawing.Visible);
            Assert.True(Ui.Find<Control>(form, "panelControlTools").Visible);
            Assert.False(Ui.Find<ListView>(form, "listView").Visible);
            Assert.Equal(Path.Combine(Temp, "two-pages1.jpeg"), Path.GetFullPath(drawing.FilePath));
            drawing.FilePath = Pdf;
            // A PDF is no image, so OnDraw throws; the properties that follow still show page 1's
            // 134 x 200, proving the failed load kept the old picture.
            Assert.ThrowsAny<ArgumentException>(() => drawing.OnDraw());
            var messages = Ui.ClosingDialogs(() => Ui.Find<Button>(form, "propertiesCtrl").PerformClick());
            Assert.Contains("Size: 134 x 200 pixels", messages.Single());

            Ui.Find<Button>(form, "previousCtrl").PerformClick();
            Assert.True(Ui.Find<ListView>(form, "listView").Visible);
            Assert.False(drawing.Visible);
        }

        // Page 0 is 267 x 134 pixels; its red rectangle covers about x 27..107 and y 13..67:
        // the probe lies in it after the edit, and (for turns and flips) outside it before.
        [Theory]
        [InlineData("rotateLeftCtrl", 134, 267, 20, 236)]
        [InlineData("rotateRight", 134, 267, 113, 30)]
        [InlineData("flipHorizontalCtrl", 267, 134, 236, 20)]
        [InlineData("flipVerticalCtrl", 267, 134, 30, 113)]
        [InlineData("grayScaleCtrl", 267, 134, 30, 20)]
        [InlineData("grayScaleCtrl", 267, 134, 30, 20, ".gif")]
        [InlineData("cropCtrl", 81, 54, 1, 1)]
        [InlineData("trimLeftCtrl", 241, 134, 1, 20)]
        [InlineData("trimRightCtrl", 107, 134, 30, 20)]
        [InlineData("trimTopCtrl", 267, 121, 30, 1)]
        [InlineData("trimBottomCtrl", 267, 67, 30, 20)]
        public void EachTool_ChangesThePictureAndItsFile(string tool, int width, int height, int x, int y, string extension = ".png")
        {
            // Probes are traced through each edit: a left turn maps a pixel (x, y) of the 267 x
            // 134 page to (y, 266 - x), so (30, 20) inside the red rectangle lands on the probe
            // (20, 236); sizes are checked within 2 pixels either way.
            var form = Open(extension);
            var drawing = ShowPage(form, "two-pages0" + extension);

            Ui.Find<Button>(form, tool).PerformClick();

            using (Bitmap saved = SeeDrawingControl.LoadPicture(drawing.FilePath))
            {
                // The saved file keeps the format it was loaded in: GIF stays GIF, PNG stays PNG.
                Assert.Equal(extension == ".gif" ? ImageFormat.Gif : ImageFormat.Png, saved.RawFormat);
                Assert.InRange(saved.Width, width - 2, width + 2);
                Assert.InRange(saved.Height, height - 2, height + 2);
                Color probe = saved.GetPixel(x, y);
                Assert.True(IsContent(probe));
                // Gray pixels have three equal channels, which the colour test above does not
                // check.
                if (tool == "grayScaleCtrl")
                    Assert.True(probe.R == probe.G && probe.G == probe.B);
            }
        }

        [Fact]
        public void Properties_ShowsTheFileNameSizeAndResolution()
        {
            var form = Open(".png");
            ShowPage(form, "two-pages0.png");

            var messages = Ui.ClosingDialogs(() => Ui.Find<Button>(form, "propertiesCtrl").PerformClick());

            // Lines are separated by a bare \n, and the rendered page is expected at 96 dpi.
            Assert.Equal(new[] { "File: two-pages0.png\nSize: 267 x 134 pixels\nResolution: 96 x 96 dpi" }, messages);
        }

        [Fact]
        public void Finish_CopiesTheEditedPictureToTheOutputFile_AndCancelCancels()
        {
            // A fresh name keeps runs apart, and the earlier text shows that Finish overwrites an
            // existing file.
            string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpeg");
            File.WriteAllText(output, "an earlier output");
            var form = Open(output: output);
            var drawing = ShowPage(form, "two-pages0.jpeg");
            foreach (string tool in new[] { "rotateRight", "grayScaleCtrl", "cropCtrl" })
                Ui.Find<Button>(form, tool).PerformClick();
            Ui.Find<Button>(form, "finishCtrl").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            using (Bitmap saved = SeeDrawingControl.LoadPicture(output))
                Assert.InRange(saved.Width, 52, 56);
            // Finish copies the edited file byte for byte to the output.
            Assert.Equal(File.ReadAllBytes(drawing.FilePath), File.ReadAllBytes(output));

            form = Open();
            ShowPage(form, "two-pages1.jpeg");
            Ui.Find<Button>(form, "finishCtrl").PerformClick();
            // With no output file given, Finish names the shown page's own file as the output.
            Assert.Equal(Path.Combine(Temp, "two-pages1.jpeg"), Path.GetFullPath(form.OutputFile));

            form = Open();
            Ui.Find<Button>(form, "cancelCtrl").PerformClick();
            // Cancel is reached straight from the list, without showing a page.
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
        }
    }
}
