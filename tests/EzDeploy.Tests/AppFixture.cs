/*
 * Builds the fixture in a fresh temporary root with three folders. The app folder holds what the
 * tool deploys, the ref folder holds what App.exe is compiled against, and the deploy folder
 * starts empty for output. Versions are made to differ by compiling App.exe against LibB 1.0 and
 * LibD 2.0 from ref, then writing LibB 2.0 and LibD 1.0 into app. A non-null key file signs every
 * assembly the fixture compiles. Dispose removes the whole root.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Resources;
using Microsoft.CSharp;

namespace EzDeploy.Tests
{
    /// <summary>
    /// A main assembly App.exe in a folder of its own, with its references: LibA (which references
    /// LibC) and LibC at the referenced version, LibB at a higher one, LibD at a lower one, and
    /// Missing, which is not there. Run, App prints "AC|C|B2|D1|Hello", the last part read from its
    /// own resources.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        /// <summary>
        /// A new GUID for each fixture keeps tests that run side by side out of each other's
        /// folders.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "ezdeploy-" + Guid.NewGuid().ToString("N"));
        public readonly string Folder;
        public readonly string AppFile;
        public readonly string DeployFolder;

        public AppFixture(string keyFile = null)
        {
            Folder = Directory.CreateDirectory(Path.Combine(Root, "app")).FullName;
            DeployFolder = Directory.CreateDirectory(Path.Combine(Root, "deploy")).FullName;
            // These assemblies serve only as compile references for App.exe; nothing here copies
            // them into the app folder.
            var refs = Directory.CreateDirectory(Path.Combine(Root, "ref")).FullName;

            // LibC is compiled first because LibA's source calls C.Name() and needs LibC as a
            // reference. Only LibC carries an AssemblyCompany attribute.
            var libC = Compile(Folder, "LibC.dll", "[assembly: System.Reflection.AssemblyCompany(\"Fixture Co\")]" + Library("C", "1.0", "\"C\""), keyFile);
            var libA = Compile(Folder, "LibA.dll", Library("A", "1.0", "\"A\" + C.Name()"), keyFile, libC);
            var libB = Compile(refs, "LibB.dll", Library("B", "1.0", "\"B1\""), keyFile);
            var libD = Compile(refs, "LibD.dll", Library("D", "2.0", "\"D2\""), keyFile);
            // App calls M.Name() only from Unused, which Main never calls, so App compiles against
            // Missing but does not need it at run time.
            var missing = Compile(refs, "Missing.dll", Library("M", "1.0", "\"M\""), keyFile);
            // Compile embeds the file under its file name, App.Strings.resources, which is the
            // name ResourceManager("App.Strings", ...) looks up inside App.exe.
            var strings = Path.Combine(refs, "App.Strings.resources");
            using (var writer = new ResourceWriter(strings))
                writer.AddResource("Greeting", "Hello");
            // App.exe is built after all of its references exist; each path passed here is a full
            // path returned by Compile.
            AppFile = Compile(Folder, "App.exe",
                "public static class P { public static void Main() { System.Console.Write(A.Name() + \"|\" + C.Name() + \"|\" + B.Name() + \"|\" + D.Name() + \"|\" +" +
                " new System.Resources.ResourceManager(\"App.Strings\", typeof(P).Assembly).GetString(\"Greeting\")); }" +
                " static string Unused() { return M.Name(); } }",
                keyFile, libA, libC, libB, libD, missing, strings);
            // These are compiled after App.exe: LibB 2.0 is above the referenced 1.0, and LibD 1.0
            // is below the referenced 2.0. The returned paths are not needed.
            Compile(Folder, "LibB.dll", Library("B", "2.0", "\"B2\""), keyFile);
            Compile(Folder, "LibD.dll", Library("D", "1.0", "\"D1\""), keyFile);
        }

        /// <summary>
        /// Example: Library("B", "1.0", "\"B1\"") gives an assembly of version 1.0 with a class B
        /// whose Name() returns "B1". The doubled braces are string.Format escapes for literal
        /// braces.
        /// </summary>
        private static string Library(string name, string version, string value)
        {
            return string.Format("[assembly: System.Reflection.AssemblyVersion(\"{1}\")] public static class {0} {{ public static string Name() {{ return {2}; }} }}",
                name, version, value);
        }

        /// <summary>
        /// Compiles the source against the given references; inputs ending in .resources are
        /// embedded instead.
        /// </summary>
        public static string Compile(string folder, string fileName, string source, string keyFile, params string[] inputs)
        {
            var parameters = new CompilerParameters(inputs.Where(input => !input.EndsWith(".resources")).ToArray())
            {
                // The output is an exe only when the file name ends in .exe. A key file is passed
                // as a quoted -keyfile option so that a path with spaces still works.
                OutputAssembly = Path.Combine(folder, fileName),
                GenerateExecutable = fileName.EndsWith(".exe"),
                CompilerOptions = keyFile == null ? null : "-keyfile:\"" + keyFile + "\"",
            };
            parameters.EmbeddedResources.AddRange(inputs.Where(input => input.EndsWith(".resources")).ToArray());
            using (var provider = new CSharpCodeProvider())
            {
                var results = provider.CompileAssemblyFromSource(parameters, source);
                // Any compile error throws with every message joined, so a broken fixture fails
                // the test in the fixture's constructor.
                if (results.Errors.HasErrors)
                    throw new InvalidOperationException(string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>()));
            }
            return parameters.OutputAssembly;
        }

        public void Dispose()
        {
            try
            {
                // Deletes recursively. An IOException, such as one caused by a file still open, is
                // swallowed so that cleanup does not fail the test.
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
