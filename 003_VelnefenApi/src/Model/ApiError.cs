using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;


namespace Velnefen.Api.Model
{ 
    /// <summary>
    /// Representation of an error response from the API.
    /// </summary>
    [DataContract(Name = "ApiError")]
    public class ApiError : IEquatable<ApiError>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApiError" /> class.
        /// </summary>
        /// <param name="code">Error code that should be used in the app.</param>
        /// <param name="localizedMessage">Localized message that *could* be output to the user.</param>
        public ApiError(string code = default(string), string localizedMessage = default(string))
        {
            // Both values may be null and neither is checked. This type has no parameterless
            // constructor, so Newtonsoft deserialization goes through this one.
            this.Code = code;
            this.LocalizedMessage = localizedMessage;
        }
        
        /// <summary>
        /// Error code that should be used in the app
        /// </summary>
        /// <value>Error code that should be used in the app</value>
        [DataMember(Name="code", EmitDefaultValue=true)]
        public string Code { get; set; }

        /// <summary>
        /// Localized message that *could* be output to the user
        /// </summary>
        /// <value>Localized message that *could* be output to the user</value>
        [DataMember(Name="localized_message", EmitDefaultValue=true)]
        public string LocalizedMessage { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ApiError {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  LocalizedMessage: ").Append(LocalizedMessage).Append("\n");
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
            return this.Equals(input as ApiError);
        }

        /// <summary>
        /// Returns true if ApiError instances are equal
        /// </summary>
        /// <param name="input">Instance of ApiError to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ApiError input)
        {
            if (input == null)
                return false;

            // String == and Equals compare ordinally. Codes that differ only in case are unequal,
            // and a null on only one side gives false.
            return 
                (
                    this.Code == input.Code ||
                    (this.Code != null &&
                    this.Code.Equals(input.Code))
                ) && 
                (
                    this.LocalizedMessage == input.LocalizedMessage ||
                    (this.LocalizedMessage != null &&
                    this.LocalizedMessage.Equals(input.LocalizedMessage))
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
                // If both strings are null, the hash is 41. If only Code is set, it is 41 * 59 =
                // 2419 plus Code's hash.
                int hashCode = 41;
                if (this.Code != null)
                    hashCode = (hashCode * 59) + this.Code.GetHashCode();
                if (this.LocalizedMessage != null)
                    hashCode = (hashCode * 59) + this.LocalizedMessage.GetHashCode();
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
            // No cross-field rules. Validation of this type never yields an error.
            yield break;
        }
    }

}
