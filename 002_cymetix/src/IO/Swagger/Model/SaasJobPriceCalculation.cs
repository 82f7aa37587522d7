using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The price of a paid job, in cents, and the record counts it rests on.
    /// </summary>
    [DataContract]
    public class SaasJobPriceCalculation
    {
        /// <summary>
        /// Price of the job.
        /// </summary>
        [DataMember(Name="job_amount_in_cents", EmitDefaultValue=false)]
        public int? JobAmountInCents { get; set; }

        /// <summary>
        /// Part of the price that the licence covers.
        /// </summary>
        [DataMember(Name="covered_by_existing_license_in_cents", EmitDefaultValue=false)]
        public int? CoveredByExistingLicenseInCents { get; set; }

        /// <summary>
        /// Balance of the tokens.
        /// </summary>
        [DataMember(Name="tokens_balance_in_cents", EmitDefaultValue=false)]
        public int? TokensBalanceInCents { get; set; }

        /// <summary>
        /// Records the licence allows.
        /// </summary>
        [DataMember(Name="licence_record_count", EmitDefaultValue=false)]
        public int? LicenceRecordCount { get; set; }

        /// <summary>
        /// Records of the project.
        /// </summary>
        [DataMember(Name="project_record_count", EmitDefaultValue=false)]
        public int? ProjectRecordCount { get; set; }
    }
}
