/*
 * These tests cover assembly exclusion. A pattern added to the project's Excluded list marks every
 * matching grid row Exclude. HideExcludedAssembly decides whether those rows stay in the grid. The
 * Include menus reset the Deploy column in different ways, AssemblyFilterProcessor sets its
 * matching rules, and the shipped settings file loads and saves without loss. Each UI test sets
 * Project.AssemblyFile through MainFormDriver, then waits until the loading label hides before it
 * reads rows.
 */
using System;
using System.IO;
using System.Linq;
using EzDeploy.Core;
using Mono.Cecil;
using Xunit;

namespace EzDeploy.Tests
{
    public class ExcludeTests
    {
        [Fact]
        public void AnAddedPatternExcludesAtOnceAndHideExcludedHidesTheRow()
        {
            using (var fixture = new AppFixture())
            using (var main = new MainFormDriver())
            {
                main.Open(fixture.AppFile);
                // A freshly opened project hides excluded assemblies by default, so excluded rows
                // are expected to vanish rather than show as Exclude.
                Assert.True(main.Project.HideExcludedAssembly);

                // "Lib?" stands for exactly one character after "Lib", so LibA to LibD match and
                // "Missing" does not. No reopen happens, which shows the list is applied as soon
                // as it changes.
                main.Project.Excluded.Add(new ExludedItem { Pattern = "Lib?" });
                // Row returns null when no row of that name is bound, so a null here means the row
                // is hidden.
                Assert.Null(main.Row("LibB"));
                Assert.NotNull(main.Row("Missing"));

                // With hiding off, excluded rows come back marked Exclude, while mscorlib, which
                // matches no pattern, stays Include.
                main.Project.HideExcludedAssembly = false;
                Assert.Equal(DeploymentType.Exclude, main.Row("LibB").DeploymentType);
                Assert.Equal(DeploymentType.Include, main.Row("mscorlib").DeploymentType);
            }
        }

        [Fact]
        public void IncludeMenusSetTheDeployColumn()
        {
            using (var fixture = new AppFixture())
            using (var main = new MainFormDriver())
            {
                main.Open(fixture.AppFile);
                main.Project.HideExcludedAssembly = false;
                main.Project.Excluded.Add(new ExludedItem { Pattern = "LibA" });
                // LibA is excluded by pattern and LibC by a manual choice, so the three menus
                // below can be told apart by what each does to these two rows.
                main.Row("LibC").DeploymentType = DeploymentType.Exclude;

                // Include all changes only rows whose status is known. "Missing" resolves to
                // Unknown, so it keeps its Exclude.
                main.Click("includeAllToolStripMenuItem1");
                Assert.All(main.Rows.Where(item => item.ItemStatus != VersionStatus.Unknown), item => Assert.Equal(DeploymentType.Include, item.DeploymentType));
                Assert.Equal(DeploymentType.Exclude, main.Row("Missing").DeploymentType);

                // This menu reapplies the patterns. LibA goes back to Exclude, and LibC's manual
                // exclusion is dropped because no pattern names it.
                main.Click("includeAllValidAssemblyWithExcludePatternToolStripMenuItem");
                Assert.Equal(DeploymentType.Exclude, main.Row("LibA").DeploymentType);
                Assert.Equal(DeploymentType.Include, main.Row("LibC").DeploymentType);

                // This menu ignores the patterns and includes every valid assembly, so LibA turns
                // Include while the unresolved row stays excluded.
                main.Click("includeAllValidAssemblyToolStripMenuItem");
                Assert.Equal(DeploymentType.Include, main.Row("LibA").DeploymentType);
                Assert.Equal(DeploymentType.Exclude, main.Row("Missing").DeploymentType);
            }
        }

        /// <summary>
        /// The pattern must match the whole name, with letter case ignored. "*" matches any run of
        /// characters, "?" matches one character and "." matches only itself. So "System.*" fails
        /// on "System" for lack of the dot, and "Lib.B" fails on "LibxB". An empty pattern excludes
        /// nothing.
        /// </summary>
        [Theory]
        [InlineData("System.*", "System.Xml", true)]
        [InlineData("system.*", "System.Xml", true)]
        [InlineData("System.*", "System", false)]
        [InlineData("System.*", "MySystem.Xml", false)]
        [InlineData("Lib?", "LibB", true)]
        [InlineData("Lib?", "LibBB", false)]
        [InlineData("Lib.B", "LibxB", false)]
        [InlineData("", "LibB", false)]
        public void FilterExcludesOnlyWholeNameMatches(string pattern, string name, bool excluded)
        {
            var item = Item(name);

            // Filter sets DeploymentType on the item it is given and returns nothing, so the
            // result is read back from the item.
            new AssemblyFilterProcessor().Filter(new[] { new ExludedItem { Pattern = pattern } }, item);

            Assert.Equal(excluded ? DeploymentType.Exclude : DeploymentType.Include, item.DeploymentType);
        }

        [Fact]
        public void SettingsShipWithTheFrameworkPatternsAndRoundTrip()
        {
            // The settings are loaded from the test run's base directory, where the shipped
            // defaults with the framework patterns are expected.
            var shipped = ConfigHelpers.Load(AppDomain.CurrentDomain.BaseDirectory);
            Assert.Contains("System.*", shipped.Excluded.Select(item => item.Pattern));
            Assert.Contains("mscorlib", shipped.Excluded.Select(item => item.Pattern));

            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                // A new empty folder loads with no excluded patterns at all, not with the shipped
                // defaults.
                Assert.Empty(ConfigHelpers.Load(folder).Excluded);

                shipped.Excluded.Add(new ExludedItem { Pattern = "LibB" });
                ConfigHelpers.Save(folder, shipped);

                // Patterns are compared through ToString, which yields the pattern text, so order
                // and content must both survive the save.
                Assert.Equal(shipped.Excluded.Select(item => item.ToString()), ConfigHelpers.Load(folder).Excluded.Select(item => item.ToString()));
            }
            finally
            {
                // The delete is recursive, so the temporary folder goes even when Save has written
                // files into it.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A found grid item for an assembly of this name, made as the resolver makes one.
        /// </summary>
        internal static DeployGridItem Item(string name)
        {
            // The assembly is built in memory by Mono.Cecil with version 1.0 and is never written
            // to disk.
            var assembly = AssemblyDefinition.CreateAssembly(new AssemblyNameDefinition(name, new Version(1, 0)), name + ".dll", ModuleKind.Dll);
            return new DeployGridItem(new AssemblyInfo(new AssemblyDefinitionComposite(assembly.Name, assembly, VersionStatus.Same, null)));
        }
    }
}
