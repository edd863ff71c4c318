/*
 * Pairs one referenced assembly name with the definition found for it, how that definition's
 * version compares with the referenced one, and its single-string attributes.
 * AssemblyReferenceResolver builds these and passes a null assembly and null attributes when
 * nothing was found. The values cannot change after construction.
 */
using System.Collections.Generic;
using Mono.Cecil;

namespace EzDeploy.Core
{
    /// <summary>
    /// One assembly reference with the assembly found for it; Assembly is null and Status is
    /// Unknown when none was found.
    /// </summary>
    public class AssemblyDefinitionComposite
    {
        private readonly AssemblyDefinition _assembly;
        private readonly AssemblyNameReference _assemblyName;
        /// <summary>
        /// Higher means the file found is newer than the version the reference asks for, and Lower
        /// means it is older.
        /// </summary>
        private readonly VersionStatus _status;
        private readonly Dictionary<string, string> _attributes;

        public AssemblyDefinition Assembly
        {
            get { return _assembly; }
        }

        public AssemblyNameReference AssemblyName
        {
            get { return _assemblyName; }
        }

        public VersionStatus Status
        {
            get { return _status; }
        }

        public Dictionary<string, string> Attributes
        {
            get { return _attributes; }
        }

        public AssemblyDefinitionComposite(AssemblyNameReference assemblyName, AssemblyDefinition assembly, VersionStatus status, Dictionary<string, string> attributes)
        {
            _assemblyName = assemblyName;
            _assembly = assembly;
            _status = status;
            _attributes = attributes;
        }
    }
}
