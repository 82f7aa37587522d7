/*
 * Describes an Excel workbook as a data source. The file name, sheet name and header flag make up
 * the connection string, and the node reacts to each of them. An existing file names the import
 * table after itself and starts a backend job that lists the workbook's sheets. When that job's
 * JSON result arrives, OnJsonReceived replaces AvailableSheets with it, and choosing a non-empty
 * sheet then reloads the input columns. Loading saved settings goes through ConnString, so it
 * triggers the same steps.
 */
using BO = IO.Swagger.Model;
using cymetix.Data.Excel;
using cymetix.talviza.Helpers;
using cymetix.talviza.ServiceClient;
using IO.Swagger.Model;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Diagrams.Core;

namespace cymetix.talviza.ViewModel.Project
{
    public class ExcelNode : DatasourceNode
    {
        string fileName;
        string sheetName;
        bool hasHeaders = true;
        private ObservableCollection<string> availableSheets = new ObservableCollection<string>();

        public ExcelNode(DataDirection direction) : base(direction)
        {
            this.Height = 44;
            this.initImage(SvgImageKind.ExcelFile);
        }
        /// <summary>
        /// Both quote strings are empty for this source kind.
        /// </summary>
        protected override string leftQuote {
            get { return "" ; }
        }
        protected override string rightQuote {
            get { return ""; }
        }
        public bool HasHeaders
        {
            get
            {
                return hasHeaders;
            }
            set
            {
                if (hasHeaders != value)
                {
                    hasHeaders = value;
                    // ConnString is computed from this flag, so its change is announced too.
                    OnPropertyChanged("ConnString");
                    OnPropertyChanged("HasHeaders");
                }
            }
        }

        /// <summary>
        /// Built fresh on each read from HasHeaders, FileName and SheetName; nothing is cached.
        /// </summary>
        public override string ConnString
        {
            get
            {
                var connStringBuilder = new ExcelConnectionStringBuilder()
                {
                    HasHeaders = HasHeaders,
                    FileName = FileName,
                    SheetName = SheetName
                };
                return connStringBuilder.ConnectionString;
            }
            set
            {
                // Values go through the property setters in this order. The file is set, and its
                // sheet job started, before the sheet name, whose setter then reloads the input
                // columns.
                var builder = new cymetix.Data.Excel.ExcelConnectionStringBuilder(value);

                HasHeaders = builder.HasHeaders;
                FileName = builder.FileName;
                SheetName = builder.SheetName;
            }
        }

        protected override BO.DbKind DbKind { get { return BO.DbKind.Excel; } }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                if (fileName != value)
                {
                    // Any new file invalidates the fields read from the previous one.
                    AreFieldsDetermined = false;
                    fileName = value;
                    OnPropertyChanged("ConnString");
                    OnPropertyChanged("FileName");
                    // Example: an existing "C:\data\sales.xlsx" gives ImportTableName and
                    // TableObjectName "sales" and starts the sheet listing job. A missing path or
                    // null gives "undefined" and hides the progress control.
                    if (File.Exists(fileName))
                    {
                        var nameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                        ImportTableName = nameWithoutExtension;
                        TableObjectName = nameWithoutExtension;
                        RefreshTableObjects();
                    }
                    else
                    {
                        ImportTableName = "undefined";
                        ImportCancelProgressControlVisibility = Visibility.Collapsed;
                    }
                }
            }
            
        }
        public ObservableCollection<String> AvailableSheets
        {
            get
            {
                return availableSheets;
            }
            private set
            {
                // Compared by reference. OnJsonReceived updates the existing collection in place
                // rather than going through this setter.
                if (object.Equals(AvailableSheets, value)) return;
                availableSheets = value;
                OnPropertyChanged("AvailableSheets");

            }
        }
        public string SheetName
        {
            get
            {
                return sheetName;
            }
            set
            {
                if (sheetName != value)
                {
                    sheetName = value;
                    OnPropertyChanged("ConnString");
                    OnPropertyChanged("SheetName");
                    // An empty or null sheet name is stored but loads no columns.
                    if (!string.IsNullOrEmpty(sheetName)) RefreshInputColumns();
                }
            }
        }

        /// <summary>
        /// Starts the backend job listing the sheets of the file; its result fills AvailableSheets.
        /// </summary>
        public override void RefreshTableObjects()
        {
            try
            {
                // The job is counted before the request is posted. An exception from the post is
                // logged under the project name instead of propagating.
                ActiveJobsCount++;
                var param = new GetDbObjectsParam(JobDetermineDbObjectsName, DbKind.Excel, ConnString);
                ServiceDispatcher.DefaultApi.DataStartDetermineDbObjectsPost(ProjectName, param);
                ImportCancelProgressControlVisibility = Visibility.Visible;
            }
            catch (Exception e)
            {
                ErrorsLog.AddError(ProjectName, e);
            }
        }

        public override void SpecificLoad(DatasourceSettings datasourceSettings)
        {
            // The connection string is applied first, so the file and sheet are in place before
            // CommonLoad applies the shared settings.
            ConnString = datasourceSettings.ConnectionString;
            CommonLoad(datasourceSettings);
        }

        public override void OnJsonReceived(JobStatus jobStatus)
        {
            // Base handling runs first, and only results of this node's sheet listing job are read
            // here.
            base.OnJsonReceived(jobStatus);

                if (jobStatus.Name == this.JobDetermineDbObjectsName)
                {
                    // The result is enumerated as sheet names. The old list is cleared first so
                    // that sheets of a previous file do not remain, and updating in place keeps
                    // bindings attached to the same collection.
                    var jsonObj = Newtonsoft.Json.JsonConvert.DeserializeObject<GetDbObjectResult>(jobStatus.ResultJson);
                    AvailableSheets.Clear();
                    foreach (var item in jsonObj)
                    {
                        AvailableSheets.Add(item);
                    }
                }
        }
        public override void OnJobFinished(JobStatus jobStatus)
        {
            // Adds nothing to the base handling.
            base.OnJobFinished(jobStatus);
        }
    }
}
