/*
 * Holds the settings of one deployment project, shown in a PropertyGrid through category,
 * display-name and editor attributes and saved as JSON. Only three kinds of change raise the
 * Changed event: a new AssemblyFile, a new HideExcludedAssembly value, and any change to the
 * Excluded collection; the other setters store silently. Collections are created lazily on first
 * read, so they never return null, and the Excluded getter hooks its change handler at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Newtonsoft.Json;
using System.ComponentModel;

namespace EzDeploy.Core
{
    public class Project
    {
        /// <summary>
        /// Fixed at 1 and exposed through a get-only property, so it is written into saved JSON but
        /// cannot be set from it.
        /// </summary>
        private const int _ProjectVersion = 1;

        private string _assemblyFile;
        private string _strongnameKeyFile;
        private bool _assemblyHasPublicKey;
        private string _runtimeVersion;
        private string _deployedDirectory;
        private bool _overWriteFile;
        /// <summary>
        /// Starts true, so a new project hides excluded assemblies until this is turned off.
        /// </summary>
        private bool _hideExcludedAssembly = true;
        private Dictionary<string, string> _attributes;
        private ObservableCollection<ExludedItem> _excluded;
        private Dictionary<string, DeploymentType> _assemblies;

        /// <summary>
        /// The numeric prefixes in display names order the entries within each category, since the
        /// PropertyGrid sorts them alphabetically by name.
        /// </summary>
        [Category("Settings")]
        [DisplayName("1. Deployed Directory")]
        [Editor(typeof(EzDeploy.Core.Design.Editor.DeployedDirectoryNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeployedDirectory
        {
            get { return _deployedDirectory; }
            set
            {
                _deployedDirectory = value;
            }
        }

        [Category("Settings")]
        [DisplayName("2. Overwrite File")]
        public bool OverWriteFile
        {
            get { return _overWriteFile; }
            set { _overWriteFile = value; }
        }

        [Category("Settings")]
        [DisplayName("3. Excluded Pattern")]
        public ObservableCollection<ExludedItem> Excluded
        {
            get
            {
                // The handler is attached when the collection is created, so every later add,
                // remove or replace on it raises Changed with ProjectProperty.Excluded.
                if (_excluded == null)
                {
                    _excluded = new ObservableCollection<ExludedItem>();
                    _excluded.CollectionChanged += Excluded_CollectionChanged;
                }
                return _excluded;
            }
        }

        [Category("Settings")]
        [DisplayName("4. Hide Excluded Assembly")]
        public bool HideExcludedAssembly
        {
            get { return _hideExcludedAssembly; }
            set
            {
                // Assigning the current value raises no event.
                bool changed = value != this._hideExcludedAssembly;
                _hideExcludedAssembly = value;
                if (changed)
                    OnChanged(ProjectProperty.HideExcludedAssembly);
            }
        }

        [Category("Assembly")]
        [Description(".NET Runtime Version.")]
        [DisplayName("3. Runtime")]
        [ReadOnly(true)]
        public string RuntimeVersion
        {
            get { return _runtimeVersion; }
            set { _runtimeVersion = value; }
        }

        [Category("Assembly")]
        [Description("Strong Name Key")]
        [DisplayName("2. Strong Name Key")]
        [Editor(typeof(EzDeploy.Core.Design.Editor.StrongNameKeyFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string StrongnameKeyFile
        {
            get { return _strongnameKeyFile; }
            set
            {
                _strongnameKeyFile = value;
            }
        }

        [Category("Assembly")]
        [DisplayName("1. FileName")]
        [Editor(typeof(EzDeploy.Core.Design.Editor.AssemblyFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AssemblyFile
        {
            get { return _assemblyFile; }
            set
            {
                // Compared before assigning so the event fires only on an actual change; string
                // comparison is ordinal and case-sensitive, so a path differing only in case
                // counts as new.
                bool changed = value != this._assemblyFile;
                _assemblyFile = value;
                if (changed)
                    OnChanged(ProjectProperty.AssemblyFile);
            }
        }

        [Browsable(false)]
        public Dictionary<string, string> Attributes
        {
            get
            {
                // Created on first read, so callers and the JSON reader can add entries without a
                // null check.
                if (_attributes == null)
                    _attributes = new Dictionary<string, string>();
                return _attributes;
            }
        }

        [Browsable(false)]
        public int ProjectVersion
        {
            get { return _ProjectVersion; }
        }

        /// <summary>
        /// Maps assembly full names to their deployment type; ProjectService refills it just before
        /// saving.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, DeploymentType> Assemblies
        {
            get
            {
                if (_assemblies == null)
                    _assemblies = new Dictionary<string, DeploymentType>();
                return _assemblies;
            }
        }

        public event Core.ProjectPropertyChangedEventHandler Changed;

        void Excluded_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OnChanged(ProjectProperty.Excluded);
        }

        private void OnChanged(ProjectProperty property)
        {
            // Without subscribers the change is dropped instead of raising a null-reference error.
            if (Changed != null)
                Changed(this, property);
        }


        [Browsable(false)]
        [ReadOnly(true)]
        public bool AssemblyHasPublicKey
        {
            get { return _assemblyHasPublicKey; }
            set { _assemblyHasPublicKey = value; }
        }


    }
}
