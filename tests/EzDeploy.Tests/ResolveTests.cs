/*
 * These tests cover resolving the main assembly's references, both through the window and
 * directly. Wait.ForResolve runs ResolveAssemblyReferenceTask and pumps UI messages until its
 * Complete event passes back a Result whose Value is the list of grid items. The fixture
 * application references libraries whose files match, differ in version or are missing.
 */
using System.IO;
using System.Linq;
using EzDeploy.Core;
using Xunit;

namespace EzDeploy.Tests
{
    public class ResolveTests
    {
        [Fact]
        public void ChoosingTheMainAssemblyListsItsReferences()
        {
            using (var fixture = new AppFixture())
            using (var main = new MainFormDriver())
            {
                main.Open(fixture.AppFile);

                // The Action menu is enabled only after references resolved into a grid.
                Assert.True(main.ActionMenuEnabled);
                Assert.Equal(".NET 4.0", main.Project.RuntimeVersion);
                // ItemPath holds only the file name, while ItemFullPath joins it to the fixture
                // folder. An unresolved reference shows its file name in parentheses and starts
                // out excluded.
                Assert.Equal("LibA.dll", main.Row("LibA").ItemPath);
                Assert.Equal(Path.Combine(fixture.Folder, "LibA.dll"), main.Row("LibA").ItemFullPath);
                Assert.Equal("(Missing.dll)", main.Row("Missing").ItemPath);
                Assert.Equal(DeploymentType.Exclude, main.Row("Missing").DeploymentType);
                Assert.Equal(DeploymentType.Include, main.Row("LibB").DeploymentType);
            }
        }

        [Fact]
        public void AMissingFileOrAFileThatIsNoAssemblyLeavesAnEmptyGrid()
        {
            using (var fixture = new AppFixture())
            using (var main = new MainFormDriver())
            {
                var text = Path.Combine(fixture.Folder, "notes.txt");
                File.WriteAllText(text, "not an assembly");
                // The valid application is opened before each bad file, so the test shows that a
                // bad file clears a grid that was already filled.
                foreach (var file in new[] { Path.Combine(fixture.Folder, "Gone.exe"), text })
                {
                    main.Open(fixture.AppFile);
                    main.Open(file);

                    Assert.Empty(main.Rows);
                    Assert.False(main.ActionMenuEnabled);
                }
            }
        }

        [Fact]
        public void ResolverComparesVersionsAndListsEachFullNameOnce()
        {
            using (var fixture = new AppFixture())
            {
                // The resolve result's Value is the list of grid items itself, so it is cast
                // straight to that list.
                var items = (System.Collections.Generic.List<DeployGridItem>)Wait.ForResolve(new Project { AssemblyFile = fixture.AppFile }).Value;

                // ToDictionary throws on a repeated name, so building it also checks that each
                // assembly is listed once.
                var status = items.ToDictionary(item => item.AssemblyName.Name, item => item.ItemStatus);
                Assert.Equal(VersionStatus.Same, status["LibA"]);
                Assert.Equal(VersionStatus.Same, status["LibC"]);
                // Each referenced version is compared with the version found, giving Same, Higher
                // or Lower. A reference with no file gets Unknown.
                Assert.Equal(VersionStatus.Higher, status["LibB"]);
                Assert.Equal(VersionStatus.Lower, status["LibD"]);
                Assert.Equal(VersionStatus.Unknown, status["Missing"]);
                Assert.Equal(VersionStatus.Same, status["mscorlib"]);
                // ItemVersion gives all four version parts as text.
                Assert.Equal("1.0.0.0", items.Single(item => item.AssemblyName.Name == "LibB").ItemVersion);
            }
        }

        [Fact]
        public void ResolverReadsStringAttributesWithCompanyAlwaysThere()
        {
            using (var fixture = new AppFixture())
            {
                var project = new Project { AssemblyFile = fixture.AppFile };
                var items = (System.Collections.Generic.List<DeployGridItem>)Wait.ForResolve(project).Value;

                // Attributes are keyed by the attribute name without its "Attribute" suffix. A
                // company the assembly lacks reads as an empty string, not as a missing key.
                Assert.Equal("Fixture Co", items.Single(item => item.AssemblyName.Name == "LibC").AssemblyName.Attributes["AssemblyCompany"]);
                Assert.Equal(string.Empty, items.Single(item => item.AssemblyName.Name == "LibA").AssemblyName.Attributes["AssemblyCompany"]);
                // Resolving also fills the project's own attributes from the main assembly, which
                // has no company and no public key.
                Assert.Equal(string.Empty, project.Attributes["AssemblyCompany"]);
                Assert.False(project.AssemblyHasPublicKey);
            }
        }
    }
}
