using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace Velnefen.Api.Model
{ 
    /// <summary>
    /// Status of the app version: allow, caution or deny.
    /// </summary>
    [DataContract(Name = "AppInfo")]
    public class AppInfo : IEquatable<AppInfo>, IValidatableObject
    {
        /// <summary>
        /// Status of the app version. **Allow** - no changes to client side. **Caution** - the user confirms he/she wants to download the new app version. **Deny** - the app cannot be used anymore.
        /// </summary>
        /// <value>Status of the app version.</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            /// <summary>
            /// Enum Allow for value: allow
            /// </summary>
            [EnumMember(Value = "allow")]
            Allow = 1,
            /// <summary>
            /// Enum Caution for value: caution
            /// </summary>
            [EnumMember(Value = "caution")]
            Caution = 2,
            /// <summary>
            /// Enum Deny for value: deny
            /// </summary>
            [EnumMember(Value = "deny")]
            Deny = 3
        }

        /// <summary>
        /// Status of the app version.
        /// </summary>
        /// <value>Status of the app version.</value>
        [DataMember(Name="status", IsRequired=true, EmitDefaultValue=true)]
        public StatusEnum Status { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppInfo" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected AppInfo() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="AppInfo" /> class.
        /// </summary>
        /// <param name="status">Status of the app version. (required).</param>
        public AppInfo(StatusEnum status = default(StatusEnum))
        {
            this.Status = status;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class AppInfo {\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as AppInfo);
        }

        /// <summary>
        /// Returns true if AppInfo instances are equal
        /// </summary>
        /// <param name="input">Instance of AppInfo to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(AppInfo input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.Status == input.Status ||
                    this.Status.Equals(input.Status)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                hashCode = (hashCode * 59) + this.Status.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

}
