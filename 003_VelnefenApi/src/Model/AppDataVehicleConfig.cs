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
    /// AppDataVehicleConfig
    /// </summary>
    [DataContract(Name = "AppDataVehicleConfig")]
    public class AppDataVehicleConfig : IEquatable<AppDataVehicleConfig>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppDataVehicleConfig" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected AppDataVehicleConfig() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="AppDataVehicleConfig" /> class.
        /// </summary>
        /// <param name="typecode">Typecode of the vehicle. In old ICOM D-PDU API, this is the &#x60;VehicleTypecode&#x60; attribute..</param>
        /// <param name="hwNumber">Name of the (e)sys file which describes the Baureihe, Typecode, and serial numbers. Mutually exclusive with hw_reduce..</param>
        /// <param name="hwl">The prefix of the vehicle serial numbers that uniquely identify a vehicle. In old ICOM D-PDU API, this is the HWK_E_0000.hwl..</param>
        /// <param name="flagKwp">The vehicle uses KWP2000 communication protocol..</param>
        /// <param name="flagUds">The vehicle uses UDS communication protocol..</param>
        /// <param name="flagNoCas">The vehicle is pre-CAS..</param>
        public AppDataVehicleConfig(string typecode = default(string), string hwNumber = default(string), string hwl = default(string), bool flagKwp = default(bool), bool flagUds = default(bool), bool flagNoCas = default(bool))
        {
            // to ensure "typecode" is required (not null)
            if (typecode == null)
            {
                // The three strings are checked in parameter order and the first null throws. An
                // empty string passes. The flags need no check because a bool defaults to false.
                throw new ArgumentNullException("typecode is a required property for AppDataVehicleConfig and cannot be null");
            }
            else
            {
                this.Typecode = typecode;
            }
            // to ensure "hwNumber" is required (not null)
            if (hwNumber == null)
            {
                throw new ArgumentNullException("hwNumber is a required property for AppDataVehicleConfig and cannot be null");
            }
            else
            {
                this.HwNumber = hwNumber;
            }
            // to ensure "hwl" is required (not null)
            if (hwl == null)
            {
                throw new ArgumentNullException("hwl is a required property for AppDataVehicleConfig and cannot be null");
            }
            else
            {
                this.Hwl = hwl;
            }
            // The flags are stored independently. Nothing here enforces a combination of them,
            // so any mix of true and false is accepted.
            this.FlagKwp = flagKwp;
            this.FlagUds = flagUds;
            this.FlagNoCas = flagNoCas;
        }
        
        /// <summary>
        /// Typecode of the vehicle. In old ICOM D-PDU API, this is the `VehicleTypecode` attribute.
        /// </summary>
        /// <value>Typecode of the vehicle. In old ICOM D-PDU API, this is the `VehicleTypecode` attribute.</value>
        [DataMember(Name="typecode", IsRequired=true, EmitDefaultValue=true)]
        public string Typecode { get; set; }

        /// <summary>
        /// Name of the (e)sys file which describes the Baureihe, Typecode, and serial numbers. Mutually exclusive with hw_reduce.
        /// </summary>
        /// <value>Name of the (e)sys file which describes the Baureihe, Typecode, and serial numbers. Mutually exclusive with hw_reduce.</value>
        [DataMember(Name="hw_number", IsRequired=true, EmitDefaultValue=true)]
        public string HwNumber { get; set; }

        /// <summary>
        /// The prefix of the vehicle serial numbers that uniquely identify a vehicle. In old ICOM D-PDU API, this is the HWK_E_0000.hwl.
        /// </summary>
        /// <value>The prefix of the vehicle serial numbers that uniquely identify a vehicle. In old ICOM D-PDU API, this is the HWK_E_0000.hwl.</value>
        [DataMember(Name="hwl", IsRequired=true, EmitDefaultValue=true)]
        public string Hwl { get; set; }

        /// <summary>
        /// The vehicle uses KWP2000 communication protocol.
        /// </summary>
        /// <value>The vehicle uses KWP2000 communication protocol.</value>
        [DataMember(Name="flag_kwp", IsRequired=true, EmitDefaultValue=true)]
        public bool FlagKwp { get; set; }

        /// <summary>
        /// The vehicle uses UDS communication protocol.
        /// </summary>
        /// <value>The vehicle uses UDS communication protocol.</value>
        [DataMember(Name="flag_uds", IsRequired=true, EmitDefaultValue=true)]
        public bool FlagUds { get; set; }

        /// <summary>
        /// The vehicle is pre-CAS.
        /// </summary>
        /// <value>The vehicle is pre-CAS.</value>
        [DataMember(Name="flag_no_cas", IsRequired=true, EmitDefaultValue=true)]
        public bool FlagNoCas { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Plain-text dump for logs. Flags print as True or False.
            var sb = new StringBuilder();
            sb.Append("class AppDataVehicleConfig {\n");
            sb.Append("  Typecode: ").Append(Typecode).Append("\n");
            sb.Append("  HwNumber: ").Append(HwNumber).Append("\n");
            sb.Append("  Hwl: ").Append(Hwl).Append("\n");
            sb.Append("  FlagKwp: ").Append(FlagKwp).Append("\n");
            sb.Append("  FlagUds: ").Append(FlagUds).Append("\n");
            sb.Append("  FlagNoCas: ").Append(FlagNoCas).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Because EmitDefaultValue is true, all three flags are always written, false
            // included. Null strings, which only the setters can produce, are written as null.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as AppDataVehicleConfig);
        }

        /// <summary>
        /// Returns true if AppDataVehicleConfig instances are equal
        /// </summary>
        /// <param name="input">Instance of AppDataVehicleConfig to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(AppDataVehicleConfig input)
        {
            if (input == null)
                return false;

            // Strings are compared ordinally, so case differences count, and a null on only one
            // side gives false. Flags are compared by value.
            return 
                (
                    this.Typecode == input.Typecode ||
                    (this.Typecode != null &&
                    this.Typecode.Equals(input.Typecode))
                ) && 
                (
                    this.HwNumber == input.HwNumber ||
                    (this.HwNumber != null &&
                    this.HwNumber.Equals(input.HwNumber))
                ) && 
                (
                    this.Hwl == input.Hwl ||
                    (this.Hwl != null &&
                    this.Hwl.Equals(input.Hwl))
                ) && 
                (
                    this.FlagKwp == input.FlagKwp ||
                    (this.FlagKwp.Equals(input.FlagKwp))
                ) && 
                (
                    this.FlagUds == input.FlagUds ||
                    (this.FlagUds.Equals(input.FlagUds))
                ) && 
                (
                    this.FlagNoCas == input.FlagNoCas ||
                    (this.FlagNoCas.Equals(input.FlagNoCas))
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
                // A bool hashes to 1 for true and 0 for false. With all three strings null and all
                // flags false: 41 → 2419 → 142721 → 8420539. Setting FlagNoCas to true gives
                // 8420540.
                int hashCode = 41;
                if (this.Typecode != null)
                    hashCode = (hashCode * 59) + this.Typecode.GetHashCode();
                if (this.HwNumber != null)
                    hashCode = (hashCode * 59) + this.HwNumber.GetHashCode();
                if (this.Hwl != null)
                    hashCode = (hashCode * 59) + this.Hwl.GetHashCode();
                    // The flags are always mixed in because they cannot be null. Reordering these
                    // three lines changes every hash value.
                    hashCode = (hashCode * 59) + this.FlagKwp.GetHashCode();
                    hashCode = (hashCode * 59) + this.FlagUds.GetHashCode();
                    hashCode = (hashCode * 59) + this.FlagNoCas.GetHashCode();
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
            // The sequence is empty, so this type reports no errors of its own. Typecode, HwNumber
            // and Hwl formats are not checked here.
            yield break;
        }
    }

}
