using System;
using System.Collections.Generic;
using Mono.Cecil;

namespace EzDeploy.Core
{
    public class AssemblyInfo
    {
        private readonly string _name;
        private readonly string _fullName;
        private readonly string _version;
        private readonly string _fullyQualifiedPath;
        private readonly TargetRuntime _runtime;
        private readonly ModuleKind _moduleKind;
        private readonly VersionStatus _status;
        private readonly Dictionary<string, string> _attributes;

        public string Name
        {
            get { return _name; }
        }

        public string FullName
        {
            get { return _fullName; }
        }

        public string Version
        {
            get { return _version; }
        }

        public string FullyQualifiedPath
        {
            get { return _fullyQualifiedPath; }
        }

        public TargetRuntime Runtime
        {
            get { return _runtime; }
        }

        public ModuleKind ModuleKind
        {
            get { return _moduleKind; }
        }

        public VersionStatus Status
        {
            get { return _status; }
        }

        public Dictionary<string, string> Attributes
        {
            get { return _attributes; }
        }

        public AssemblyInfo(AssemblyDefinitionComposite assemblyDefinitionComposite)
            : this(assemblyDefinitionComposite.Assembly, assemblyDefinitionComposite.AssemblyName, assemblyDefinitionComposite.Status)
        {
            _attributes = assemblyDefinitionComposite.Attributes;
        }

        private AssemblyInfo(AssemblyDefinition assembly, AssemblyNameReference assemblyName, VersionStatus status)
        {
            _name = assemblyName.Name;
            _fullName = assemblyName.FullName;
            _status = status;
            _version = assemblyName.Version.ToString();
            if (status != VersionStatus.Unknown)
            {
                _fullyQualifiedPath = assembly.MainModule.FullyQualifiedName;
                _runtime = assembly.MainModule.Runtime;
                _moduleKind = assembly.MainModule.Kind;
            }
            else
            {
                _fullyQualifiedPath = string.Format("({0}{1})", assemblyName.Name, (_moduleKind == ModuleKind.Dll) ? ".dll" : ".exe");
            }
        }
    }
}
