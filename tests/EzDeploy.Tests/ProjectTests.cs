/*
 * These tests cover the project file, the detail and legend forms, folder browsing and the About
 * box. A project is saved through the window's private project service, then dropped onto a new
 * window, which must restore its settings, patterns and per-row choices. Detail values are read
 * the way the form's PropertyGrid reads them. Browsing is tested against a stub "xdg-open" put
 * first on PATH, which writes one log line for each launch.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EzDeploy.Core;
using Xunit;

namespace EzDeploy.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void ASavedProjectOpensAgainWithItsSettingsPatternsAndChoices()
        {
            using (var fixture = new AppFixture())
            {
                var file = Path.Combine(fixture.Root, "app.ezd");
                using (var main = new MainFormDriver())
                {
                    // Drop calls the form's OnDragEnter and OnDragDrop handlers with the grid as
                    // sender. Dropping an assembly makes it the project's main assembly.
                    main.Drop(fixture.AppFile);
                    Assert.Equal(fixture.AppFile, main.Project.AssemblyFile);
                    main.Project.DeployedDirectory = fixture.DeployFolder;
                    main.Project.OverWriteFile = true;
                    main.Project.HideExcludedAssembly = false;
                    main.Project.Excluded.Add(new ExludedItem { Pattern = "LibD" });
                    main.Row("LibB").DeploymentType = DeploymentType.Exclude;
                    // Save receives the current rows as well as the project, so LibB's manual
                    // exclusion is stored in the file.
                    main.Get<IProjectService>("_projectService").Save(main.Project, main.Rows, file);
                }

                using (var main = new MainFormDriver())
                {
                    // Dropping a project file loads the saved project instead of treating the file
                    // as an assembly.
                    main.Drop(file);

                    Assert.Equal(fixture.AppFile, main.Project.AssemblyFile);
                    Assert.Equal(fixture.DeployFolder, main.Project.DeployedDirectory);
                    Assert.True(main.Project.OverWriteFile);
                    Assert.False(main.Project.HideExcludedAssembly);
                    Assert.Equal("LibD", main.Project.Excluded.Single().ToString());
                    Assert.Equal(DeploymentType.Exclude, main.Row("LibB").DeploymentType);
                    // LibD is excluded by the saved pattern and LibB by the saved manual choice,
                    // while LibA, named by neither, stays Include.
                    Assert.Equal(DeploymentType.Exclude, main.Row("LibD").DeploymentType);
                    Assert.Equal(DeploymentType.Include, main.Row("LibA").DeploymentType);
                    Assert.True(main.ActionMenuEnabled);
                }
            }
        }

        [Fact]
        public void AProjectFileThatDoesNotExistOpensAsANewProject()
        {
            // A fresh GUID name ensures the file does not exist, so Load must fall back to default
            // project values.
            var project = new ProjectService().Load(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ezd"));

            Assert.Null(project.AssemblyFile);
            Assert.True(project.HideExcludedAssembly);
            Assert.Empty(project.Excluded);
        }

        [Fact]
        public void DetailsShowAFoundAndAMissingAssembly()
        {
            using (var fixture = new AppFixture())
            using (var main = new MainFormDriver())
            {
                main.Open(fixture.AppFile);

                // Details returns values in the order the names are given. A missing assembly has
                // a null company, an Unknown runtime and its file name in parentheses as its path.
                Assert.Equal(new[] { "Fixture Co", ".NET 4.0", Path.Combine(fixture.Folder, "LibC.dll") }, Details(main.Row("LibC"), "CompanyName", "Runtime", "FullyQualifiedPath"));
                Assert.Equal(new[] { null, "Unknown", "(Missing.dll)" }, Details(main.Row("Missing"), "CompanyName", "Runtime", "FullyQualifiedPath"));
            }
        }

        /// <summary>
        /// Properties are read through TypeDescriptor, as the PropertyGrid reads them, and each
        /// named property must be read-only. The string cast requires each value to be a string or
        /// null.
        /// </summary>
        private static string[] Details(DeployGridItem item, params string[] names)
        {
            using (var form = new DetailForm(item))
            {
                var shown = form.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                var properties = TypeDescriptor.GetProperties(shown);
                Assert.All(names, name => Assert.True(properties[name].IsReadOnly));
                return names.Select(name => (string)properties[name].GetValue(shown)).ToArray();
            }
        }

        [Fact]
        public void LegendShowsEachStatusPictureOfTheGrid()
        {
            using (var form = new LegendForm())
            {
                // The Tag of each picture holds the VersionStatus it illustrates, and the pictures
                // are taken in the table's control order.
                var pictures = form.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<PictureBox>().ToList();

                // There must be one picture for each VersionStatus value, in the enum's order.
                Assert.Equal(Enum.GetValues(typeof(VersionStatus)).Cast<VersionStatus>().ToArray(), pictures.Select(picture => (VersionStatus)picture.Tag).ToArray());
                Assert.All(pictures, picture => Assert.Same(DeployGridItem.GetStatusImage((VersionStatus)picture.Tag), picture.Image));
                // The count of distinct images must equal the count of pictures, so no two
                // statuses share an image.
                Assert.Equal(pictures.Count, pictures.Select(picture => picture.Image).Distinct().Count());
            }
        }

        [Fact]
        public void BrowseOpensTheFolderOfAFileAFolderOrAnAddress()
        {
            var log = Path.GetTempFileName();
            // The stubs folder sits five levels above the test output. It goes first on PATH so
            // its "xdg-open" is found before any other, and XDG_OPEN_LOG points it at the temp
            // log.
            var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            try
            {
                var browser = new DirectoryBrowser();
                // Four browses are made but only three log lines are expected, so this
                // parenthesised missing path must launch nothing.
                browser.Browse("(Missing.dll)");
                // A file opens its containing folder and a folder opens itself, so both calls log
                // the stubs path, while the address is passed on as it is.
                browser.Browse(Path.Combine(stubs, "xdg-open"));
                browser.Browse(stubs);
                browser.Browse("http://project-docs.example/documentation");

                // Launches run in separate processes. The test first waits for three lines, then
                // pauses so that any extra fourth line would appear and fail the check.
                Wait.Until(() => File.ReadAllLines(log).Length == 3);
                Thread.Sleep(200);
                // Lines are sorted by length because the processes can finish in any order.
                Assert.Equal(new[] { stubs, stubs, "http://project-docs.example/documentation" }, File.ReadAllLines(log).OrderBy(line => line.Length).ToArray());
            }
            finally
            {
                // PATH is restored and the log variable cleared so later tests see the normal
                // environment.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
                File.Delete(log);
            }
        }

        [Fact]
        public void AboutShowsTheProgramsNameAndVersion()
        {
            using (var form = new AboutForm())
            {
                var texts = form.Controls.OfType<Label>().Select(label => label.Text).ToArray();

                Assert.Contains("EzDeploy", texts);
                // The expected version is read from the main program's assembly, so the check
                // holds whatever that version is.
                Assert.Contains("Version " + typeof(MainForm).Assembly.GetName().Version, texts);
            }
        }
    }
}
