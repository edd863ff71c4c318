using System.Collections.Generic;
using System.Windows.Forms;

namespace EzDeploy.Core
{
    /// <summary>
    /// A check run before a command. After Check, ErrorFound tells whether ResultForm has
    /// something to show and Fix something to mend.
    /// </summary>
    public interface ICommandCheck
    {
        bool ErrorFound { get; }

        Form ResultForm { get; }

        void Reset();

        void Check(IEnumerable<DeployGridItem> items, Project project);

        void Fix(Project project);
    }
}
