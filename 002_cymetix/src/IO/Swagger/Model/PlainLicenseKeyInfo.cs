using System.Runtime.Serialization;

namespace IO.Swagger.Model
{
    /// <summary>
    /// A licence key as the service describes it.
    /// </summary>
    [DataContract]
    public class PlainLicenseKeyInfo
    {
        /// <summary>
        /// What the key allows.
        /// </summary>
        [DataMember(Name="plain_valid_license_key_info", EmitDefaultValue=false)]
        public PlainValidLicenseKeyInfo PlainValidLicenseKeyInfo { get; set; }
    }
}
