/*
 * Wraps a polled job status model for binding: UpdateValues copies each field from a JobStatus
 * into display properties, turning durations into elapsed-time text and rounded numbers into
 * grouped strings. Both duration setters write the same Elapsed text, so whichever changes last
 * decides what is shown, and in UpdateValues a present current-job duration is set after the
 * overall duration. The additional-info list is rebuilt only when its length changes and is
 * otherwise updated item by item, so the same wrapper objects stay bound between updates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IO.Swagger.Model;
using PropertyChanged;

namespace cymetix.talviza.ViewModel
{
    /// <summary>
    /// The attribute has the PropertyChanged library add change notifications to the property
    /// setters, which raise none themselves.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class JobStatusWrapper : INotifyPropertyChanged
    {
        // Models
        // wrapping non viewmodel attributes leads to hell

        private decimal? durationMiliseconds = null;
        public decimal? DurationMiliseconds
        {
            get { return durationMiliseconds; }
            set
            {
                // Equals on the boxed nullables treats two nulls as equal, so clearing an already
                // empty duration returns here.
                if (Equals(DurationMiliseconds, value))
                {
                    return;
                }

                // A missing duration is not stored, so Elapsed keeps its last text.
                if (durationMiliseconds != value && value.HasValue)
                {
                    durationMiliseconds = value;
                    // The "g" format drops zero days, so 90500 ms becomes "0:01:30.5", using the
                    // current culture's decimal separator.
                    Elapsed = TimeSpan.FromMilliseconds(Convert.ToDouble(durationMiliseconds.Value)).ToString("g");
                }
            }
        }

        private decimal? currentJobDurationMiliseconds = null;
        public decimal? CurrentJobDurationMiliseconds
        {
            get { return currentJobDurationMiliseconds; }
            set
            {
                if (Equals(CurrentJobDurationMiliseconds, value))
                {
                    return;
                }

                if (currentJobDurationMiliseconds != value)
                {
                    currentJobDurationMiliseconds = value;
                    // Overwrites whatever text DurationMiliseconds last produced; UpdateValues
                    // only assigns this property when the status has a value.
                    Elapsed = TimeSpan.FromMilliseconds(Convert.ToDouble(currentJobDurationMiliseconds.Value)).ToString("g");
                }
            }
        }

        private string elapsed;
        /// <summary>
        /// Formatted elapsed time, written only by the two duration setters.
        /// </summary>
        public string Elapsed
        {
            get { return elapsed; }
            private set
            {
                if (string.Equals(elapsed, value))
                {
                    return;
                }

                elapsed = value;
            }
        }

        private string phase;
        public string Phase
        {
            get { return phase; }
            set
            {
                if (phase == value)
                {
                    return;
                }

                phase = value;
            }
        }

        private decimal speed = 0;
        /// <summary>
        /// Stored as a decimal and shown grouped with no decimals; UpdateValues rounds before
        /// assigning, and unparsable text stores 0, which displays as an empty string.
        /// </summary>
        public string Speed
        {
            get { return speed.ToString("#,#"); }
            private set
            {
                if (string.Equals(Speed, value))
                {
                    return;
                }

                Decimal.TryParse(value, out decimal result);
                speed = result;
            }
        }

        private string unit;
        public string Unit
        {
            get { return unit; }
            private set
            {
                if (unit == value)
                {
                    return;
                }

                unit = value;
            }
        }

        private string name;
        public string Name
        {
            get { return name; }
            private set
            {
                if (name == value)
                {
                    return;
                }

                name = value;
            }
        }

        private decimal progressValue = 0;
        /// <summary>
        /// Same text round trip as Speed, but publicly settable and virtual, so a subclass can
        /// change how progress is shown.
        /// </summary>
        public virtual string ProgressValue
        {
            get { return progressValue.ToString("#,#"); }
            set
            {
                if (string.Equals(ProgressValue, value))
                {
                    return;
                }

                Decimal.TryParse(value, out decimal result);
                progressValue = result;
            }
        }

        /// <summary>
        /// Created once and reused, so bindings to this collection keep working while
        /// assignAdditionalInfos changes it in place.
        /// </summary>
        private ObservableCollection<AdditionalJobInfoWrapper> additionalJobInfos = new ObservableCollection<AdditionalJobInfoWrapper>();
        public ObservableCollection<AdditionalJobInfoWrapper> AdditionalJobInfos
        {
            get { return additionalJobInfos; }
            private set
            {
                if (Equals(AdditionalJobInfos, value))
                {
                    return;
                }

                additionalJobInfos = value;
            }
        }

        /// <summary>
        /// Brings the collection in line with the model list by index, treating a null list as
        /// empty.
        /// </summary>
        private void assignAdditionalInfos(List<AdditionalJobInfo> additionalJobInfos)
        {

            if (additionalJobInfos == null)
            {
                AdditionalJobInfos.Clear();
                return;
            }

            // A length change rebuilds every wrapper: going from two items to three clears both
            // and adds three new ones.
            if (AdditionalJobInfos.Count != additionalJobInfos.Count)
            {
                AdditionalJobInfos.Clear();
                foreach (AdditionalJobInfo aji in additionalJobInfos)
                {
                    AdditionalJobInfoWrapper ajiw = new AdditionalJobInfoWrapper() {
                        Description = aji.Description,
                        Value = aji.Value.ToString() };

                    AdditionalJobInfos.Add(ajiw);
                }
            }
            else
            {
                // With the same length, wrappers are kept and only changed descriptions and values
                // are written, matched by position rather than by description.
                for (int i = 0; i < additionalJobInfos.Count; i++)
                {
                    AdditionalJobInfoWrapper ajiw = AdditionalJobInfos[i];
                    AdditionalJobInfo aji = additionalJobInfos[i];

                    if (ajiw.Description != aji.Description)
                    {
                        ajiw.Description = aji.Description;
                    }
                    if (ajiw.Value != aji.Value.ToString())
                    {
                        ajiw.Value = aji.Value.ToString();
                    }

                }
            }
        }



        /// <summary>
        /// Leaves every property at its default until UpdateValues is called.
        /// </summary>
        public JobStatusWrapper() { }

        public JobStatusWrapper(JobStatus jobStatus)
        {
        
            UpdateValues(jobStatus);
        }

        /// <summary>
        /// Can be called repeatedly with fresh statuses; each call overwrites Phase, Unit and Name
        /// even when the new values are null.
        /// </summary>
        public void UpdateValues(JobStatus jobStatus)
        {
            this.DurationMiliseconds = jobStatus.DurationMiliseconds;
            this.Phase = jobStatus.Phase;

            // A missing Speed, current job duration or progress value leaves the previous value on
            // screen.
            if (jobStatus.Speed.HasValue)
            {
                // Decimal.Round uses banker's rounding, so 12.5 becomes 12 and 13.5 becomes 14
                // before the text is stored.
                this.Speed = Decimal.Round(jobStatus.Speed.Value, 0).ToString();
            }

            if (jobStatus.CurrentJobDurationMiliseconds.HasValue)
            {
                // Set after DurationMiliseconds, so its elapsed text takes precedence whenever the
                // status carries both.
                this.CurrentJobDurationMiliseconds = jobStatus.CurrentJobDurationMiliseconds;
            }

            this.assignAdditionalInfos(jobStatus.AdditionalInfos);
            this.Unit = jobStatus.Unit;
            this.Name = jobStatus.Name;
            if (jobStatus.ProgressValue.HasValue)
            {
                this.ProgressValue = Decimal.Round(jobStatus.ProgressValue.Value, 0).ToString();
            }

        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
