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
    /// Adaptation values of the vehicle.
    /// </summary>
    [DataContract(Name = "AdaptationValues")]
    public class AdaptationValues : IEquatable<AdaptationValues>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdaptationValues" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected AdaptationValues() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="AdaptationValues" /> class.
        /// </summary>
        /// <param name="mileage">Current vehicle mileage in kms.</param>
        /// <param name="flare21">Representation of any byte value.</param>
        /// <param name="flare32">Representation of any byte value.</param>
        /// <param name="flare43">Representation of any byte value.</param>
        /// <param name="flare54">Representation of any byte value.</param>
        /// <param name="flare65">Representation of any byte value.</param>
        /// <param name="glue12">Representation of any byte value.</param>
        /// <param name="glue23">Representation of any byte value.</param>
        /// <param name="glue34">Representation of any byte value.</param>
        /// <param name="glue45">Representation of any byte value.</param>
        /// <param name="gls12">Representation of any byte value.</param>
        /// <param name="gls23">Representation of any byte value.</param>
        /// <param name="gls34">Representation of any byte value.</param>
        /// <param name="gls45">Representation of any byte value.</param>
        /// <param name="gls56">Representation of any byte value.</param>
        /// <param name="gls21">Representation of any byte value.</param>
        /// <param name="gls32">Representation of any byte value.</param>
        /// <param name="gls43">Representation of any byte value.</param>
        /// <param name="gls54">Representation of any byte value.</param>
        /// <param name="gls65">Representation of any byte value.</param>
        /// <param name="pf">Representation of any byte value.</param>
        /// <param name="sf">Representation of any byte value.</param>
        /// <param name="ada">Representation of any byte value.</param>
        /// <param name="sbc">Representation of any byte value.</param>
        /// <param name="gangeinlegen">Representation of any byte value.</param>
        public AdaptationValues(int mileage = default(int), byte[] flare21 = default(byte[]), byte[] flare32 = default(byte[]), byte[] flare43 = default(byte[]), byte[] flare54 = default(byte[]), byte[] flare65 = default(byte[]), byte[] glue12 = default(byte[]), byte[] glue23 = default(byte[]), byte[] glue34 = default(byte[]), byte[] glue45 = default(byte[]), byte[] gls12 = default(byte[]), byte[] gls23 = default(byte[]), byte[] gls34 = default(byte[]), byte[] gls45 = default(byte[]), byte[] gls56 = default(byte[]), byte[] gls21 = default(byte[]), byte[] gls32 = default(byte[]), byte[] gls43 = default(byte[]), byte[] gls54 = default(byte[]), byte[] gls65 = default(byte[]), byte[] pf = default(byte[]), byte[] sf = default(byte[]), byte[] ada = default(byte[]), byte[] sbc = default(byte[]), byte[] gangeinlegen = default(byte[]))
        {
            // Every argument is optional: an omitted mileage stays 0 and each omitted array stays
            // null. The arrays are stored as passed, not copied, so later writes to a caller's
            // array show through this instance. Nothing here checks array length or content.
            // Deserialization does not come through this constructor. Newtonsoft uses the
            // protected parameterless one and then sets the properties.
            this.Mileage = mileage;
            this.Flare21 = flare21;
            this.Flare32 = flare32;
            this.Flare43 = flare43;
            this.Flare54 = flare54;
            this.Flare65 = flare65;
            this.Glue12 = glue12;
            this.Glue23 = glue23;
            this.Glue34 = glue34;
            this.Glue45 = glue45;
            this.Gls12 = gls12;
            this.Gls23 = gls23;
            this.Gls34 = gls34;
            this.Gls45 = gls45;
            this.Gls56 = gls56;
            this.Gls21 = gls21;
            this.Gls32 = gls32;
            this.Gls43 = gls43;
            this.Gls54 = gls54;
            this.Gls65 = gls65;
            this.Pf = pf;
            this.Sf = sf;
            this.Ada = ada;
            this.Sbc = sbc;
            this.Gangeinlegen = gangeinlegen;
        }
        
        /// <summary>
        /// Current vehicle mileage in kms
        /// </summary>
        /// <value>Current vehicle mileage in kms</value>
        [DataMember(Name="mileage", IsRequired=true, EmitDefaultValue=true)]
        public int Mileage { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="flare_2_1", EmitDefaultValue=true)]
        public byte[] Flare21 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="flare_3_2", EmitDefaultValue=true)]
        public byte[] Flare32 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="flare_4_3", EmitDefaultValue=true)]
        public byte[] Flare43 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="flare_5_4", EmitDefaultValue=true)]
        public byte[] Flare54 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="flare_6_5", EmitDefaultValue=true)]
        public byte[] Flare65 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="glue_1_2", EmitDefaultValue=true)]
        public byte[] Glue12 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="glue_2_3", EmitDefaultValue=true)]
        public byte[] Glue23 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="glue_3_4", EmitDefaultValue=true)]
        public byte[] Glue34 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="glue_4_5", EmitDefaultValue=true)]
        public byte[] Glue45 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_1_2", EmitDefaultValue=true)]
        public byte[] Gls12 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_2_3", EmitDefaultValue=true)]
        public byte[] Gls23 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_3_4", EmitDefaultValue=true)]
        public byte[] Gls34 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_4_5", EmitDefaultValue=true)]
        public byte[] Gls45 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_5_6", EmitDefaultValue=true)]
        public byte[] Gls56 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_2_1", EmitDefaultValue=true)]
        public byte[] Gls21 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_3_2", EmitDefaultValue=true)]
        public byte[] Gls32 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_4_3", EmitDefaultValue=true)]
        public byte[] Gls43 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_5_4", EmitDefaultValue=true)]
        public byte[] Gls54 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gls_6_5", EmitDefaultValue=true)]
        public byte[] Gls65 { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="pf", EmitDefaultValue=true)]
        public byte[] Pf { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="sf", EmitDefaultValue=true)]
        public byte[] Sf { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="ada", EmitDefaultValue=true)]
        public byte[] Ada { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="sbc", EmitDefaultValue=true)]
        public byte[] Sbc { get; set; }

        /// <summary>
        /// Representation of any byte value
        /// </summary>
        /// <value>Representation of any byte value</value>
        [DataMember(Name="gangeinlegen", EmitDefaultValue=true)]
        public byte[] Gangeinlegen { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Plain-text dump for logs, one property per line with a two-space indent. It is not
            // JSON; use ToJson when the output has to be parsed.
            var sb = new StringBuilder();
            sb.Append("class AdaptationValues {\n");
            sb.Append("  Mileage: ").Append(Mileage).Append("\n");
            sb.Append("  Flare21: ").Append(Flare21).Append("\n");
            sb.Append("  Flare32: ").Append(Flare32).Append("\n");
            sb.Append("  Flare43: ").Append(Flare43).Append("\n");
            sb.Append("  Flare54: ").Append(Flare54).Append("\n");
            sb.Append("  Flare65: ").Append(Flare65).Append("\n");
            sb.Append("  Glue12: ").Append(Glue12).Append("\n");
            sb.Append("  Glue23: ").Append(Glue23).Append("\n");
            sb.Append("  Glue34: ").Append(Glue34).Append("\n");
            sb.Append("  Glue45: ").Append(Glue45).Append("\n");
            sb.Append("  Gls12: ").Append(Gls12).Append("\n");
            sb.Append("  Gls23: ").Append(Gls23).Append("\n");
            sb.Append("  Gls34: ").Append(Gls34).Append("\n");
            sb.Append("  Gls45: ").Append(Gls45).Append("\n");
            sb.Append("  Gls56: ").Append(Gls56).Append("\n");
            sb.Append("  Gls21: ").Append(Gls21).Append("\n");
            sb.Append("  Gls32: ").Append(Gls32).Append("\n");
            sb.Append("  Gls43: ").Append(Gls43).Append("\n");
            sb.Append("  Gls54: ").Append(Gls54).Append("\n");
            sb.Append("  Gls65: ").Append(Gls65).Append("\n");
            sb.Append("  Pf: ").Append(Pf).Append("\n");
            sb.Append("  Sf: ").Append(Sf).Append("\n");
            sb.Append("  Ada: ").Append(Ada).Append("\n");
            sb.Append("  Sbc: ").Append(Sbc).Append("\n");
            sb.Append("  Gangeinlegen: ").Append(Gangeinlegen).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours the DataContract attributes, so only DataMember properties are
            // written, under their DataMember names; for example, Flare21 appears as "flare_2_1".
            // Byte arrays are written as base64 strings, so { 0x01, 0x02 } becomes "AQI=". Because
            // EmitDefaultValue is true, null arrays are written as null and a mileage of 0 is
            // still written.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The 'as' cast gives null for a null argument or an object of another type, and the
            // typed overload turns that into false. An instance of a subclass passes the cast and
            // is compared field by field.
            return this.Equals(input as AdaptationValues);
        }

        /// <summary>
        /// Returns true if AdaptationValues instances are equal
        /// </summary>
        /// <param name="input">Instance of AdaptationValues to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(AdaptationValues input)
        {
            // Guards the member accesses below. Without it, comparing with null would throw
            // instead of returning false.
            if (input == null)
                return false;

            // All fields must match. Each clause accepts the pair when == holds, which covers both
            // sides being null. Otherwise both sides must be non-null and hold the same bytes, so
            // a null on only one side gives false. Mileage is compared by value.
            return 
                (
                    this.Mileage == input.Mileage ||
                    this.Mileage.Equals(input.Mileage)
                ) && 
                (
                    this.Flare21 == input.Flare21 ||
                    (this.Flare21 != null &&
                    input.Flare21 != null &&
                    this.Flare21.SequenceEqual(input.Flare21))
                ) && 
                (
                    this.Flare32 == input.Flare32 ||
                    (this.Flare32 != null &&
                    input.Flare32 != null &&
                    this.Flare32.SequenceEqual(input.Flare32))
                ) && 
                (
                    this.Flare43 == input.Flare43 ||
                    (this.Flare43 != null &&
                    input.Flare43 != null &&
                    this.Flare43.SequenceEqual(input.Flare43))
                ) && 
                (
                    this.Flare54 == input.Flare54 ||
                    (this.Flare54 != null &&
                    input.Flare54 != null &&
                    this.Flare54.SequenceEqual(input.Flare54))
                ) && 
                (
                    this.Flare65 == input.Flare65 ||
                    (this.Flare65 != null &&
                    input.Flare65 != null &&
                    this.Flare65.SequenceEqual(input.Flare65))
                ) && 
                (
                    this.Glue12 == input.Glue12 ||
                    (this.Glue12 != null &&
                    input.Glue12 != null &&
                    this.Glue12.SequenceEqual(input.Glue12))
                ) && 
                (
                    this.Glue23 == input.Glue23 ||
                    (this.Glue23 != null &&
                    input.Glue23 != null &&
                    this.Glue23.SequenceEqual(input.Glue23))
                ) && 
                (
                    this.Glue34 == input.Glue34 ||
                    (this.Glue34 != null &&
                    input.Glue34 != null &&
                    this.Glue34.SequenceEqual(input.Glue34))
                ) && 
                (
                    this.Glue45 == input.Glue45 ||
                    (this.Glue45 != null &&
                    input.Glue45 != null &&
                    this.Glue45.SequenceEqual(input.Glue45))
                ) && 
                (
                    this.Gls12 == input.Gls12 ||
                    (this.Gls12 != null &&
                    input.Gls12 != null &&
                    this.Gls12.SequenceEqual(input.Gls12))
                ) && 
                (
                    this.Gls23 == input.Gls23 ||
                    (this.Gls23 != null &&
                    input.Gls23 != null &&
                    this.Gls23.SequenceEqual(input.Gls23))
                ) && 
                (
                    this.Gls34 == input.Gls34 ||
                    (this.Gls34 != null &&
                    input.Gls34 != null &&
                    this.Gls34.SequenceEqual(input.Gls34))
                ) && 
                (
                    this.Gls45 == input.Gls45 ||
                    (this.Gls45 != null &&
                    input.Gls45 != null &&
                    this.Gls45.SequenceEqual(input.Gls45))
                ) && 
                (
                    this.Gls56 == input.Gls56 ||
                    (this.Gls56 != null &&
                    input.Gls56 != null &&
                    this.Gls56.SequenceEqual(input.Gls56))
                ) && 
                (
                    this.Gls21 == input.Gls21 ||
                    (this.Gls21 != null &&
                    input.Gls21 != null &&
                    this.Gls21.SequenceEqual(input.Gls21))
                ) && 
                (
                    this.Gls32 == input.Gls32 ||
                    (this.Gls32 != null &&
                    input.Gls32 != null &&
                    this.Gls32.SequenceEqual(input.Gls32))
                ) && 
                (
                    this.Gls43 == input.Gls43 ||
                    (this.Gls43 != null &&
                    input.Gls43 != null &&
                    this.Gls43.SequenceEqual(input.Gls43))
                ) && 
                (
                    this.Gls54 == input.Gls54 ||
                    (this.Gls54 != null &&
                    input.Gls54 != null &&
                    this.Gls54.SequenceEqual(input.Gls54))
                ) && 
                (
                    this.Gls65 == input.Gls65 ||
                    (this.Gls65 != null &&
                    input.Gls65 != null &&
                    this.Gls65.SequenceEqual(input.Gls65))
                ) && 
                (
                    this.Pf == input.Pf ||
                    (this.Pf != null &&
                    input.Pf != null &&
                    this.Pf.SequenceEqual(input.Pf))
                ) && 
                (
                    this.Sf == input.Sf ||
                    (this.Sf != null &&
                    input.Sf != null &&
                    this.Sf.SequenceEqual(input.Sf))
                ) && 
                (
                    this.Ada == input.Ada ||
                    (this.Ada != null &&
                    input.Ada != null &&
                    this.Ada.SequenceEqual(input.Ada))
                ) && 
                (
                    this.Sbc == input.Sbc ||
                    (this.Sbc != null &&
                    input.Sbc != null &&
                    this.Sbc.SequenceEqual(input.Sbc))
                ) && 
                (
                    this.Gangeinlegen == input.Gangeinlegen ||
                    (this.Gangeinlegen != null &&
                    input.Gangeinlegen != null &&
                    this.Gangeinlegen.SequenceEqual(input.Gangeinlegen))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Overflow wraps here even if the project is built with checked arithmetic, so a large
            // hash never throws OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41, then each step multiplies by 59 and adds the next field's hash, so
                // field order changes the result. With every array null and Mileage 1000, the hash
                // is 41 * 59 + 1000 = 3419, since an int hashes to its own value.
                int hashCode = 41;
                    // Mileage is always mixed in because an int cannot be null.
                    hashCode = (hashCode * 59) + this.Mileage.GetHashCode();
                // A null property adds no step at all rather than adding 0. This keeps two
                // instances with the same nulls on the same path. An array adds its length, since
                // Equals compares the bytes.
                if (this.Flare21 != null)
                    hashCode = (hashCode * 59) + this.Flare21.Length;
                if (this.Flare32 != null)
                    hashCode = (hashCode * 59) + this.Flare32.Length;
                if (this.Flare43 != null)
                    hashCode = (hashCode * 59) + this.Flare43.Length;
                if (this.Flare54 != null)
                    hashCode = (hashCode * 59) + this.Flare54.Length;
                if (this.Flare65 != null)
                    hashCode = (hashCode * 59) + this.Flare65.Length;
                if (this.Glue12 != null)
                    hashCode = (hashCode * 59) + this.Glue12.Length;
                if (this.Glue23 != null)
                    hashCode = (hashCode * 59) + this.Glue23.Length;
                if (this.Glue34 != null)
                    hashCode = (hashCode * 59) + this.Glue34.Length;
                if (this.Glue45 != null)
                    hashCode = (hashCode * 59) + this.Glue45.Length;
                if (this.Gls12 != null)
                    hashCode = (hashCode * 59) + this.Gls12.Length;
                if (this.Gls23 != null)
                    hashCode = (hashCode * 59) + this.Gls23.Length;
                if (this.Gls34 != null)
                    hashCode = (hashCode * 59) + this.Gls34.Length;
                if (this.Gls45 != null)
                    hashCode = (hashCode * 59) + this.Gls45.Length;
                if (this.Gls56 != null)
                    hashCode = (hashCode * 59) + this.Gls56.Length;
                if (this.Gls21 != null)
                    hashCode = (hashCode * 59) + this.Gls21.Length;
                if (this.Gls32 != null)
                    hashCode = (hashCode * 59) + this.Gls32.Length;
                if (this.Gls43 != null)
                    hashCode = (hashCode * 59) + this.Gls43.Length;
                if (this.Gls54 != null)
                    hashCode = (hashCode * 59) + this.Gls54.Length;
                if (this.Gls65 != null)
                    hashCode = (hashCode * 59) + this.Gls65.Length;
                if (this.Pf != null)
                    hashCode = (hashCode * 59) + this.Pf.Length;
                if (this.Sf != null)
                    hashCode = (hashCode * 59) + this.Sf.Length;
                if (this.Ada != null)
                    hashCode = (hashCode * 59) + this.Ada.Length;
                if (this.Sbc != null)
                    hashCode = (hashCode * 59) + this.Sbc.Length;
                if (this.Gangeinlegen != null)
                    hashCode = (hashCode * 59) + this.Gangeinlegen.Length;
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
            // The sequence is empty, so this type reports no errors of its own. Mileage sign and
            // array lengths are not checked anywhere in it.
            yield break;
        }
    }

}
