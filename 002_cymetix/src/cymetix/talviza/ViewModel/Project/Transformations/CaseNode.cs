namespace cymetix.talviza.ViewModel.Project.Transformations
{
	using System.Collections.Generic;
	using IO.Swagger.Model;

	/// <summary>
	/// TransformationItem in a TransformationContainerItem executing letter case change and other basic text operations.
	/// </summary>
	public class CaseNode : TransformationItem
	{
		/// <summary>
		/// The string value used for unchanged option.
		/// </summary>
		public const string UNCHANGED = "Unchanged";

		/// <summary>
		/// The string value used for the default replacement for empty values.
		/// </summary>
		public const string REPLACEMENT_FOR_EMPTY_VALUES = " ";

		/// <summary>
		/// An empty string value.
		/// </summary>
		public const string EMPTY_STRING = "";

		/// <summary>
		/// Backing field for Settings property.
		/// </summary>
		private Basic1to1SettingsWrapper settings;

		/// <summary>
		/// Initializes a new instance of the <see cref="CaseNode"/> class.
		/// </summary>
		/// <param name="name">Node's unique identifier.</param>
		/// <param name="container">Parent container.</param>
		public CaseNode(string name, TransformationContainerItem container) : base(name, container)
		{
			this.Width = 150;
			this.Height = 65;

			TransformationOutputs transformationOutputs = new TransformationOutputs(new List<TransformationOutput>());
			// The settings start from defaults; AreAllSettingsDefault checks against these same
			// constants.
			this.Settings = new Basic1to1SettingsWrapper(new CaseNodeSettings(name, 0, 0, false, UNCHANGED, REPLACEMENT_FOR_EMPTY_VALUES, false, false, EMPTY_STRING, false, false, false, string.Empty, false, string.Empty, false, false, false, false, transformationOutputs), this);
			this.initImage(Helpers.SvgImageKind.Case);

			this.Inputs.Add(new Input("in"));
			this.Outputs.Add(new Output("out", this.OnColumnNameChanged, container));
			this.RaiseSizeChanged();
		}

		/// <summary>
		/// This method is used to know if all the current settings are the default ones.
		/// </summary>
		/// <returns>True if setting are default, false if not.</returns>
		public bool AreAllSettingsDefault()
		{
			// Every flag is compared with its default; the replacement texts for punctuations and
			// non-printable characters passed to the constructor are not checked here.
			if (this.Settings.CaseType != UNCHANGED)
			{
				return false;
			}

			// The default replacement for empty values is a single space, not an empty string.
			if (this.Settings.ReplacementForEmptyValues != REPLACEMENT_FOR_EMPTY_VALUES)
			{
				return false;
			}

			if (this.Settings.TrimLeft)
			{
				return false;
			}

			if (this.Settings.TrimRight)
			{
				return false;
			}

			if (this.Settings.CharactersToRemove != EMPTY_STRING)
			{
				return false;
			}

			if (this.Settings.RemoveLetters)
			{
				return false;
			}

			if (this.Settings.RemoveDigits)
			{
				return false;
			}

			if (this.Settings.RemovePunctuations)
			{
				return false;
			}

			if (this.Settings.RemoveNonPrintableCharacters)
			{
				return false;
			}

			if (this.Settings.ZerosToOs)
			{
				return false;
			}

			if (this.Settings.OsToZeros)
			{
				return false;
			}

			if (this.Settings.NewLinesToSpaces)
			{
				return false;
			}

			if (this.Settings.TabsToSpaces)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Executed when a job has finished in Stats side.
		/// </summary>
		/// <param name="jobStatus">The string received from IO client, JSON serialized.</param>
		public override void OnJobFinished(IO.Swagger.Model.JobStatus jobStatus)
		{
		}

		/// <summary>
		/// Saves node's settings in the container. Should always be called after any settings change in GUI.
		/// </summary>
		public override void SaveSettings()
		{
			this.Container.SaveWithDelay();
		}

		/// <summary>
		/// Gets or sets the wrapper for the node's settings.
		/// </summary>
		public Basic1to1SettingsWrapper Settings
		{
			get
			{
				return this.settings;
			}

			set
			{
				if (Equals(this.settings, value))
				{
					return;
				}

				this.settings = value;
				this.OnPropertyChanged("Settings");
			}
		}

		/// <summary>
		/// Gets the method used to change this name to output columns and connections throughout graph.
		/// </summary>
		public override Output.ColumnNameChangedDelegate OnColumnNameChanged
		{
			get
			{
				return base.OnColumnNameChanged;
			}
		}
	}
}
