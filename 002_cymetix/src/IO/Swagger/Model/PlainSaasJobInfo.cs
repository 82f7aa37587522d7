using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A paid job whose price is asked: its name and the records it handles.
    /// </summary>
    [DataContract]
    public class PlainSaasJobInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlainSaasJobInfo" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected PlainSaasJobInfo() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="PlainSaasJobInfo" /> class.
        /// </summary>
        /// <param name="jobName">Job name.</param>
        /// <param name="estimatedRowCount">Records the job handles.</param>
        /// <param name="consumedCredits">Duplicate records the job handles.</param>
        /// <param name="sourceQueryDuration">Time the source query takes.</param>
        public PlainSaasJobInfo(string jobName = null, int? estimatedRowCount = null, int? consumedCredits = null, int? sourceQueryDuration = null)
        {
            this.JobName = jobName;
            this.RecordsCount = estimatedRowCount;
            this.DuplicatesCount = consumedCredits;
            this.SourceQueryDuration = sourceQueryDuration;
        }

        /// <summary>
        /// Job name.
        /// </summary>
        [DataMember(Name="job_name", EmitDefaultValue=false)]
        public string JobName { get; set; }

        /// <summary>
        /// Records the job handles.
        /// </summary>
        [DataMember(Name="records_count", EmitDefaultValue=false)]
        public int? RecordsCount { get; set; }

        /// <summary>
        /// Duplicate records the job handles.
        /// </summary>
        [DataMember(Name="duplicates_count", EmitDefaultValue=false)]
        public int? DuplicatesCount { get; set; }

        /// <summary>
        /// Time the source query takes.
        /// </summary>
        [DataMember(Name="source_query_duration", EmitDefaultValue=false)]
        public int? SourceQueryDuration { get; set; }
    }
}
