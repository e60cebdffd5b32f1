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
    /// The up and down shift maps of one custom shift maps preset.
    /// </summary>
    [DataContract(Name = "ShiftMapsValues")]
    public class ShiftMapsValues : IEquatable<ShiftMapsValues>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShiftMapsValues" /> class.
        /// </summary>
        /// <param name="up">Up.</param>
        /// <param name="down">Down.</param>
        public ShiftMapsValues(ShiftValues up = default(ShiftValues), ShiftValues down = default(ShiftValues))
        {
            this.Up = up;
            this.Down = down;
        }

        /// <summary>
        /// Gets or Sets Up
        /// </summary>
        [DataMember(Name="up", EmitDefaultValue=true)]
        public ShiftValues Up { get; set; }

        /// <summary>
        /// Gets or Sets Down
        /// </summary>
        [DataMember(Name="down", EmitDefaultValue=true)]
        public ShiftValues Down { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShiftMapsValues {\n");
            sb.Append("  Up: ").Append(Up).Append("\n");
            sb.Append("  Down: ").Append(Down).Append("\n");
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
            return this.Equals(input as ShiftMapsValues);
        }

        /// <summary>
        /// Returns true if ShiftMapsValues instances are equal
        /// </summary>
        /// <param name="input">Instance of ShiftMapsValues to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShiftMapsValues input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.Up == input.Up ||
                    (this.Up != null &&
                    this.Up.Equals(input.Up))
                ) && 
                (
                    this.Down == input.Down ||
                    (this.Down != null &&
                    this.Down.Equals(input.Down))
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
                if (this.Up != null)
                    hashCode = (hashCode * 59) + this.Up.GetHashCode();
                if (this.Down != null)
                    hashCode = (hashCode * 59) + this.Down.GetHashCode();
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
