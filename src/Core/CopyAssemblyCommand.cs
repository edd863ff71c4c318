/*
 * Copies the main assembly and the included grid items whose files exist into the project's
 * deployed folder, keeping only their file names. Failures come back as an Error Result instead of
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EzDeploy.Resources;
using System.Globalization;

namespace EzDeploy.Core
{
    public class CopyAssemblyCommand : ICopyAssemblyCommand, ICommand
    {
        #region ICopyAssemblyCommand Members

        public Result Run(IEnumerable<DeployGridItem> items, Project project)
        {
            // Checked before the try block, so a missing main assembly gets its own message that
            // names only the file.
            if (File.Exists(project.AssemblyFile) == false)
                return new Result(ResultType.Error, string.Format(MessageResource.MainAssemblyNotFoundFmt, Path.GetFileName(project.AssemblyFile)));

            try
            {
                // The main assembly always goes; included items whose file is missing are
                // skipped.
                var files = new List<string> { project.AssemblyFile };
                foreach (var item in items)
                {
                    if (item.DeploymentType == DeploymentType.Include && File.Exists(item.ItemFullPath))
                        files.Add(item.ItemFullPath);
                }

                // Without Overwrite File, one file already there stops the copy before any file is
                // copied.
                if (project.OverWriteFile == false)
                {
                    foreach (var file in files)
                    {
                        // Targets use the file name alone, so two sources with the same name map
                        // to one target path.
                        if (File.Exists(Path.Combine(project.DeployedDirectory, Path.GetFileName(file))))
                            return new Result(ResultType.Error,
                                                string.Format(MessageResource.CopyOperationFileAlreadyExistFmt, Path.GetFileName(file)));
                    }
                }

                // With Overwrite on, File.Copy replaces existing files. An error partway through
                // leaves the earlier files copied and is reported by the catch.
                foreach (var file in files)
                    File.Copy(file, Path.Combine(project.DeployedDirectory, Path.GetFileName(file)), project.OverWriteFile);

                // The count includes the main assembly, so one included item reports "2 file(s)".
                return new Result(ResultType.Success,
                                    string.Format("Copying {0} file(s) to '{1}' success.", files.Count.ToString(CultureInfo.InvariantCulture), project.DeployedDirectory));
            }
            catch (Exception ex)
            {
                // Any IO or access error becomes an Error result carrying the exception message on
                // a new line.
                return new Result(ResultType.Error,
                                    string.Format("Error copying file(s).{1}Exception: {0}", ex.Message, Environment.NewLine));
            }
        }

        #endregion
    }
}
