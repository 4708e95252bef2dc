/*
 * Checks the SeeEyeShotViewer program in two ways: by starting its executable with different
 * arguments and reading its log and console output, and by building SeeViewer forms directly and
 * inspecting the entities, layers, selection, menus and keys of their layout. WriteProject and
 * Component write small throwaway projects with four declared layers, and Layer and Kinds turn
 * entities back into layer names and per-layer summaries for the assertions. xUnit creates a new
 * instance for each test and calls Dispose after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using SeeEyeShotViewer;
using Xunit;

namespace SeeElectricalBuilding.Tests
{
    public class ViewerTests : IDisposable
    {
        private static readonly string Sample = Path.Combine(Ui.Bin, "SeeEyeShotViewer.xml");
        /// <summary>
        /// Several runs share this log, so tests read only the text added after they start.
        /// </summary>
        private static readonly string Log = Path.Combine(Ui.Bin, "SeeEyeShotViewer.log");

        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// The file gets a unique name in the temp folder and is not deleted afterwards. Layer ids
        /// 1 to 4 are declared, so geometry on any other id has no layer.
        /// </summary>
        private static string WriteProject(string components, string language = "0")
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path, "<Project language=\"" + language + "\"><Layers>" +
                "<Layer id=\"1\" name=\"2D/3D Plan\" selectable=\"Off\"/><Layer id=\"2\" name=\"Text\" selectable=\"Off\"/>" +
                "<Layer id=\"3\" name=\"Cables\" selectable=\"On\"/><Layer id=\"4\" name=\"Cubes\" selectable=\"On\"/>" +
                "</Layers><Components>" + components + "</Components></Project>");
            return path;
        }

        /// <summary>
        /// The angle is in degrees: the test below passes "90.0" and expects the point (100,0) to
        /// turn onto the Y axis.
        /// </summary>
        private static string Component(string geometry, string angle = "0")
        {
            return "<Component name=\"C\" description=\"D\" angle=\"" + angle + "\">" + geometry + "</Component>";
        }

        /// <summary>
        /// Layer names can carry a trailing space, as in "Cube4004 ", and the assertions compare
        /// them exactly.
        /// </summary>
        private static string Layer(SeeViewer viewer, Entity entity)
        {
            return viewer.seeViewerLayout.Layers[entity.LayerIndex].Name;
        }

        /// <summary>
        /// Groups entities by the first four characters of their layer name and gives each group as
        /// "count types". For example, a cube's six faces give "Cube" → "6 Quad". Substring throws
        /// if a layer name is shorter than four characters.
        /// </summary>
        private static Dictionary<string, string> Kinds(SeeViewer viewer)
        {
            return viewer.seeViewerLayout.Entities.GroupBy(e => Layer(viewer, e).Substring(0, 4))
                .ToDictionary(g => g.Key, g => g.Count() + " " + string.Join(",", g.Select(e => e.GetType().Name).Distinct()));
        }

        [Fact]
        public void WithoutArgument_OpensTheSampleBesideTheProgram_AndLogsTheRun_OrStopsAtNotFound()
        {
            // The program and its files are copied into a fresh folder so this test can delete the
            // sample and the log without touching the shared copy.
            string program = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(program);
            foreach (string file in Directory.GetFiles(Ui.Bin, "*.dll").Concat(Directory.GetFiles(Ui.Bin, "SeeEyeShotViewer.*")))
                File.Copy(file, Path.Combine(program, Path.GetFileName(file)));
            File.Delete(Path.Combine(program, "SeeEyeShotViewer.log"));
            string log = Path.Combine(program, "SeeEyeShotViewer.log");
            // Each log line has a 20-character prefix, which the asserts strip before comparing.
            string[] steps = { "SeeEyeShotViewer started", "Begin parsing the xml file", "Xml file imported successfully" };

            using (var run = Ui.Start("SeeEyeShotViewer.exe", "", Path.GetTempPath(), program))
            {
                // Waits for exactly the three steps of a successful import. The window stays open,
                // so the run is killed.
                Assert.True(Ui.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 3));
                Assert.Equal(steps, File.ReadAllLines(log).Select(l => l.Substring(20)));
                run.Kill();
            }

            // With the sample gone, only the start is logged, and the process keeps waiting on its
            // not-found message.
            File.Delete(log);
            File.Delete(Path.Combine(program, "SeeEyeShotViewer.xml"));
            using (var run = Ui.Start("SeeEyeShotViewer.exe", "", Path.GetTempPath(), program))
            {
                Assert.True(Ui.WaitFor(() => File.Exists(log)));
                Assert.False(run.WaitForExit(3000), "the not found message waits for the user");
                Assert.Equal(steps.Take(1), File.ReadAllLines(log).Select(l => l.Substring(20)));
                run.Kill();
            }
        }

        [Theory]
        [InlineData("/?")]
        [InlineData("/x")]
        public void ASwitch_WritesTheHelpAndEnds(string option)
        {
            using (var run = Ui.Start("SeeEyeShotViewer.exe", option, Ui.Bin))
            {
                // Standard output is read to its end before waiting, so a full output pipe cannot
                // block the process from exiting.
                string output = run.StandardOutput.ReadToEnd();
                Assert.True(run.WaitForExit(30000));
                Assert.Contains("Usage: SeeEyeShotViewer.exe [file.xml]", output);
            }
        }

        [Fact]
        public void AFileArgument_IsFoundFromTheCurrentFolderOrTheProgramsOnes_ElseTheHelp()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // "some.xml" exists only in the current folder, while "SeeEyeShotViewer.xml" is absent
            // there and must be found beside the program.
            File.Copy(Sample, Path.Combine(folder, "some.xml"));
            foreach (string file in new[] { "some.xml", "SeeEyeShotViewer.xml" })
            {
                // The log's length before the run marks where this run's text starts. The cast
                // assumes the log stays under 2 GB.
                long before = File.Exists(Log) ? new FileInfo(Log).Length : 0;
                using (var run = Ui.Start("SeeEyeShotViewer.exe", file, folder))
                {
                    Assert.True(Ui.WaitFor(() => File.Exists(Log) && File.ReadAllText(Log).Substring((int) before).Contains("Xml file imported successfully")), file);
                    run.Kill();
                }
            }

            using (var run = Ui.Start("SeeEyeShotViewer.exe", "missing.xml", folder))
            {
                // Only the first line of the help is checked. The process then waits for the user
                // instead of exiting.
                string output = run.StandardOutput.ReadLine();
                Assert.StartsWith("SeeEyeShotViewer: shows a building", output);
                Assert.False(run.WaitForExit(3000), "the not found message waits for the user");
                run.Kill();
            }
        }

        [Fact]
        public void Import_TurnsEachGeometryIntoItsEntitiesOnItsLayers()
        {
            // Importing happens in the constructor, so the form does not need to be shown for
            // these checks.
            var viewer = new SeeViewer(Sample);

            Assert.Equal("Close", viewer.Controls["close"].Text);
            Assert.Equal(new[] { "2D/3D Plan", "Text", "Cables", "Cubes" }, viewer.ALayersDictionary.Values.Select(l => l.Name));
            // Keys are the first four characters of the layer names. For example, a wall gives six
            // Quads, a pipe two Bars and a sphere one Joint.
            var expected = new Dictionary<string, string>
            {
                { "Poly", "2 LinearPath" }, { "Wall", "6 Quad" }, { "Line", "1 Line" }, { "Elli", "1 EllipticalArc" },
                { "Text", "1 Text" }, { "Pipe", "2 Bar" }, { "Cube", "6 Quad" }, { "Sphr", "1 Joint" }, { "Pris", "6 Quad" }
            };
            Assert.Equal(expected, Kinds(viewer));
            Assert.Equal("Cube4004 ", Layer(viewer, viewer.seeViewerLayout.Entities.OfType<Quad>().First(q => Layer(viewer, q).StartsWith("Cube"))));
            // The ellipse's second and third vertices must match to 6 decimals.
            var ellipse = viewer.seeViewerLayout.Entities.OfType<EllipticalArc>().Single().Vertices;
            Assert.Equal(ellipse[1].X, ellipse[2].X, 6);
            Assert.Equal(ellipse[1].Y, ellipse[2].Y, 6);
        }

        [Fact]
        public void Import_ReadsLanguageDecimalsAndAngle_AndSkipsUndeclaredLayers()
        {
            // Coordinates are divided by 100: 12.5 becomes 0.125 and 250 becomes 2.5. The third
            // line is on undeclared layer 9 and is dropped, so only 2 entities remain.
            string path = WriteProject(
                Component("<Line><Start>12.5,0,0</Start><End>0,250,0</End><Layer>1</Layer></Line>") +
                Component("<Polyline><Point>0,0,0</Point><Point>100,0,0</Point><Layer>1</Layer></Polyline>", "90.0") +
                Component("<Line><Start>0,0,0</Start><End>1,1,1</End><Layer>9</Layer></Line>"), "1");
            var viewer = new SeeViewer(path);

            Assert.Equal("Fermer", viewer.Controls["close"].Text);
            Assert.Equal(2, viewer.seeViewerLayout.Entities.Count);
            var line = viewer.seeViewerLayout.Entities.OfType<Line>().Single();
            Assert.Equal(0.125, line.Vertices[0].X, 6);
            Assert.Equal(2.5, line.Vertices[1].Y, 6);
            var turned = viewer.seeViewerLayout.Entities.OfType<LinearPath>().Single().Vertices[1];
            // After the 90° turn and scaling, (100,0) lands at about (0,1).
            Assert.Equal(0, turned.X, 2);
            Assert.Equal(1, turned.Y, 2);
        }

        /// <summary>
        /// Side faces equal the point count and the rest are cap faces. For example, 7 points give
        /// 7 sides plus 6 cap faces, which makes 13.
        /// </summary>
        [Theory]
        [InlineData(4, 6)]
        [InlineData(7, 13)]
        [InlineData(8, 12)]
        [InlineData(12, 18)]
        public void APrism_GetsTheFacesOfItsOutline(int points, int faces)
        {
            var outlines = new Dictionary<int, string>
            {
                { 4, "0,0 100,0 100,100 0,100" },
                { 7, "0,0 400,0 400,200 300,200 200,300 200,400 0,400" },
                { 8, "0,0 300,0 300,100 200,100 200,300 100,300 100,100 0,100" },
                { 12, "100,0 200,0 200,100 300,100 300,200 200,200 200,300 100,300 100,200 0,200 0,100 100,100" }
            };
            // Each "x,y" pair becomes a point with z set to 0.
            string outline = string.Concat(outlines[points].Split(' ').Select(p => "<Point>" + p + ",0</Point>"));
            var viewer = new SeeViewer(WriteProject(Component("<Prism>" + outline + "<Height>100</Height><Layer>4</Layer></Prism>")));

            Assert.Equal(faces, viewer.seeViewerLayout.Entities.Count);
        }

        [Fact]
        public void TheSelectedComponent_StartsSelectedAsAWhole_AndEscapeClearsTheSelection()
        {
            var viewer = new SeeViewer(Sample);
            var selected = viewer.seeViewerLayout.Entities.Where(e => e.Selected).ToList();

            // The sample's selected component covers 7 entities, all on layers ending "4004 ", and
            // the footer shows "name - description".
            Assert.Equal(7, selected.Count);
            Assert.All(selected, e => Assert.EndsWith("4004 ", Layer(viewer, e)));
            Assert.Equal("S1 - Double socket", viewer.Controls["foot"].Text);

            // The form must be shown and active and the layout focused, or the Escape key would
            // not reach it.
            viewer.Show();
            viewer.Activate();
            viewer.seeViewerLayout.Focus();
            Ui.Key("Escape");
            Assert.DoesNotContain(viewer.seeViewerLayout.Entities, e => e.Selected);

            // The selected="On" attribute marks a component as selected at import.
            viewer = new SeeViewer(WriteProject("<Component name=\"B\" description=\"Bell\" selected=\"On\">" +
                "<Sphere><Reference>0,0,0</Reference><Radius>10</Radius><Layer>4</Layer></Sphere></Component>"));
            Assert.True(viewer.seeViewerLayout.Entities.Single().Selected);
            Assert.Equal("B - Bell", viewer.Controls["foot"].Text);
        }

        [Fact]
        public void TheContextMenuItems_ToggleTheirEntities()
        {
            var viewer = new SeeViewer(Sample);
            // The cast throws if the menu contains anything other than menu items, such as a
            // separator.
            var items = viewer.seeViewerLayout.ContextMenuStrip.Items.Cast<ToolStripMenuItem>().ToList();
            // For each menu item, in order, these are the sorted names of the layers it hides,
            // joined by commas.
            var layers = new[] { "Cube4004 ", "Pipe3003 ", "Elli1001,Line1001,Poly1001", "Poly2002,Text2002" };

            for (int i = 0; i < items.Count; i++)
            {
                // Items report not visible while the menu itself is not shown.
                Assert.False(items[i].Visible);
                items[i].PerformClick();
                var hidden = viewer.seeViewerLayout.Entities.Where(e => !e.Visible).Select(e => Layer(viewer, e)).ToList();
                Assert.Equal(layers[i], string.Join(",", hidden.Distinct().OrderBy(name => name)));
                // A second click must bring every entity back.
                items[i].PerformClick();
                Assert.All(viewer.seeViewerLayout.Entities, e => Assert.True(e.Visible));
            }
        }

        [Fact]
        public void CtrlP_SavesTheViewAndOpensThePrintPreview()
        {
            // Deleting the bitmap first makes sure the assertion sees a file written by this run.
            File.Delete(Path.Combine(Environment.CurrentDirectory, "SeeEyeShotViewer.bmp"));
            var viewer = new SeeViewer(Sample);
            viewer.Show();
            viewer.Activate();
            viewer.seeViewerLayout.Focus();
            Ui.Key("ctrl+p");

            Assert.True(File.Exists(Path.Combine(Environment.CurrentDirectory, "SeeEyeShotViewer.bmp")));
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is PrintPreviewDialog);
        }

        [Fact]
        public void TheCloseButton_ClosesTheWindow()
        {
            var viewer = new SeeViewer(Sample);
            viewer.Show();
            ((Button) viewer.Controls["close"]).PerformClick();
            // The close is checked only after pending messages have been processed.
            Ui.Pump();

            Assert.True(viewer.IsDisposed);
        }
    }
}
