using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Velnefen.Api.Model
{
    /// <summary>
    /// Preset of the shift maps of a drive mode. CUSTOM uses the mode's custom presets.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ShiftMapsPreset
    {
        /// <summary>
        /// Enum DEFAULT for value: DEFAULT
        /// </summary>
        [EnumMember(Value = "DEFAULT")]
        DEFAULT = 1,
        /// <summary>
        /// Enum COMFORT for value: COMFORT
        /// </summary>
        [EnumMember(Value = "COMFORT")]
        COMFORT = 2,
        /// <summary>
        /// Enum SPORT for value: SPORT
        /// </summary>
        [EnumMember(Value = "SPORT")]
        SPORT = 3,
        /// <summary>
        /// Enum CUSTOM for value: CUSTOM
        /// </summary>
        [EnumMember(Value = "CUSTOM")]
        CUSTOM = 4
    }
}
