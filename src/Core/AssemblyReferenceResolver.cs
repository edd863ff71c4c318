/*
 * Reads the main assembly with Mono.Cecil and writes its runtime name, public-key flag and
 * single-string attributes into the project. It then walks references breadth-first through a
 * queue. Each distinct reference full name yields one AssemblyDefinitionComposite, in the order it
 * is first met, whether or not a file was found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Cecil;

namespace EzDeploy.Core
{
    /// <summary>
    /// Finds every assembly the project's main assembly references, following the references of
    /// the assemblies found in the main assembly's folder in turn.
    /// </summary>
    public class AssemblyReferenceResolver
    {
        private const string AttributeSuffix = "Attribute";

        public List<AssemblyDefinitionComposite> Resolve(Project project)
        {
            // Throws when the file cannot be read as an assembly, before the project is changed.
            var mainAssembly = AssemblyDefinition.ReadAssembly(project.AssemblyFile);
            // GetFullPath comes first so a bare name such as "app.exe" still gives a folder, where
            // GetDirectoryName alone would return an empty string.
            var folder = Path.GetDirectoryName(Path.GetFullPath(project.AssemblyFile));
            var defaultResolver = new DefaultAssemblyResolver();

            project.RuntimeVersion = CecilUtility.ToFriendlyName(mainAssembly.MainModule.Runtime);
            project.AssemblyHasPublicKey = mainAssembly.Name.HasPublicKey;
            // Cleared first so that resolving the same project again does not keep attributes from
            // the earlier run.
            project.Attributes.Clear();
            foreach (var attribute in ReadAttributes(mainAssembly))
                project.Attributes.Add(attribute.Key, attribute.Value);

            var result = new List<AssemblyDefinitionComposite>();
            var resolvedNames = new HashSet<string>();
            var pending = new Queue<AssemblyDefinition>();
            pending.Enqueue(mainAssembly);
            while (pending.Count > 0)
            {
                foreach (var reference in pending.Dequeue().MainModule.AssemblyReferences)
                {
                    // Add returns false for a full name already seen, so shared references are
                    // listed once and cycles end. Full names include the version, so two versions
                    // of one name both appear.
                    if (!resolvedNames.Add(reference.FullName))
                        continue;

                    // The main assembly's folder is searched first; only what is found there has
                    // its own references followed.
                    var assembly = ReadFromFolder(folder, reference);
                    if (assembly != null)
                        pending.Enqueue(assembly);
                    else
                        assembly = ReadFromDefaultLocations(defaultResolver, reference);

                    // A reference found in neither place gets status Unknown, with no definition
                    // and no attributes.
                    result.Add(assembly == null
                        ? new AssemblyDefinitionComposite(reference, null, VersionStatus.Unknown, null)
                        : new AssemblyDefinitionComposite(reference, assembly, CompareVersion(assembly, reference), ReadAttributes(assembly)));
                }
            }
            return result;
        }

        private static AssemblyDefinition ReadFromFolder(string folder, AssemblyNameReference reference)
        {
            // A reference named Foo looks for Foo.dll and then Foo.exe, and the first existing
            // file wins.
            foreach (var extension in new[] { ".dll", ".exe" })
            {
                var file = Path.Combine(folder, reference.Name + extension);
                if (File.Exists(file))
                    return AssemblyDefinition.ReadAssembly(file);
            }
            return null;
        }

        private static AssemblyDefinition ReadFromDefaultLocations(IAssemblyResolver resolver, AssemblyNameReference reference)
        {
            try
            {
                // Cecil's default resolver searches its own locations and throws when it fails,
                // which is turned into null here.
                return resolver.Resolve(reference);
            }
            catch (AssemblyResolutionException)
            {
                return null;
            }
        }

        private static VersionStatus CompareVersion(AssemblyDefinition assembly, AssemblyNameReference reference)
        {
            var comparison = assembly.Name.Version.CompareTo(reference.Version);
            if (comparison == 0)
                return VersionStatus.Same;
            return comparison > 0 ? VersionStatus.Higher : VersionStatus.Lower;
        }

        /// <summary>
        /// The assembly's attributes that take one string, keyed by type name without "Attribute".
        /// AssemblyCompany is always present, empty when the assembly has no such attribute.
        /// </summary>
        private static Dictionary<string, string> ReadAttributes(AssemblyDefinition assembly)
        {
            // Seeded so readers can index AssemblyCompany without checking for it; a real
            // AssemblyCompanyAttribute overwrites this entry under the same key.
            var attributes = new Dictionary<string, string> { { "AssemblyCompany", string.Empty } };
            foreach (var attribute in assembly.CustomAttributes)
            {
                var parameters = attribute.Constructor.Parameters;
                // Only attributes whose constructor takes exactly one string are kept, for example
                // AssemblyTitle.
                if (parameters.Count != 1 || parameters[0].ParameterType.MetadataType != MetadataType.String)
                    continue;

                var name = attribute.AttributeType.Name;
                // AssemblyTitleAttribute becomes AssemblyTitle, and a name without the suffix is
                // kept as it is.
                if (name.EndsWith(AttributeSuffix, StringComparison.Ordinal))
                    name = name.Substring(0, name.Length - AttributeSuffix.Length);
                // The indexer is used instead of Add, so a repeated attribute keeps its last
                // value, and a null argument is stored as empty.
                attributes[name] = (string)attribute.ConstructorArguments[0].Value ?? string.Empty;
            }
            return attributes;
        }
    }
}
