using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The limits of a permanent licence whose price is asked.
    /// </summary>
    [DataContract]
    public class PlainLimitationsKeyInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlainLimitationsKeyInfo" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected PlainLimitationsKeyInfo() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="PlainLimitationsKeyInfo" /> class.
        /// </summary>
        /// <param name="startDate">Day the licence starts.</param>
        /// <param name="durationDays">Days the licence lasts.</param>
        /// <param name="maxRecords">Most records the licence allows.</param>
        public PlainLimitationsKeyInfo(DateTime? startDate = null, int? durationDays = null, int? maxRecords = null)
        {
            this.StartDate = startDate;
            this.DurationDays = durationDays;
            this.MaxRecords = maxRecords;
        }

        /// <summary>
        /// Day the licence starts.
        /// </summary>
        [DataMember(Name="start_date", EmitDefaultValue=false)]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Days the licence lasts.
        /// </summary>
        [DataMember(Name="duration_days", EmitDefaultValue=false)]
        public int? DurationDays { get; set; }

        /// <summary>
        /// Most records the licence allows.
        /// </summary>
        [DataMember(Name="max_records", EmitDefaultValue=false)]
        public int? MaxRecords { get; set; }
    }
}
