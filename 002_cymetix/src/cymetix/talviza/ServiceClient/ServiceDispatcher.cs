/*
 * Provides a single access point to the local REST service and keeps the projects that are open by
 * name. Building the single instance starts a 100 ms dispatcher timer. Each tick sums
 * ActiveJobsCount over the IProgress nodes of every registered project, and only when that total
 * is above zero asks the service for each project's jobs. Each job is matched to nodes by their
 * identifier, error and warning phases go to ErrorsLog, and the nodes' status is updated.
 * AddProject opens or creates a project on the service before registering it, and RemoveProject
 * unregisters it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;
using cymetix.talviza.ViewModel;
using cymetix.talviza.ViewModel.Project;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace cymetix.talviza.ServiceClient
{
    public sealed class ServiceDispatcher
    {
        private static string servicePort;
        private static DefaultApi defaultApi = null;
        /// <summary>
        /// The client is created once, on first access, with the port set at that moment. A later
        /// SetPort call does not change it.
        /// </summary>
        public static DefaultApi DefaultApi {
            get
            {
                if (defaultApi == null)
                {
                    defaultApi = new DefaultApi(new IO.Swagger.Client.Configuration
                    {
                        BasePath = "http://localhost:" + servicePort
                    });
                }
                return defaultApi;
            }
        }

        /// <summary>
        /// Must be called before DefaultApi is first used, otherwise the base URL is built with a
        /// null port.
        /// </summary>
        public static void SetPort(string port)
        {
            servicePort = port;
        }

        private static readonly ServiceDispatcher instance = new ServiceDispatcher();
        public static ServiceDispatcher Instance
        {
            get
            {
                return instance;
            }
        }

        static Dictionary<string, ProjectViewModel> projectsDict { get; set; } = new Dictionary<string, ProjectViewModel>();
        private static DispatcherTimer timer;
        /// <summary>
        /// Set to false while a JobsGet call is in progress, so any tick that happens during that
        /// call does nothing.
        /// </summary>
        private static bool lastCallAnswered = true;

        private ServiceDispatcher()
        {
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMilliseconds(100);
            timer.Tick += timer_Tick;
            timer.Start();
        }

        /// <summary>
        /// Runs one poll straight away, under the same guard and conditions as a timer tick.
        /// </summary>
        public static void TimerTick()
        {
            timer_Tick(null, null);
        }

        static void timer_Tick(object sender, EventArgs e)
        {
            if (!lastCallAnswered)
                return;

            // Polling only takes place while at least one node in any project reports active jobs,
            // so idle ticks make no service calls.
            var allKnownJobs = 0;
            foreach (var kvp in projectsDict)
            {
                foreach(var node in kvp.Value.GetAllNodes())
                {
                    if (node is IProgress)
                    {
                        var progressViewModel = node as IProgress;
                        allKnownJobs += progressViewModel.ActiveJobsCount;
                    }
                }
            }

	        if (allKnownJobs > 0)
	        {
                foreach (var kvp in projectsDict)
                {
                    var projectViewModel = kvp.Value;

					try  {

						lastCallAnswered = false;
						var activeJobs = DefaultApi.JobsGet(projectViewModel.ProjectName);
						var jobs = activeJobs.Jobs;
						lastCallAnswered = true;

						// No job listed: every node of this project has finished its jobs.
						if (jobs.Count == 0)
						{
							foreach (var node in projectViewModel.GetAllNodes())
							{
								if (node is IProgress)
								{
									var progressViewModel = node as IProgress;
									progressViewModel.ActiveJobsCount = 0;
								}
							}
						}

						// A job is matched to every IProgress node whose UniqueIdentifier appears
						// inside the job's name.
						foreach (var job in jobs)
						{
							foreach (var node in projectViewModel.GetAllNodes())
							{
								if (node is IProgress)
								{
									var progressViewModel = node as IProgress;

									if (job.Name.Contains(progressViewModel.UniqueIdentifier))
									{
										if (job.Phase != null)
										{
											// Error and warning phases are logged, then Phase is
											// cleared before UpdateStatus, so the node receives
											// the job without that message.
											if (job.Phase.StartsWith("error: "))
											{
												ErrorsLog.AddError(projectViewModel.ProjectName, job.Phase);
												job.Phase = null;
											}
											else if (job.Phase.StartsWith("warning: "))
											{
												ErrorsLog.AddWarning(projectViewModel.ProjectName, job.Phase);
												job.Phase = null;
											}
										}

										progressViewModel.UpdateStatus(job);
									}
								}
							}
						}
					}catch(ApiException ex)
					{
						// Resets the flag so later ticks can poll again, logs the failure, and
						// moves on to the next project.
						lastCallAnswered = true;
						ErrorsLog.AddSwaggerError(projectViewModel.ProjectName, ex);
					}
                }
            }
        }

        public static bool AddProject(ProjectViewModel project)
        {
            bool result = false;

            try
            {
                // Double quotes are stripped so the reply can be compared directly with the bare
                // project name.
                var response = DefaultApi.ProjectsOpenGet(project.FilePath).Replace("\"", "");

                if (response == project.ProjectName)
                {
                    projectsDict.Add(project.ProjectName, project);
                    project.Load();
                    result = true;
                }
                else if (response.Contains("doesn't exist"))
                {
                    if (isCreated(project, out response))
                    {
                        projectsDict.Add(project.ProjectName, project);
                        result = true;
                    }
                    else
                    {
                        ErrorsLog.AddError(project.ProjectName, response);
                        result = false;
                    }
                }
                else if (response.Contains("already opened"))
                {
                    // The existing entry is replaced, because Dictionary.Add throws when the name
                    // is already present.
                    projectsDict.Remove(project.ProjectName);
                    projectsDict.Add(project.ProjectName, project);
                    project.Load();
                    result = true;
                }
                else
                {
                    // Any other reply also leads to an attempt to create the project.
                    if(isCreated(project, out response))
                    {
                        projectsDict.Add(project.ProjectName, project);
                        result = true;
                    }
                    else
                    {
                        ErrorsLog.AddError(project.ProjectName, response);
                        result = false;
                    }
                }

                // The solution explorer marks the project as open only after it has been
                // registered successfully.
                if (result)
                    SolutionExplorer.SetOpen(project.ProjectName, true);
                return result;
            }
            catch (ApiException ex)
            {
                ErrorsLog.AddSwaggerError(project.ProjectName, ex);
                return false;
            }
        }

        public static void RemoveProject(string projectName)
        {
            projectsDict.Remove(projectName);
            SolutionExplorer.SetOpen(projectName, false);
        }

        /// <summary>
        /// Returns true only when the create reply equals the project name. Otherwise, the reply is
        /// passed back so the caller can log it.
        /// </summary>
        private static bool isCreated(ProjectViewModel project, out string response)
        {
            response = DefaultApi.ProjectsCreatePost(project.FilePath).Replace("\"", "");
            return (response == project.ProjectName);
        }
    }
}
