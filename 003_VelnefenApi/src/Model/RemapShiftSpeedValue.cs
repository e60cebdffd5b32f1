using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Velnefen.Api.Model
{
    /// <summary>
    /// Gets or Sets RemapShiftSpeedValue
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RemapShiftSpeedValue
    {
        /// <summary>
        /// Enum DEFAULT for value: DEFAULT
        /// </summary>
        [EnumMember(Value = "DEFAULT")]
        DEFAULT = 1,
        /// <summary>
        /// Enum SLOW for value: SLOW
        /// </summary>
        [EnumMember(Value = "SLOW")]
        SLOW = 2,
        /// <summary>
        /// Enum MEDIUM for value: MEDIUM
        /// </summary>
        [EnumMember(Value = "MEDIUM")]
        MEDIUM = 3,
        /// <summary>
        /// Enum FAST for value: FAST
        /// </summary>
        [EnumMember(Value = "FAST")]
        FAST = 4
    }
}
