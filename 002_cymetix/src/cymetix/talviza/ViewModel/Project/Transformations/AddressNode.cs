namespace cymetix.talviza.ViewModel.Project.Transformations
{
	/// <summary>
	/// TransformationItem in a TransformationContainerItem executing address tokenization/decomposing.
	/// </summary>
	public class AddressNode : AddressBaseNode
	{
		/// <summary>
		/// Backing field for StatusType property.
		/// </summary>
		private StatusTypes statusType;

		/// <summary>
		/// Initializes a new instance of the <see cref="AddressNode"/> class.
		/// </summary>
		/// <param name="inputCount">Number of inputs for this node.</param>
		/// <param name="name">Node's unique identifier.</param>
		/// <param name="container">Parent container.</param>
		public AddressNode(int inputCount, string name, TransformationContainerItem container) : base(inputCount, name, container)
		{
		}

		/// <summary>
		/// Defines possible statuses.
		/// </summary>
		public enum StatusTypes
		{
			/// <summary>
			/// Address node is parsing files.
			/// </summary>
			Loading = 0,

			/// <summary>
			/// Adress node is finished.
			/// </summary>
			Ready
		}

		/// <summary>
		/// Gets the IO job string for initializing.
		/// </summary>
		public string JobInitPostalName
		{
			get
			{
				// The unique identifier is added so that each node gets its own job name.
				return "Initializing address parser_" + this.UniqueIdentifier;
			}
		}

		/// <summary>
		/// Gets or sets the current status type.
		/// </summary>
		public StatusTypes StatusType
		{
			get
			{
				return this.statusType;
			}

			set
			{
				if (this.statusType == value)
				{
					return;
				}

				this.statusType = value;
				// Status is computed from StatusType, so both notifications are raised.
				this.OnPropertyChanged("Status");
				this.OnPropertyChanged("StatusType");
			}
		}

		/// <summary>
		/// Gets the current status.
		/// </summary>
		public string Status
        {
            get
            {
                return this.StatusType.ToString();
            }
        }

		/// <summary>
		/// Executed when a job has finished in Stats side.
		/// </summary>
		/// <param name="jobStatus">The string received from IO client, JSON serialized.</param>
		public override void OnJobFinished(IO.Swagger.Model.JobStatus jobStatus)
		{
			base.OnJobFinished(jobStatus);
			this.StatusType = StatusTypes.Ready;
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
