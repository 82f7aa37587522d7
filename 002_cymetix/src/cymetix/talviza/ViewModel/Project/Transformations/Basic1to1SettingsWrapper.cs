/*
 * Adapts a case step's service settings for binding. Getters read the wrapped CaseNodeSettings
 * directly and turn a null flag into false. Each editable setter writes the model, raises
 * PropertyChanged under the property's name and then asks the owning CaseNode to save. The wrapper
 * keeps no value of its own, so every read reflects the model as it is now.
 */
namespace cymetix.talviza.ViewModel.Project.Transformations
{
    using IO.Swagger.Model;
    using Telerik.Windows.Controls;

    /// <summary>
    /// The settings of a case step as the editor shows them: each edit goes into the wrapped
    /// service model and saves the step (a setting the model leaves unset reads as false). The
    /// identification, position and outputs are written by the container while sending, so
    /// they do not save again.
    /// </summary>
    public class Basic1to1SettingsWrapper : ViewModelBase
    {
        /// <summary>
        /// The step whose SaveSettings each editable setter calls; it is set once, in the
        /// constructor.
        /// </summary>
        private readonly CaseNode owner;

        /// <summary>
        /// Keeps the given settings object itself rather than a copy, so edits made here change the
        /// caller's model.
        /// </summary>
        public Basic1to1SettingsWrapper(CaseNodeSettings settings, CaseNode owner)
        {
            this.CaseNodeSettings = settings;
            this.owner = owner;
        }

        /// <summary>
        /// Gets the wrapped model sent to the service.
        /// </summary>
        public CaseNodeSettings CaseNodeSettings { get; }

        /// <summary>
        /// NodeId, TransformationOutputs, X and Y raise no PropertyChanged when set, so setting
        /// them here does not refresh a binding to them.
        /// </summary>
        public string NodeId { get => this.CaseNodeSettings.NodeId; set => this.CaseNodeSettings.NodeId = value; }

        public TransformationOutputs TransformationOutputs { get => this.CaseNodeSettings.TransformationOutputs; set => this.CaseNodeSettings.TransformationOutputs = value; }

        /// <summary>
        /// A missing coordinate stays null here; readers must supply their own default for null.
        /// </summary>
        public decimal? X { get => this.CaseNodeSettings.X; set => this.CaseNodeSettings.X = value; }

        public decimal? Y { get => this.CaseNodeSettings.Y; set => this.CaseNodeSettings.Y = value; }

        /// <summary>
        /// Null in the model reads as false; setting false then stores an explicit false, so null
        /// is never written back.
        /// </summary>
        public bool Internal { get => this.CaseNodeSettings.Internal == true; set => this.CaseNodeSettings.Internal = value; }

        /// <summary>
        /// Stored as given, without checks. The notification name is a string literal, here and in
        /// every setter below, so renaming a property means renaming its literal too.
        /// </summary>
        public string CaseType
        {
            get => this.CaseNodeSettings.CaseType;
            set
            {
                // The model is written before the notification, so a binding that rereads CaseType
                // on the event gets the new value.
                this.CaseNodeSettings.CaseType = value;
                this.RaisePropertyChanged("CaseType");
                this.owner.SaveSettings();
            }
        }

        /// <summary>
        /// Null and empty values are stored as given; the wrapper neither tells them apart nor
        /// trims them.
        /// </summary>
        public string ReplacementForEmptyValues
        {
            get => this.CaseNodeSettings.ReplacementForEmptyValues;
            set
            {
                this.CaseNodeSettings.ReplacementForEmptyValues = value;
                this.RaisePropertyChanged("ReplacementForEmptyValues");
                this.owner.SaveSettings();
            }
        }

        /// <summary>
        /// There is no equality check: setting true twice raises two notifications and calls
        /// SaveSettings twice.
        /// </summary>
        public bool TrimLeft
        {
            get => this.CaseNodeSettings.TrimLeft == true;
            set
            {
                this.CaseNodeSettings.TrimLeft = value;
                this.RaisePropertyChanged("TrimLeft");
                this.owner.SaveSettings();
            }
        }

        public bool TrimRight
        {
            get => this.CaseNodeSettings.TrimRight == true;
            set
            {
                this.CaseNodeSettings.TrimRight = value;
                this.RaisePropertyChanged("TrimRight");
                this.owner.SaveSettings();
            }
        }

