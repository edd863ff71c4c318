/*
 * Packs the main assembly and every included, existing dependency into a zip named after the main
 * assembly in the deploy directory, and reports the outcome as a Result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using EzDeploy.Resources;
using System.Globalization;


namespace EzDeploy.Core
{
    public class ZipAssemblyCommand : IZipAssemblyCommand, ICommand
    {       
        #region IZipAssemblyCommand Members

        public Result Run(IEnumerable<DeployGridItem> items, Project project)
        {
            // Checked outside the try so a missing main assembly gets its own error message.
            if (File.Exists(project.AssemblyFile) == false)
                return new Result(ResultType.Error, string.Format(MessageResource.MainAssemblyNotFoundFmt, Path.GetFileName(project.AssemblyFile)));

            try
            {
                int total = 0;
                // For example, deployed directory out and assembly src/App.exe give out/App.zip.
                var zipFile = Path.Combine(project.DeployedDirectory, Path.GetFileNameWithoutExtension(project.AssemblyFile) + ".zip");
                if (project.OverWriteFile == false && File.Exists(zipFile))
                    return new Result(ResultType.Error,
                                        string.Format(MessageResource.ZipOperationFileAlreadyExistFmt, Path.GetFileName(zipFile)));

                using (var zip = new ZipFile())
                {
                    // An empty directory path puts the entry at the archive root, so files lose
                    // their source folders.
                    zip.AddFile(project.AssemblyFile,string.Empty);
                    total++;

                    foreach (var item in items)
                    {
                        if (item.DeploymentType == DeploymentType.Include)
                        {
                            // Included items whose file is gone are skipped without error and not
                            // counted.
                            if (File.Exists(item.ItemFullPath))
                            {
                                zip.AddFile(item.ItemFullPath, string.Empty);
                                total++;
                            }
                        }
                    }
                    zip.Save(zipFile);
                }
                // total counts the main assembly plus each added item, so two included files give
                // 3.
                return new Result(ResultType.Success,
                                    string.Format("Zipping {0} file(s) to '{1}' success.", total.ToString(CultureInfo.InvariantCulture), zipFile));
            }
            catch (Exception ex)
            {
                return new Result(ResultType.Error,
                                    string.Format("Error zipping file(s).{1}Exception: {0}", ex.Message, Environment.NewLine));
            }
        }

        #endregion
    }
}
