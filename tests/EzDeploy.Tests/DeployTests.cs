/*
 * Tests the deploy actions end to end against an AppFixture on disk. Some tests drive the main
 * form through MainFormDriver: Open loads App.exe, excludes mscorlib and sends output to the
 * fixture's deploy folder before an action is clicked. Others build a Project directly, wait for
 * reference resolution with Wait.ForResolve, and call a command or the IL writer themselves. The
 * embed tests run their output with mono, and the signing test verifies it with sn, so both tools
 * must be on the path.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using EzDeploy.Core;
using Ionic.Zip;
using Xunit;

namespace EzDeploy.Tests
{
    public class DeployTests
    {
        /// <summary>
        /// Sorted by name: the main assembly and the four references found beside it. Missing is
        /// not in the app folder, and mscorlib is excluded.
        /// </summary>
        private static readonly string[] Deployed = { "App.exe", "LibA.dll", "LibB.dll", "LibC.dll", "LibD.dll" };

        private static MainFormDriver Open(AppFixture fixture)
        {
            var main = new MainFormDriver();
            main.Open(fixture.AppFile);
            // Resolution lists mscorlib among the items (see
            // CopyKeepsFilesAlreadyThereUnlessOverwriteIsOn), so it is excluded by pattern to keep
            // it out of the output.
            main.Project.Excluded.Add(new ExludedItem { Pattern = "mscorlib" });
            main.Project.DeployedDirectory = fixture.DeployFolder;
            return main;
        }

        private static string[] FilesIn(string folder)
        {
            // File names only, sorted so that they compare element by element with Deployed.
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void CopyAssemblyCopiesTheMainAssemblyAndTheIncludedReferences()
        {
            using (var fixture = new AppFixture())
            using (var main = Open(fixture))
            {
                var result = main.ClickAction("Copy Assembly");

                Assert.Equal(ResultType.Success, result.ResultType);
                Assert.Equal(Deployed, FilesIn(fixture.DeployFolder));
                // The loading label must be hidden again once the action has finished.
                Assert.False(main.Get<System.Windows.Forms.Label>("txtLoading").Visible);
            }
        }

        [Fact]
        public void ZipAssemblyWritesTheArchiveOfTheMainAssembly()
        {
            using (var fixture = new AppFixture())
            using (var main = Open(fixture))
            {
                var result = main.ClickAction("Zip Assembly");

                Assert.Equal(ResultType.Success, result.ResultType);
                // The archive takes the main assembly's name, App.zip, and is written to the
                // deploy folder.
                using (var zip = ZipFile.Read(Path.Combine(fixture.DeployFolder, "App.zip")))
                    Assert.Equal(Deployed, zip.EntryFileNames.OrderBy(name => name).ToArray());
            }
        }

        [Fact]
        public void EmbedAssemblyWritesAProgramThatRunsWithoutItsLibraries()
        {
            using (var fixture = new AppFixture())
            using (var main = Open(fixture))
            {
                var result = main.ClickAction("Embed Assembly");

                Assert.Equal(ResultType.Success, result.ResultType);
                // The 4 here counts LibA, LibB, LibC and LibD; mscorlib is excluded and Missing
                // was not found.
                Assert.Equal("Embedding 4 assembly(s) into 'App.exe' success.", result.Message);
                Assert.Equal(new[] { "App.exe" }, FilesIn(fixture.DeployFolder));
                // The embedded App.exe runs alone in the deploy folder, so every library and the
                // App.Strings resource must come from inside it. The expected text matches the
                // fixture's own build.
                Assert.Equal("AC|C|B2|D1|Hello", Execute("mono", "App.exe", fixture.DeployFolder).Output);
                // Under a German locale, ResourceManager first looks for a de-DE or de satellite,
                // so this run checks that it falls back to the embedded neutral resource.
                Assert.Equal("AC|C|B2|D1|Hello", Execute("mono", "App.exe", fixture.DeployFolder, "de_DE.UTF-8").Output);
            }
        }

        [Fact]
        public void EmbedIntoAFolderThatDoesNotExistIsCanceledWithAMessage()
        {
            using (var fixture = new AppFixture())
            using (var main = Open(fixture))
            {
                // A folder under the fixture root that is never created.
                main.Project.DeployedDirectory = Path.Combine(fixture.Root, "none");

                var result = main.ClickAction("Embed Assembly");

                Assert.Equal(ResultType.Canceled, result.ResultType);
                Assert.Equal("The deployed directory does not exist.", result.Message);
                Assert.True(main.ActionMenuEnabled);
            }
        }

        [Fact]
        public void CopyKeepsFilesAlreadyThereUnlessOverwriteIsOn()
        {
            using (var fixture = new AppFixture())
            {
                var project = new Project { AssemblyFile = fixture.AppFile, DeployedDirectory = fixture.DeployFolder };
                // A successful resolve carries its items as a List<DeployGridItem>, the type
                // ResolveItems builds.
                var items = (System.Collections.Generic.List<DeployGridItem>)Wait.ForResolve(project).Value;
                // Single throws unless exactly one mscorlib item was resolved.
                items.Single(item => item.AssemblyName.Name == "mscorlib").DeploymentType = DeploymentType.Exclude;
                var existing = Path.Combine(fixture.DeployFolder, "LibC.dll");
                // A placeholder LibC.dll makes the copy collide with a file already in the folder.
                File.WriteAllText(existing, "older");

                var refused = new CopyAssemblyCommand().Run(items, project);
                Assert.Equal(ResultType.Error, refused.ResultType);
                Assert.Contains("LibC.dll", refused.Message);
                // Only the placeholder remains, so the refused copy wrote no file at all, not even
                // App.exe, which sorts first.
                Assert.Equal(new[] { "LibC.dll" }, FilesIn(fixture.DeployFolder));

                project.OverWriteFile = true;
                Assert.Equal(ResultType.Success, new CopyAssemblyCommand().Run(items, project).ResultType);
                Assert.Equal(Deployed, FilesIn(fixture.DeployFolder));
                // The placeholder text is gone, so the overwrite replaced LibC.dll.
                Assert.NotEqual("older", File.ReadAllText(existing));

                // With the main assembly file gone, the copy fails even though the items are
                // unchanged.
                project.AssemblyFile = Path.Combine(fixture.Folder, "Gone.exe");
                Assert.Equal(ResultType.Error, new CopyAssemblyCommand().Run(items, project).ResultType);
            }
        }

        [Fact]
        public void ZipRefusesAnArchiveAlreadyThereUnlessOverwriteIsOn()
        {
            using (var fixture = new AppFixture())
            {
                var project = new Project { AssemblyFile = fixture.AppFile, DeployedDirectory = fixture.DeployFolder };
                File.WriteAllText(Path.Combine(fixture.DeployFolder, "App.zip"), "older");

                // An empty item list is enough: the App.zip already there makes the run fail while
                // OverWriteFile is off.
                Assert.Equal(ResultType.Error, new ZipAssemblyCommand().Run(new DeployGridItem[0], project).ResultType);

                project.OverWriteFile = true;
                Assert.Equal(ResultType.Success, new ZipAssemblyCommand().Run(new DeployGridItem[0], project).ResultType);
            }
        }

        [Fact]
        public void DuplicateCheckFindsIncludedItemsOfOneNameAndFixExcludesThem()
        {
            // LibX and libx differ only in case and are treated as duplicates. The second LibZ is
            // already excluded, so LibZ has only one included item and is not a duplicate.
            var items = new[] { ExcludeTests.Item("LibX"), ExcludeTests.Item("libx"), ExcludeTests.Item("LibY"), ExcludeTests.Item("LibZ"), ExcludeTests.Item("LibZ") };
            items[4].DeploymentType = DeploymentType.Exclude;
            var check = new DuplicateAssemblyNameCheck();

            check.Check(items, new Project());
            Assert.True(check.ErrorFound);
            Assert.IsType<DuplicateAssemblyNameForm>(check.ResultForm);

            check.Fix(new Project());
            // Fix excludes both LibX items, and LibY and the first LibZ stay included.
            Assert.Equal(new[] { DeploymentType.Exclude, DeploymentType.Exclude, DeploymentType.Include, DeploymentType.Include },
                items.Take(4).Select(item => item.DeploymentType).ToArray());

            // After Reset, a new Check over the fixed items finds no included duplicates.
            check.Reset();
            check.Check(items, new Project());
            Assert.False(check.ErrorFound);
        }

        [Fact]
        public void EmbedSignsAStrongNamedAssemblyOnlyWithASnkKey()
        {
            var key = Path.GetTempFileName();
            // A new 1024-bit RSA key pair is exported as a CSP blob, which is the layout of a .snk
            // file. The test writes it to a temporary file.
            using (var rsa = new RSACryptoServiceProvider(1024))
                File.WriteAllBytes(key, rsa.ExportCspBlob(true));
            try
            {
                using (var fixture = new AppFixture(key))
                {
                    var project = new Project { AssemblyFile = fixture.AppFile, DeployedDirectory = fixture.DeployFolder };
                    var items = (System.Collections.Generic.List<DeployGridItem>)Wait.ForResolve(project).Value;
                    var output = Path.Combine(fixture.DeployFolder, "App.exe");
                    // The fixture signed every assembly with this key, so the main assembly has a
                    // public key.
                    Assert.True(project.AssemblyHasPublicKey);

                    // This .pfx path is never created; Write must return Error and leave no
                    // App.exe behind.
                    project.StrongnameKeyFile = Path.ChangeExtension(key, ".pfx");
                    Assert.Equal(ResultType.Error, new EmbeddedAssemblyILWriter().Write(project, items).ResultType);
                    Assert.False(File.Exists(output));

                    // Without a key, Write still succeeds, but sn gives a nonzero exit code, so
                    // the output does not verify as signed.
                    project.StrongnameKeyFile = null;
                    Assert.Equal(ResultType.Success, new EmbeddedAssemblyILWriter().Write(project, items).ResultType);
                    Assert.NotEqual(0, Execute("sn", "-q -v \"" + output + "\"").ExitCode);

                    // The same key, copied to a .snk path, signs the output: sn verifies it, and
                    // the program still runs.
                    project.StrongnameKeyFile = Path.ChangeExtension(key, ".snk");
                    File.Copy(key, project.StrongnameKeyFile);
                    Assert.Equal(ResultType.Success, new EmbeddedAssemblyILWriter().Write(project, items).ResultType);
                    Assert.Equal(0, Execute("sn", "-q -v \"" + output + "\"").ExitCode);
                    // The path is quoted so that it reaches mono as one argument even if it
                    // contains spaces.
                    Assert.Equal("AC|C|B2|D1|Hello", Execute("mono", "\"" + output + "\"").Output);
                }
            }
            finally
            {
                // Both key files are removed whether or not a step above failed. File.Delete does
                // nothing when a file does not exist.
                File.Delete(key);
                File.Delete(Path.ChangeExtension(key, ".snk"));
            }
        }

        /// <summary>
        /// Runs a program and returns its exit code and standard output. The output is read to the
        /// end before WaitForExit, so the child cannot stall on a full pipe.
        /// </summary>
        private static (int ExitCode, string Output) Execute(string file, string arguments, string folder = null, string language = null)
        {
            var start = new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = folder ?? Path.GetTempPath(),
            };
            // LANG sets the locale seen by the child process, which is mono here.
            if (language != null)
                start.EnvironmentVariables["LANG"] = language;
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (process.ExitCode, output);
            }
        }
    }
}
