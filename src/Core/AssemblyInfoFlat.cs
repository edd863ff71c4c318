/*
 * Flattens a DeployGridItem into read-only values for a property-grid style view. The constructor
 * always copies status and version, then fills the rest through one of two paths chosen by whether
 * the item's status is Unknown. All values are captured once at construction, so later changes to
 * the item are not reflected here. The DisplayName and Category attributes on the properties set
 * the labels and grouping the view shows.
 */
using System;
using System.ComponentModel;

namespace EzDeploy.Core
{
    class AssemblyInfoFlat
    {
        private string _name;
        private string _fullName;
        private string _fullyQualifiedPath;
        private string _version;
        private VersionStatus _versionStatus;
        private string _runtime;
        private string _companyName;
        public AssemblyInfoFlat(DeployGridItem item)
        {
            _versionStatus = item.ItemStatus;
            _version = item.ItemVersion;

            // Unknown status takes the path that reads no runtime or company from the assembly.
            if (item.ItemStatus != EzDeploy.Core.VersionStatus.Unknown)
                SetValueForNonMissingAssembly(item);
            else
                SetValueForMissingAssembly(item);
        }

        private void SetValueForNonMissingAssembly(DeployGridItem item)
        {
            _name = item.AssemblyName.Name;
            _fullName = item.AssemblyName.FullName;
            _fullyQualifiedPath = item.AssemblyName.FullyQualifiedPath;
            _runtime = CecilUtility.ToFriendlyName(item.AssemblyName.Runtime);
            _companyName = item.AssemblyName.Attributes["AssemblyCompany"];
        }

        private void SetValueForMissingAssembly(DeployGridItem item)
        {
            _name = item.AssemblyName.Name;
            _fullName = item.AssemblyName.FullName;
            _fullyQualifiedPath = item.AssemblyName.FullyQualifiedPath;
            // Only this path writes the fixed runtime text, and it leaves CompanyName null.
            _runtime = "Unknown";
        }

        /// <summary>
        /// The numeric prefixes make an alphabetical sort list the Assembly group as Name,
        /// FullName, Version, Runtime, Path.
        /// </summary>
        [DisplayName("1. Name")]
        [Category("Assembly")]
        public string Name
        {
            get { return _name; }
        }

        [DisplayName("2. FullName")]
        [Category("Assembly")]
        public string FullName
        {
            get { return _fullName; }
        }

        [Category("Assembly")]
        [DisplayName("5. Path")]
        public string FullyQualifiedPath
        {
            get { return _fullyQualifiedPath; }
        }

        /// <summary>
        /// With no Category, Status and Company Name are grouped apart from the Assembly
        /// properties.
        /// </summary>
        [DisplayName("Status")]
        public EzDeploy.Core.VersionStatus VersionStatus
        {
            get { return _versionStatus; }
        }

        [Category("Assembly")]
        [DisplayName("4. Runtime")]
        public string Runtime
        {
            get { return _runtime; }
        }

        [DisplayName("3. Version")]
        [Category("Assembly")]
        public string Version
        {
            get { return _version; }
        }

        [DisplayName("Company Name")]
        public string CompanyName
        {
            get { return _companyName; }
        }
    }
}
