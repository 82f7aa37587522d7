using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    /// <summary>
    /// State of a job of the service: its phase and progress, and the result it hands back.
    /// </summary>
    [DataContract]
    public class JobStatus
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JobStatus" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected JobStatus() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="JobStatus" /> class.
        /// </summary>
        /// <param name="phase">Phase of the job, such as "finished", "canceled" or "error: ...".</param>
        /// <param name="progressValue">Progress.</param>
        /// <param name="progressName">What the progress counts.</param>
        /// <param name="written">Records written.</param>
        /// <param name="deleted">Records deleted.</param>
        /// <param name="excluded">Records left out.</param>
        /// <param name="ret">Return code.</param>
        /// <param name="progressMaxValue">Progress when the job is done.</param>
        /// <param name="message">Message of the job.</param>
        public JobStatus(string phase = null, decimal? progressValue = null, string progressName = null, int? written = null, int? deleted = null, int? excluded = null, int? ret = null, decimal? progressMaxValue = null, string message = null)
        {
            this.Phase = phase;
            this.ProgressValue = progressValue;
            this.ProgressName = progressName;
            this.Written = written;
            this.Deleted = deleted;
            this.Excluded = excluded;
            this.Ret = ret;
            this.ProgressMaxValue = progressMaxValue;
            this.Message = message;
        }

        /// <summary>
        /// Job name.
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Phase of the job, such as "finished", "canceled" or "error: ...".
        /// </summary>
        [DataMember(Name="phase", EmitDefaultValue=false)]
        public string Phase { get; set; }

        /// <summary>
        /// Progress.
        /// </summary>
        [DataMember(Name="progress_value", EmitDefaultValue=false)]
        public decimal? ProgressValue { get; set; }

        /// <summary>
        /// What the progress counts.
        /// </summary>
        [DataMember(Name="progress_name", EmitDefaultValue=false)]
        public string ProgressName { get; set; }

        /// <summary>
        /// Progress when the job is done.
        /// </summary>
        [DataMember(Name="progress_max_value", EmitDefaultValue=false)]
        public decimal? ProgressMaxValue { get; set; }

        /// <summary>
        /// Records written.
        /// </summary>
        [DataMember(Name="written", EmitDefaultValue=false)]
        public int? Written { get; set; }

        /// <summary>
        /// Records deleted.
        /// </summary>
        [DataMember(Name="deleted", EmitDefaultValue=false)]
        public int? Deleted { get; set; }

        /// <summary>
        /// Records left out.
        /// </summary>
        [DataMember(Name="excluded", EmitDefaultValue=false)]
        public int? Excluded { get; set; }

        /// <summary>
        /// Return code.
        /// </summary>
        [DataMember(Name="ret", EmitDefaultValue=false)]
        public int? Ret { get; set; }

        /// <summary>
        /// Message of the job.
        /// </summary>
        [DataMember(Name="message", EmitDefaultValue=false)]
        public string Message { get; set; }

        /// <summary>
        /// Result of the job as JSON.
        /// </summary>
        [DataMember(Name="result_json", EmitDefaultValue=false)]
        public string ResultJson { get; set; }

        /// <summary>
        /// Time the job has run.
        /// </summary>
        [DataMember(Name="duration_miliseconds", EmitDefaultValue=false)]
        public decimal? DurationMiliseconds { get; set; }

        /// <summary>
        /// Time the current step of the job has run.
        /// </summary>
        [DataMember(Name="current_job_duration_miliseconds", EmitDefaultValue=false)]
        public decimal? CurrentJobDurationMiliseconds { get; set; }

        /// <summary>
        /// Units done per second.
        /// </summary>
        [DataMember(Name="speed", EmitDefaultValue=false)]
        public decimal? Speed { get; set; }

        /// <summary>
        /// What the speed counts.
        /// </summary>
        [DataMember(Name="unit", EmitDefaultValue=false)]
        public string Unit { get; set; }

        /// <summary>
        /// Further figures of the job.
        /// </summary>
        [DataMember(Name="additional_infos", EmitDefaultValue=false)]
        public List<AdditionalJobInfo> AdditionalInfos { get; set; }
    }
}
