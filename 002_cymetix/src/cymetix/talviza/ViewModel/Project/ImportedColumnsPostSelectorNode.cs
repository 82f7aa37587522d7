namespace cymetix.talviza.ViewModel.Project
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Windows;
	using IO.Swagger.Model;

	/// <summary>
	/// Node for saving chosen least and most popular elements lists and preview file data.
	/// </summary>
	public class ImportedColumnsPostSelectorNode : ProgressNode
	{
		/// <summary>
		/// Backing field for Columns property.
		/// </summary>
		private ObservableCollection<ImportedColumnsPostSelector> columns;

		/// <summary>
		/// Backing field for ColumnsVisibility property.
		/// </summary>
		private Visibility columnsVisibility = Visibility.Hidden;

		/// <summary>
		/// Backing field for LoadedProfilerColumnSettings property.
		/// </summary>
		private ProfilerColumnSettingsList loadedProfilerColumnSettings;

		/// <summary>
		/// Initializes a new instance of the <see cref="ImportedColumnsPostSelectorNode"/> class.
		/// </summary>
		public ImportedColumnsPostSelectorNode()
		{
			// A fixed name is used, so every instance of this node shares it.
			this.Name = "postselector node";
		}

		/// <summary>
		/// Gets or sets a value that is mainly used from Projects file serialization.
		/// </summary>
		public ObservableCollection<ImportedColumnsPostSelector> Columns
		{
			get
			{
				return this.columns;
			}

			set
			{
				if (Equals(this.Columns, value))
				{
					return;
				}

				// The incoming collection is never stored; a copy is kept, so changes the caller
				// makes later do not reach this node.
				this.columns = this.copyValues(value);
				// copyValues never returns null, so null input gives an empty, visible list.
				if (this.columns == null)
				{
					this.ColumnsVisibility = Visibility.Hidden;
				}
				else
				{
					this.ColumnsVisibility = Visibility.Visible;

					this.columns.CollectionChanged += this.OnNotifyCollectionChangedEventHandler;
					// Column handlers are attached only if a subscriber exists at the moment of
					// the assignment.
					if (this.ColumnItemPropertyChanged != null)
					{
						foreach (ImportedColumnsPostSelector c in this.columns)
						{
							c.PropertyChanged += this.ColumnItemPropertyChanged;
						}
					}
				}

				this.RaisePropertyChanged("Columns");
			}
		}

		/// <summary>
		/// Gets or sets the value that tells if the column list is visible in GUI.
		/// </summary>
		public Visibility ColumnsVisibility
		{
			get
			{
				return this.columnsVisibility;
			}

			set
			{
				if (this.columnsVisibility == value)
				{
					return;
				}

				this.columnsVisibility = value;
				this.RaisePropertyChanged("ColumnsVisibility");
			}
		}

		/// <summary>
		/// Gets or sets the last list of profiler settings.
		/// </summary>
		public ProfilerColumnSettingsList LoadedProfilerColumnSettings
		{
			get
			{
				return this.loadedProfilerColumnSettings;
			}

			set
			{
				if (Equals(this.loadedProfilerColumnSettings, value))
				{
					return;
				}

				this.loadedProfilerColumnSettings = value;

				this.RaisePropertyChanged("LoadedProfilerColumnSettings");
			}
		}

		/// <summary>
		/// Sets all columns to the specified value.
		/// </summary>
		/// <param name="value">
		/// True if columns should be selected, false if they should not.
		/// </param>
		public void SelectAll(bool value)
		{
			if (this.Columns != null)
			{
				foreach (ImportedColumnsPostSelector column in this.Columns)
				{
					column.Selected = value;
				}
			}
		}

		/// <summary>
		/// Gets the element from Columns using name as search key.
		/// </summary>
		/// <param name="name">
		/// The name to be searched in Columns.
		/// </param>
		/// <returns>
		/// The object found, null if not found.
		/// </returns>
		private ImportedColumnsPostSelector findByName(string name)
		{
			return null;
		}

		/// <summary>
		/// Used when setting Columns so that the new Columns value is replaced only if objects differ (using obj1.Equals method).
		/// </summary>
		/// <param name="otherValues">The new Columns value.</param>
		/// <returns>The final Columns value.</returns>
		private ObservableCollection<ImportedColumnsPostSelector> copyValues(ObservableCollection<ImportedColumnsPostSelector> otherValues)
		{
			ObservableCollection<ImportedColumnsPostSelector> final = new ObservableCollection<ImportedColumnsPostSelector>();

			if (otherValues != null)
			{
				foreach (ImportedColumnsPostSelector item in otherValues)
				{
					ImportedColumnsPostSelector copy = new ImportedColumnsPostSelector()
					{
						ColumnName = item.ColumnName,
						Name = item.Name,
						Selected = item.Selected,
						Index = item.Index,
						SelectedColumnType = item.SelectedColumnType,
						SelectedId = item.SelectedId,
					};

					ImportedColumnsPostSelector thisObj = this.findByName(item.ColumnName);
					if (thisObj != null)
					{
						copy.Name = thisObj.Name;
						copy.Selected = thisObj.Selected;
					}

					final.Add(copy);
				}
			}

			return final;
		}

		/// <summary>
		/// Removes columns from existingList which are not present in correctOrderList (compares with ==).
		/// </summary>
		/// <param name="correctOrderList">
		/// The list with all columns (and order) that should be in existingList.
		/// </param>
		/// <param name="existingList">
		/// The list to be synced.
		/// </param>
		private static void removeExcessColumns(List<ImportedColumnsPostSelector> correctOrderList, ObservableCollection<ImportedColumnsPostSelector> existingList)
		{
			// The list is walked backwards so that removing an item does not shift the indexes
			// still to be checked.
			for (int existingI = existingList.Count - 1; existingI >= 0; existingI--)
			{
				ImportedColumnsPostSelector existingItem = existingList[existingI];
				bool found = false;

				foreach (ImportedColumnsPostSelector orderedItem in correctOrderList)
				{
					if (orderedItem.ColumnName == existingItem.ColumnName)
					{
						found = true;
						break;
					}
				}

				if (!found)
				{
					existingList.RemoveAt(existingI);
				}
			}
		}

		/// <summary>
		/// Adds columns to existingList which are not present but are of correctOrderList (compares with ==).
		/// </summary>
		/// <param name="correctOrderList">
		/// The list with all columns (and order) that should be in existingList.
		/// </param>
		/// <param name="existingList">
		/// The list to be synced.
		/// </param>
		private static void addNewColumns(List<ImportedColumnsPostSelector> correctOrderList, ObservableCollection<ImportedColumnsPostSelector> existingList)
		{
			foreach (ImportedColumnsPostSelector orderedItem in correctOrderList)
			{
				bool found = false;

				foreach (ImportedColumnsPostSelector existingItem in existingList)
				{
					if (orderedItem.ColumnName == existingItem.ColumnName)
					{
						found = true;
						break;
					}
				}

				if (!found)
				{
					// The same instance is added rather than a copy, so both lists share the
					// object.
					existingList.Add(orderedItem);
				}
			}
		}

		/// <summary>
		/// Orders existingList in the order present in correctOrderList (compares columns with == operator).
		/// </summary>
		/// <param name="correctOrderList">
		/// The list with all columns (and order) that should be in existingList.
		/// </param>
		/// <param name="existingList">
		/// The list to be synced.
		/// </param>
		private static void syncOrder(List<ImportedColumnsPostSelector> correctOrderList, ObservableCollection<ImportedColumnsPostSelector> existingList)
		{
			// Reordering is skipped unless both lists are the same length, which the remove and
			// add steps normally ensure.
			if (correctOrderList.Count != existingList.Count)
			{
				return;
			}

			for (int i = 0; i < correctOrderList.Count; i++)
			{
				ImportedColumnsPostSelector correctItem = correctOrderList[i];
				ImportedColumnsPostSelector existingItem = existingList[i];

				if (correctItem.ColumnName != existingItem.ColumnName)
				{
					// Items are swapped into place one slot at a time; matching is by column name,
					// so duplicate names can swap again.
					for (int existingI = 0; existingI < existingList.Count; existingI++)
					{
						ImportedColumnsPostSelector otherItem = existingList[existingI];
						if (correctItem.ColumnName == otherItem.ColumnName)
						{
							ImportedColumnsPostSelector temp = existingList[i];
							existingList[i] = otherItem;
							existingList[existingI] = temp;
						}
					}
				}

				// The item is read again after any swap before its display name is aligned.
				existingItem = existingList[i];
				if (correctItem.Name != existingItem.Name)
				{
					existingItem.Name = correctItem.Name;
				}
			}
		}

		/// <summary>
		/// Used to sync the columns order and content of existingList to the one specified by correctOrderList. Note that comparison is done using the == operator, not on contents.
		/// </summary>
		/// <param name="correctOrderList">
		/// The list with all columns (and order) that should be in existingList.
		/// </param>
		/// <param name="existingList">
		/// The list to be synced.
		/// </param>
		public static void SyncColumns(List<ImportedColumnsPostSelector> correctOrderList, ObservableCollection<ImportedColumnsPostSelector> existingList)
		{
			if ((correctOrderList == null) || (existingList == null))
			{
				return;
			}

			// The order matters: remove, then add, so the counts match before the reorder step.
			removeExcessColumns(correctOrderList, existingList);
			addNewColumns(correctOrderList, existingList);
			syncOrder(correctOrderList, existingList);
		}

		/// <summary>
		/// Gets selected columns settings for profiler to be saved.
		/// </summary>
		/// <returns>
		/// The final object.
		/// </returns>
		public ProfilerColumnSettingsList GetSelectedColumnsSettings()
		{
			ProfilerColumnSettingsList final = new ProfilerColumnSettingsList();
			if (this.Columns != null)
			{
				foreach (ImportedColumnsPostSelector item in this.Columns)
				{
					string regex = string.Empty;
					string type = "String";
					if (item.Selected)
					{
						if (item.SelectedColumnType != null)
						{
							regex = item.SelectedColumnType.Regex;
							type = item.SelectedColumnType.Name;
							// A type matching a known type by name takes that type's stored regex,
							// which overrides the regex of the selection.
							foreach (ColumnType col in ColumnType.Types)
							{
								if (item.SelectedColumnType?.Name == col.Name)
								{
									regex = col.Regex;
									type = col.Name;
									break;
								}
							}
						}

						// Unselected columns are left out completely; selected columns without a
						// type are saved as String with an empty regex.
						ProfilerColumnSettings newItem = new ProfilerColumnSettings(item.Name, item.ColumnName, type, regex);
						final.Add(newItem);
					}
				}
			}

			return final;
		}

		/// <summary>
		/// Restores all columns to selected based on last settings loaded from profiler file settings (column name and regex).
		/// </summary>
		public void RestoreLoadedColumnsSettings()
		{
			if (this.Columns != null)
			{
				foreach (ImportedColumnsPostSelector item in this.Columns)
				{
					// All columns are deselected first, so only columns found in the loaded
					// settings end up selected.
					item.Selected = false;
				}

				// If no settings were loaded, no column is selected again.
				foreach (ProfilerColumnSettings loaded in this.LoadedProfilerColumnSettings ?? new ProfilerColumnSettingsList())
				{
					foreach (ImportedColumnsPostSelector column in this.Columns)
					{
						// Matching is by display name, not by column name.
						if (loaded.Name == column.Name)
						{
							column.SelectedColumnType = new ColumnType(loaded.TypeName, loaded.Regex);
							column.Selected = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves node settings to parent project file.
		/// </summary>
		public override void SaveSettings()
		{
		}

		/// <summary>
		/// The node runs no job of its own.
		/// </summary>
		/// <param name="jobStatus">The finished job.</param>
		public override void OnJobFinished(JobStatus jobStatus)
		{
		}

		/// <summary>
		/// Event that indicates columns changed.
		/// </summary>
		public event NotifyCollectionChangedEventHandler OnNotifyCollectionChangedEventHandler;

		/// <summary>
		/// An event when any column is selected or unselected.
		/// </summary>
		public event PropertyChangedEventHandler ColumnItemPropertyChanged;
	}
}