        /// <summary>
        /// The wrapper neither splits nor checks this string.
        /// </summary>
        public string CharactersToRemove
        {
            get => this.CaseNodeSettings.CharactersToRemove;
            set
            {
                this.CaseNodeSettings.CharactersToRemove = value;
                this.RaisePropertyChanged("CharactersToRemove");
                this.owner.SaveSettings();
            }
        }

        public bool RemoveLetters
        {
            get => this.CaseNodeSettings.RemoveLetters == true;
            set
            {
                this.CaseNodeSettings.RemoveLetters = value;
                this.RaisePropertyChanged("RemoveLetters");
                this.owner.SaveSettings();
            }
        }

        /// <summary>
        /// RemoveLetters and RemoveDigits can both be true; nothing here keeps them apart.
        /// </summary>
        public bool RemoveDigits
        {
            get => this.CaseNodeSettings.RemoveDigits == true;
            set
            {
                this.CaseNodeSettings.RemoveDigits = value;
                this.RaisePropertyChanged("RemoveDigits");
                this.owner.SaveSettings();
            }
        }

        public bool RemovePunctuations
        {
            get => this.CaseNodeSettings.RemovePunctuations == true;
            set
            {
                this.CaseNodeSettings.RemovePunctuations = value;
                this.RaisePropertyChanged("RemovePunctuations");
                this.owner.SaveSettings();
            }
        }

        /// <summary>
        /// Kept whatever RemovePunctuations holds; turning removal off does not clear it.
        /// </summary>
        public string ReplacementForPunctuations
        {
            get => this.CaseNodeSettings.ReplacementForPunctuations;
            set
            {
                this.CaseNodeSettings.ReplacementForPunctuations = value;
                this.RaisePropertyChanged("ReplacementForPunctuations");
                this.owner.SaveSettings();
            }
        }

        public bool RemoveNonPrintableCharacters
        {
            get => this.CaseNodeSettings.RemoveNonPrintableCharacters == true;
            set
            {
                this.CaseNodeSettings.RemoveNonPrintableCharacters = value;
                this.RaisePropertyChanged("RemoveNonPrintableCharacters");
                this.owner.SaveSettings();
            }
        }

        /// <summary>
        /// Likewise kept when RemoveNonPrintableCharacters is off.
        /// </summary>
        public string ReplacementForNonPrintableCharacters
        {
            get => this.CaseNodeSettings.ReplacementForNonPrintableCharacters;
            set
            {
                this.CaseNodeSettings.ReplacementForNonPrintableCharacters = value;
                this.RaisePropertyChanged("ReplacementForNonPrintableCharacters");
                this.owner.SaveSettings();
            }
        }

        public bool ZerosToOs
        {
            get => this.CaseNodeSettings.ZerosToOs == true;
            set
            {
                this.CaseNodeSettings.ZerosToOs = value;
                this.RaisePropertyChanged("ZerosToOs");
                this.owner.SaveSettings();
            }
        }

        /// <summary>
        /// Can be true together with ZerosToOs; the wrapper does not make the two exclusive.
        /// </summary>
        public bool OsToZeros
        {
            get => this.CaseNodeSettings.OsToZeros == true;
            set
            {
                this.CaseNodeSettings.OsToZeros = value;
                this.RaisePropertyChanged("OsToZeros");
                this.owner.SaveSettings();
            }
        }

        public bool NewLinesToSpaces
        {
            get => this.CaseNodeSettings.NewLinesToSpaces == true;
            set
            {
                this.CaseNodeSettings.NewLinesToSpaces = value;
                this.RaisePropertyChanged("NewLinesToSpaces");
                this.owner.SaveSettings();
            }
        }

        /// <summary>
        /// Independent of NewLinesToSpaces; each flag is its own edit and its own save.
        /// </summary>
        public bool TabsToSpaces
        {
            get => this.CaseNodeSettings.TabsToSpaces == true;
            set
            {
                this.CaseNodeSettings.TabsToSpaces = value;
                this.RaisePropertyChanged("TabsToSpaces");
                this.owner.SaveSettings();
            }
        }
    }
}
