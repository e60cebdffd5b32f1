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
    /// Representation of the app data. Contains all possible vehicle configurations and an app-specific mapping of the newly introduced Baureihenverbund prefixes. This data does change very rarely.
    /// </summary>
    [DataContract(Name = "AppData")]
    public class AppData : IEquatable<AppData>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppData" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected AppData() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="AppData" /> class.
        /// </summary>
        /// <param name="vehicleConfigs">Configuration of the vehicle, listing serial numbers, communication protocols, etc..</param>
        /// <param name="hwMappings">An app-wide mapping, where the key is the Baureihenverbund prefix of the vehicle config, and the value all possible serial numbers that fit into this prefix.</param>
        /// <param name="vehicleEquipmentTranslations">An app-wide translation of all possible &#x60;VehicleEquipmentCategory&#x60;s to a more readable form.</param>
        public AppData(List<AppDataVehicleConfig> vehicleConfigs = default(List<AppDataVehicleConfig>), Dictionary<string, List<string>> hwMappings = default(Dictionary<string, List<string>>), Dictionary<string, Dictionary<string, string>> vehicleEquipmentTranslations = default(Dictionary<string, Dictionary<string, string>>))
        {
            // to ensure "vehicleConfigs" is required (not null)
            if (vehicleConfigs == null)
            {
                // The checks run in parameter order and throw at the first null, so the later
                // arguments are not looked at. Every parameter defaults to null, so calling the
                // constructor with no arguments always throws. Empty lists and dictionaries pass.
                throw new ArgumentNullException("vehicleConfigs is a required property for AppData and cannot be null");
            }
            else
            {
                // The collections are kept by reference, not copied. Changes the caller makes
                // afterwards, or changes made through these properties, are shared.
                this.VehicleConfigs = vehicleConfigs;
            }
            // to ensure "hwMappings" is required (not null)
            if (hwMappings == null)
            {
                throw new ArgumentNullException("hwMappings is a required property for AppData and cannot be null");
            }
            else
            {
                this.HwMappings = hwMappings;
            }
            // to ensure "vehicleEquipmentTranslations" is required (not null)
            if (vehicleEquipmentTranslations == null)
            {
                throw new ArgumentNullException("vehicleEquipmentTranslations is a required property for AppData and cannot be null");
            }
            else
            {
                this.VehicleEquipmentTranslations = vehicleEquipmentTranslations;
            }
        }
        
        /// <summary>
        /// Configuration of the vehicle, listing serial numbers, communication protocols, etc.
        /// </summary>
        /// <value>Configuration of the vehicle, listing serial numbers, communication protocols, etc.</value>
        [DataMember(Name="vehicle_configs", IsRequired=true, EmitDefaultValue=true)]
        public List<AppDataVehicleConfig> VehicleConfigs { get; set; }

        /// <summary>
        /// An app-wide mapping, where the key is the Baureihenverbund prefix of the vehicle config, and the value all possible serial numbers that fit into this prefix.
        /// </summary>
        /// <value>An app-wide mapping, where the key is the Baureihenverbund prefix of the vehicle config, and the value all possible serial numbers that fit into this prefix.</value>
        [DataMember(Name="hw_mappings", IsRequired=true, EmitDefaultValue=true)]
        public Dictionary<string, List<string>> HwMappings { get; set; }

        /// <summary>
        /// An app-wide translation of all possible `VehicleEquipmentCategory`s to a more readable form.
        /// </summary>
        /// <value>An app-wide translation of all possible `VehicleEquipmentCategory`s to a more readable form.</value>
        [DataMember(Name="vehicle_equipment_translations", IsRequired=true, EmitDefaultValue=true)]
        public Dictionary<string, Dictionary<string, string>> VehicleEquipmentTranslations { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class AppData {\n");
            sb.Append("  VehicleConfigs: ").Append(VehicleConfigs).Append("\n");
            sb.Append("  HwMappings: ").Append(HwMappings).Append("\n");
            sb.Append("  VehicleEquipmentTranslations: ").Append(VehicleEquipmentTranslations).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The three required members are always written, even when null. An empty dictionary
            // is written as {} and an empty list as [].
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as AppData);
        }

        /// <summary>
        /// Returns true if AppData instances are equal
        /// </summary>
        /// <param name="input">Instance of AppData to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(AppData input)
        {
            if (input == null)
                return false;

            // SequenceEqual compares in enumeration order. The same vehicle configs in a different
            // order make two instances unequal. List entries are compared with
            // AppDataVehicleConfig.Equals.
            return 
                (
                    this.VehicleConfigs == input.VehicleConfigs ||
                    this.VehicleConfigs != null &&
                    input.VehicleConfigs != null &&
                    this.VehicleConfigs.SequenceEqual(input.VehicleConfigs)
                ) && 
                (
                    this.HwMappings == input.HwMappings ||
                    this.HwMappings != null &&
                    input.HwMappings != null &&
                    this.HwMappings.SequenceEqual(input.HwMappings)
                ) && 
                (
                    this.VehicleEquipmentTranslations == input.VehicleEquipmentTranslations ||
                    this.VehicleEquipmentTranslations != null &&
                    input.VehicleEquipmentTranslations != null &&
                    this.VehicleEquipmentTranslations.SequenceEqual(input.VehicleEquipmentTranslations)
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
                // Seed 41, multiplier 59. A null collection adds no step, so an instance whose
                // three properties were set to null through the setters hashes to 41. Equals
                // compares the collections by content, so only their sizes count here.
                int hashCode = 41;
                if (this.VehicleConfigs != null)
                    hashCode = (hashCode * 59) + this.VehicleConfigs.Count;
                if (this.HwMappings != null)
                    hashCode = (hashCode * 59) + this.HwMappings.Count;
                if (this.VehicleEquipmentTranslations != null)
                    hashCode = (hashCode * 59) + this.VehicleEquipmentTranslations.Count;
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
            // Nothing beyond the constructor's null checks is enforced. Empty collections and
            // duplicate serial numbers across prefixes produce no validation error.
            yield break;
        }
    }

}
