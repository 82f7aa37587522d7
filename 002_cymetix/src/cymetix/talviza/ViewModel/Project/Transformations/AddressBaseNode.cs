namespace cymetix.talviza.ViewModel.Project.Transformations
{
	using cymetix.talviza.Helpers;
	using IO.Swagger.Model;

	/// <summary>
	/// TransformationItem in a TransformationContainerItem executing address tokenization/decomposing.
	/// </summary>
	public class AddressBaseNode : TransformationItem
	{
		/// <summary>
		/// Backing field for InputCount.
		/// </summary>
		private int inputCount = 0;

		/// <summary>
		/// Initializes a new instance of the <see cref="AddressBaseNode"/> class.
		/// </summary>
		/// <param name="inputCount">Number of inputs for this node.</param>
		/// <param name="name">Node's unique identifier.</param>
		/// <param name="container">Parent container.</param>
		public AddressBaseNode(int inputCount, string name, TransformationContainerItem container)
			: base(name, container)
		{
			this.InputCount = inputCount;
			this.initImage(SvgImageKind.Address);
		}

		/// <summary>
		/// Gets the number of inputs.
		/// </summary>
		public int InputCount
		{
			get
			{
				return this.inputCount;
			}

			set
			{
				if (value != this.inputCount)
				{
					this.inputCount = value;
					this.OnPropertyChanged("InputCount");
					this.syncInputs(this.inputCount);
				}
			}
		}

		/// <summary>
		/// Executed when a job has finished in Stats side.
		/// </summary>
		/// <param name="jobStatus">The string received from IO client, JSON serialized.</param>
		public override void OnJobFinished(JobStatus jobStatus)
		{
			// The container is told data is ready every time a job finishes, even if other jobs
			// are still active.
			this.ActiveJobsCount--;
			this.Container.DataIsReadyChanged();
			this.Container.ReadyVisibility = System.Windows.Visibility.Visible;
		}

		/// <summary>
		/// Saves node's settings in the container. Should always be called after any settings change in GUI.
		/// </summary>
		public override void SaveSettings()
		{
			this.Container.SaveWithDelay();
		}
	}
}
