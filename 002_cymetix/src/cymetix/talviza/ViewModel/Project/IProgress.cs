using IO.Swagger.Model;

namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// A node that runs jobs on the service. ServiceDispatcher polls the jobs of a project while
    /// any of its nodes counts active jobs, and hands each job whose name contains a node's
    /// UniqueIdentifier to that node.
    /// </summary>
    public interface IProgress
    {
        string Name { get; }

        string UniqueIdentifier { get; }

        int ActiveJobsCount { get; set; }

        bool Locked { get; set; }

        double SettingsPanelHeight { get; set; }

        double SettingsPanelWidth { get; set; }

        void UpdateStatus(JobStatus jobStatus);
    }
}
