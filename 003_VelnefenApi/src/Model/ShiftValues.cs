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
    /// One value per gear, for gears 1 to 8 (a shift map's shift points, or a torque reduction).
    /// </summary>
    [DataContract(Name = "ShiftValues")]
    public class ShiftValues : IEquatable<ShiftValues>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShiftValues" /> class.
        /// </summary>
        /// <param name="gear1">Value for gear 1.</param>
        /// <param name="gear2">Value for gear 2.</param>
        /// <param name="gear3">Value for gear 3.</param>
        /// <param name="gear4">Value for gear 4.</param>
        /// <param name="gear5">Value for gear 5.</param>
        /// <param name="gear6">Value for gear 6.</param>
        /// <param name="gear7">Value for gear 7.</param>
        /// <param name="gear8">Value for gear 8.</param>
        public ShiftValues(int gear1 = default(int), int gear2 = default(int), int gear3 = default(int), int gear4 = default(int), int gear5 = default(int), int gear6 = default(int), int gear7 = default(int), int gear8 = default(int))
        {
            this.Gear1 = gear1;
            this.Gear2 = gear2;
            this.Gear3 = gear3;
            this.Gear4 = gear4;
            this.Gear5 = gear5;
            this.Gear6 = gear6;
            this.Gear7 = gear7;
            this.Gear8 = gear8;
        }

        /// <summary>
        /// Value for gear 1
        /// </summary>
        /// <value>Value for gear 1</value>
        [DataMember(Name="gear_1", EmitDefaultValue=true)]
        public int Gear1 { get; set; }

        /// <summary>
        /// Value for gear 2
        /// </summary>
        /// <value>Value for gear 2</value>
        [DataMember(Name="gear_2", EmitDefaultValue=true)]
        public int Gear2 { get; set; }

        /// <summary>
        /// Value for gear 3
        /// </summary>
        /// <value>Value for gear 3</value>
        [DataMember(Name="gear_3", EmitDefaultValue=true)]
        public int Gear3 { get; set; }

        /// <summary>
        /// Value for gear 4
        /// </summary>
        /// <value>Value for gear 4</value>
        [DataMember(Name="gear_4", EmitDefaultValue=true)]
        public int Gear4 { get; set; }

        /// <summary>
        /// Value for gear 5
        /// </summary>
        /// <value>Value for gear 5</value>
        [DataMember(Name="gear_5", EmitDefaultValue=true)]
        public int Gear5 { get; set; }

        /// <summary>
        /// Value for gear 6
        /// </summary>
        /// <value>Value for gear 6</value>
        [DataMember(Name="gear_6", EmitDefaultValue=true)]
        public int Gear6 { get; set; }

        /// <summary>
        /// Value for gear 7
        /// </summary>
        /// <value>Value for gear 7</value>
        [DataMember(Name="gear_7", EmitDefaultValue=true)]
        public int Gear7 { get; set; }

        /// <summary>
        /// Value for gear 8
        /// </summary>
        /// <value>Value for gear 8</value>
        [DataMember(Name="gear_8", EmitDefaultValue=true)]
        public int Gear8 { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ShiftValues {\n");
            sb.Append("  Gear1: ").Append(Gear1).Append("\n");
            sb.Append("  Gear2: ").Append(Gear2).Append("\n");
            sb.Append("  Gear3: ").Append(Gear3).Append("\n");
            sb.Append("  Gear4: ").Append(Gear4).Append("\n");
            sb.Append("  Gear5: ").Append(Gear5).Append("\n");
            sb.Append("  Gear6: ").Append(Gear6).Append("\n");
            sb.Append("  Gear7: ").Append(Gear7).Append("\n");
            sb.Append("  Gear8: ").Append(Gear8).Append("\n");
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
            return this.Equals(input as ShiftValues);
        }

        /// <summary>
        /// Returns true if ShiftValues instances are equal
        /// </summary>
        /// <param name="input">Instance of ShiftValues to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ShiftValues input)
        {
            if (input == null)
                return false;

            return 
                (
                    this.Gear1 == input.Gear1 ||
                    this.Gear1.Equals(input.Gear1)
                ) && 
                (
                    this.Gear2 == input.Gear2 ||
                    this.Gear2.Equals(input.Gear2)
                ) && 
                (
                    this.Gear3 == input.Gear3 ||
                    this.Gear3.Equals(input.Gear3)
                ) && 
                (
                    this.Gear4 == input.Gear4 ||
                    this.Gear4.Equals(input.Gear4)
                ) && 
                (
                    this.Gear5 == input.Gear5 ||
                    this.Gear5.Equals(input.Gear5)
                ) && 
                (
                    this.Gear6 == input.Gear6 ||
                    this.Gear6.Equals(input.Gear6)
                ) && 
                (
                    this.Gear7 == input.Gear7 ||
                    this.Gear7.Equals(input.Gear7)
                ) && 
                (
                    this.Gear8 == input.Gear8 ||
                    this.Gear8.Equals(input.Gear8)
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
                hashCode = (hashCode * 59) + this.Gear1.GetHashCode();
                hashCode = (hashCode * 59) + this.Gear2.GetHashCode();
                hashCode = (hashCode * 59) + this.Gear3.GetHashCode();
                hashCode = (hashCode * 59) + this.Gear4.GetHashCode();
                hashCode = (hashCode * 59) + this.Gear5.GetHashCode();
                hashCode = (hashCode * 59) + this.Gear6.GetHashCode();
                hashCode = (hashCode * 59) + this.Gear7.GetHashCode();
                hashCode = (hashCode * 59) + this.Gear8.GetHashCode();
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
