/*
 * Base for one transformation step in a container, holding its inputs, outputs and connectors.
 * Subclasses call syncInputs and syncOutputs to match the inputs to a count and the outputs to a
 * list of ids; both raise a size change. GetOutputs and IncludeOutputs convert outputs to and from
 * the service model. Output lookups compare names in connector-valid form, with spaces turned into
 * underscores. MakeTransformationOutputNamesUnique renames output columns against a shared set of
 * lowercase names, and moving the item resizes its container.
 */
using cymetix.talviza.ViewModel.Connectors;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace cymetix.talviza.ViewModel.Project.Transformations
{
    /// <summary>
    ///     Provides all logic for each transformation part (FillBlank, Concatenate, CASE etc.)
    /// </summary>
    public abstract class TransformationItem : ProgressNode
    {
        /// <summary>
        /// Each Output created here receives the value held at that moment, so assigning a new
        /// handler later does not reach outputs that already exist.
        /// </summary>
        private Output.ColumnNameChangedDelegate onColumnNameChanged;

  
        public ObservableCollection<ConnectorProxy> Connectors { get; } = new ObservableCollection<ConnectorProxy>();
        public ObservableCollection<Input> Inputs { get; } = new ObservableCollection<Input>();
        public ObservableCollection<Output> Outputs { get; } = new ObservableCollection<Output>();
        /// <summary>
        /// Cache behind OutputsBasic1to1Settings; syncOutputsBasic1to1Settings rebuilds it in full.
        /// </summary>
        private ObservableCollection<Basic1to1SettingsWrapper> outputsBasic1to1Settings = new ObservableCollection<Basic1to1SettingsWrapper>();        

        public TransformationItem(string name, TransformationContainerItem container)
        {
            Width = 150;
            Name = name;
            Container = container;
        }

        /// <summary>
        /// Returns the raw output names, not the connector-valid form.
        /// </summary>
        public List<string> GetOutputNames()
        {
            List<string> names = new List<string>();
            foreach (var item in Outputs)
            {
                names.Add(item.Name);
            }

            return names;
        }

        public IO.Swagger.Model.TransformationOutputs GetOutputs()
        {
            // One entry per output in collection order, carrying its include flag, name and column
            // name.
            List<IO.Swagger.Model.TransformationOutput> includedOutputs = new List<IO.Swagger.Model.TransformationOutput>();
            foreach (var item in Outputs)
            {
                IO.Swagger.Model.TransformationOutput includedOutput = new IO.Swagger.Model.TransformationOutput(item.Include, item.Name, item.ColumnName);
                includedOutputs.Add(includedOutput);
            }

            return new IO.Swagger.Model.TransformationOutputs(includedOutputs);
        }

        public void IncludeOutputs(IO.Swagger.Model.TransformationOutputs includedOutputs)
        {
            foreach (var item in includedOutputs.Outputs)
            {
                // Outputs are matched by connector-valid name (spaces as underscores), so the
                // stored id is converted the same way before the lookup.
                if (!outputExists(GetConnectorValidName(item.OutputId)))
                {
                    Output output = new Output(item.OutputColumnName, OnColumnNameChanged, Container, item.OutputId, true);
                    // Included.Value throws InvalidOperationException when the stored flag is
                    // null.
                    output.Include = item.Included.Value;
                    Outputs.Add(output);
                }
                else
                {
                    foreach (var output in Outputs)
                    {
                        if (output.Name == item.OutputId)
                        {
                            output.Include = item.Included.Value;
                            output.ColumnName = item.OutputColumnName;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Only reports whether some output's connector-valid name equals outputName. It changes
        /// nothing and scans every output.
        /// </summary>
        public bool IncludeOutput(string outputName)
        {
            bool found = false;
            foreach (var item in Outputs)
            {
                if (GetConnectorValidName(item.Name) == outputName)
                {
                    found = true;
                }
            }

            return found;

        }

        private bool outputExists(string outputName)
        {
            bool exists = false;
            foreach (var item in Outputs)
            {
                if (GetConnectorValidName(item.Name) == outputName)
                {
                    exists = true;
                    break;
                }
            }

            return exists;
        }

        public Output GetOutput(string outputName)
        {
            Output foundOutput = null;
            foreach (var item in Outputs)
            {
                if (GetConnectorValidName(item.Name) == outputName)
                {
                    foundOutput = item;
                    break;
                }
            }

            return foundOutput;
        }        

        /// <summary>
        /// "first name" becomes "first_name". A null name throws NullReferenceException.
        /// </summary>
        public static string GetConnectorValidName(string name)
        {
            return name.Replace(" ", "_");
        }

        /// <summary>
        /// Keeps inputCount inputs, named from one upward.
        /// </summary>
        protected void syncInputs(int inputCount)
        {
            // With 2 inputs and inputCount 4, this adds in3 and in4.
            for (int i = this.Inputs.Count; i < inputCount; i++)
            {
                this.Inputs.Add(new Input("in" + (i + 1).ToString()));
            }

            // Each pass removes the element at index inputCount. Going from 4 to 2 removes index 2
            // twice, dropping in3 and then in4.
            for (int i = this.Inputs.Count; i > inputCount; i--)
            {
                this.Inputs.RemoveAt(inputCount);
            }

            this.RaiseSizeChanged();
        }

        /// <summary>
        /// Keeps one output per identifier: outputs whose identifier is gone are removed, the
        /// others keep their column name, include flag and case step, and a new identifier gets
        /// an output whose column is named as the identifier.
        /// </summary>
        protected void syncOutputs(List<string> outputIds)
        {
            // Walking backwards keeps the indexes of elements not yet checked valid after each
            // RemoveAt. Names are compared as stored here, while the add loop below compares them
            // in connector-valid form.
            for (int i = Outputs.Count - 1; i >= 0; i--)
            {
                if (!outputIds.Contains(Outputs[i].Name))
                {
                    Outputs.RemoveAt(i);
                }
            }

            foreach (string outputId in outputIds)
            {
                if (GetOutput(GetConnectorValidName(outputId)) == null)
                {
                    Outputs.Add(new Output(outputId, OnColumnNameChanged, Container, outputId));
                }
            }

            RaiseSizeChanged();
        }

        protected void syncOutputsBasic1to1Settings()
        {
            // Each output must have a CaseNode, since its Settings are read without a null check.
            outputsBasic1to1Settings.Clear();
            foreach (var output in Outputs)
            {
                outputsBasic1to1Settings.Add(output.CaseNode.Settings);
            }
        }

        /// <summary>
        /// names holds lowercase names already in use and is extended in place. If "city" and
        /// "city2" are taken, a column "City" tries City2 and then City3 and is renamed to City3. A
        /// nested CaseNode with non-default settings renames its own outputs against the same set.
        /// Its return value replaces lastUsedName, so the caller gets the name from the latest step
        /// that set it.
        /// </summary>
        public string MakeTransformationOutputNamesUnique(HashSet<string> names)
        {
            string lastUsedName = "";

            foreach (var output in Outputs)
            {
                string defaultName = output.ColumnName;
                string newName = defaultName;
                int suffix = 2;

                while (names.Contains(newName.ToLowerInvariant()))
                {
                    newName = defaultName + suffix;
                    suffix++;
                }


                // suffix still being 2 means the first name was free, so the column keeps its
                // name.
                if (suffix != 2)
                {
                    lastUsedName = newName;
                    output.ColumnName = newName;
                }

                names.Add(newName.ToLowerInvariant());                               
               
                if (output.CaseNode != null)
                {
                    if(!output.CaseNode.AreAllSettingsDefault())
                    lastUsedName = output.CaseNode.MakeTransformationOutputNamesUnique(names);
                }
            }

            return lastUsedName;
        }

        public ObservableCollection<Basic1to1SettingsWrapper> OutputsBasic1to1Settings
        {
            get
            {
                //Refresh only when needed
                if (Outputs.Count != outputsBasic1to1Settings.Count)
                {
                    outputsBasic1to1Settings.Clear();
                    if (this is CaseNode)
                    {
                        outputsBasic1to1Settings.Add((this as CaseNode).Settings);
                    }
                    else
                    {
                        foreach (Output output in Outputs)
                        {
                            outputsBasic1to1Settings.Add(output.CaseNode.Settings);
                        }
                    }
                }

                return outputsBasic1to1Settings;
            }
        }

        public virtual Output.ColumnNameChangedDelegate OnColumnNameChanged
        {
            get { return onColumnNameChanged; }
            set
            {
                if (Equals(onColumnNameChanged, value))
                    return;

                onColumnNameChanged = value;
                OnPropertyChanged("OnColumnNameChanged");
            }
        }

        #region PROPERTIES

        private TransformationContainerItem container;
        public TransformationContainerItem Container
        {
            get { return container; }
            private set
            {
                if (Equals(container, value))
                    return;

                container = value;
                // Owner is derived from Container, so both change notifications are raised.
                OnPropertyChanged("Owner");
                OnPropertyChanged("Container");
            }
        }

        public override ProjectViewModel Owner
        {
            get
            {
                // Without a container, the item has no owner.
                if (Container == null)
                    return null;

                return Container.Owner;
            }
        }

        #endregion   

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            // Any move resizes the container, so Container must be set before Position changes.
            if (propertyName == "Position")
            {
                Container.AutoSize();
            }
        }

    }
}
