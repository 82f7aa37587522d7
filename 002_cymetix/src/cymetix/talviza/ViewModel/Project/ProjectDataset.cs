/*
 * Holds the grid data for one diagram node and opens an export dialog for that node. OnDataChanged
 * has the DataChangedDelegate shape. It swaps in new VirtualData and a header, rebinds the
 * attached RadGridView and scrolls to the first row. ExportCommand maps a target key to a new
 * export-direction datasource node, links that node to this node and its owner project, and shows
 * it in a modal window.
 */
using System;
using cymetix.talviza.Localization;
using cymetix.talviza.ServiceClient.GridHelpers;
using cymetix.talviza.View;
using cymetix.talviza.ViewModel.Project.Transformations;
using IO.Swagger.Model;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
using Telerik.Windows.Controls.GridView;
using System.Windows;

namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// DataModel for handling grids and lists with data
    /// </summary>
    public class ProjectDataset : ViewModelBase
    {
        /// <summary>
        /// Signature for callbacks that hand new grid data and its header to a dataset;
        /// ProgressNode.OnDataChanged stores one.
        /// </summary>
        public delegate void DataChangedDelegate(VirtualData virtualData, string header);

        private VirtualData virtualData;
        /// <summary>
        /// Virtual data to be bound to grid
        /// </summary>
        public VirtualData VirtualData
        {
            get
            {
                return virtualData;
            }
            set
            {
                if (Object.Equals(virtualData, value))
                {
                    return;
                }

                virtualData = value;
                this.RaisePropertyChanged("VirtualData");
            }
        }

        private string header;
        /// <summary>
        /// Grid header
        /// </summary>
        public virtual string Header
        {
            get
            {
                return header;
            }
            set
            {
                if (string.Equals(header, value, StringComparison.Ordinal))
                {
                    return;
                }
                header = value;
                this.RaisePropertyChanged("Header");
            }
        }

        private RadGridView radGridView;

        /// <summary>
        /// Set from outside so that OnDataChanged can rebind. While it is null, only the data and
        /// header change.
        /// </summary>
        public RadGridView RadGridView
        {
            get
            {
                return radGridView;
            }
            set
            {
                if (Object.Equals(radGridView, value))
                {
                    return;
                }
                radGridView = value;
                this.RaisePropertyChanged("RadGridView");
            }
        }

        private DatasourceNode exportDataSource;
        public DatasourceNode ExportDataSource
        {
            get
            {
                return exportDataSource;
            }
            set
            {
                if (Object.Equals(exportDataSource, value))
                {
                    return;
                }

                exportDataSource = value;
                this.RaisePropertyChanged("ExportDataSource");
            }
        }

        /// <summary>
        /// Handle change of data in the grid
        /// </summary>
        /// <param name="virtualData">Virtual data to be bound</param>
        /// <param name="header">Grid header</param>
        public void OnDataChanged(VirtualData virtualData, string header)
        {
            // The data is set before Rebind so the grid reads the new source. The final
            // RaisePropertyChanged notifies even when the same VirtualData instance is passed
            // again, a case the setter's equality check stops.
            this.VirtualData = virtualData;
            this.RadGridView?.Rebind();
            this.RadGridView?.ScrollIndexIntoView(0);
            this.Header = header;
            RaisePropertyChanged("VirtualData");
        }

        private DelegateCommand exportCommand;

        /// <summary>
        /// Export command
        /// </summary>
        public DelegateCommand ExportCommand
        {
            get
            {
                return exportCommand;
            }
            private set
            {
                if (Object.Equals(exportCommand, value))
                {
                    return;
                }

                exportCommand = value;
                this.RaisePropertyChanged("ExportCommand");
            }
        }

        public Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase Node { get;}

        /// <summary>
        /// The node is kept so that export can link the new export node back to it and find the
        /// owner project.
        /// </summary>
        public ProjectDataset(Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase node)
        {
            ExportCommand = new DelegateCommand(export);
            this.Node = node;
        }

        private void export(object parameter)
        {
            // The recognized keys are ms_sql, postgresql, oracle, csv and excel. Any other key
            // creates nothing and leaves ExportDataSource as it was, so the null check below sees
            // the earlier value.
            switch (parameter.ToString())
            {
                case "ms_sql":
                    ExportDataSource = new SqlServerNode(DatasourceNode.DataDirection.Export);
                    break;
                case "postgresql":
                    ExportDataSource = new PostgreSqlNode(DatasourceNode.DataDirection.Export);
                    break;
                case "oracle":
                    ExportDataSource = new OracleNode(DatasourceNode.DataDirection.Export);
                    break;
                case "csv":
                    ExportDataSource = new TextNode(DatasourceNode.DataDirection.Export);
                    break;
                case "excel":
                    ExportDataSource = new ExcelNode(DatasourceNode.DataDirection.Export);
                    break;
            }

            if (ExportDataSource != null)
            {
                // Links the export node back to the node whose data is being exported.
                ExportDataSource.ExportDataNode = Node;
                 
                
                // The owner is copied only for container items and datasource nodes. The window
                // below takes its Owner from ExportDataSource.Owner.GuiOwner.
                if (Node is TransformationContainerItem)
                {
                    ExportDataSource.Owner = (Node as TransformationContainerItem).Owner;
                }
                else if (Node is DatasourceNode)
                {
                    ExportDataSource.Owner = (Node as DatasourceNode).Owner;
                }

                RadWindow radWindow = new RadWindow()
                {
                    Header = Translations.Export,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner,
                    Owner =  ExportDataSource.Owner.GuiOwner,
                    DataContext = ExportDataSource
                };
                // Job info with a fixed name and zero row count, credits and duration is passed to
                // ExportControl together with an empty string.
                PlainSaasJobInfo plainSaasJobInfo = new PlainSaasJobInfo(
                    jobName: "dummy job name", 
                    estimatedRowCount: 0,
                    consumedCredits: 0, 
                    sourceQueryDuration: 0
                );
                radWindow.Content = new ExportControl("", plainSaasJobInfo);
                // ShowDialog is modal and blocks here until the export window closes.
                radWindow.ShowDialog();
            };
        }
    }
}
