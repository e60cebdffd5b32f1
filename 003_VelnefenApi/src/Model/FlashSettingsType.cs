using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Velnefen.Api.Model
{
    /// <summary>
    /// Gets or Sets FlashSettingsType
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FlashSettingsType
    {
        /// <summary>
        /// Enum MAXRPM for value: MAX_RPM
        /// </summary>
        [EnumMember(Value = "MAX_RPM")]
        MAXRPM = 1,
        /// <summary>
        /// Enum GEARDISPLAY for value: GEAR_DISPLAY
        /// </summary>
        [EnumMember(Value = "GEAR_DISPLAY")]
        GEARDISPLAY = 2,
        /// <summary>
        /// Enum KICKDOWN for value: KICKDOWN
        /// </summary>
        [EnumMember(Value = "KICKDOWN")]
        KICKDOWN = 3,
        /// <summary>
        /// Enum STAYIN2NDGEAR for value: STAY_IN_2ND_GEAR
        /// </summary>
        [EnumMember(Value = "STAY_IN_2ND_GEAR")]
        STAYIN2NDGEAR = 4,
        /// <summary>
        /// Enum THROTTLEBLIPS for value: THROTTLE_BLIPS
        /// </summary>
        [EnumMember(Value = "THROTTLE_BLIPS")]
        THROTTLEBLIPS = 5,
        /// <summary>
        /// Enum SHIFTSPEED for value: SHIFT_SPEED
        /// </summary>
        [EnumMember(Value = "SHIFT_SPEED")]
        SHIFTSPEED = 6,
        /// <summary>
        /// Enum LOCKOUT6THGEARINS for value: LOCKOUT_6TH_GEAR_IN_S
        /// </summary>
        [EnumMember(Value = "LOCKOUT_6TH_GEAR_IN_S")]
        LOCKOUT6THGEARINS = 7,
        /// <summary>
        /// Enum SHIFTPOINTS for value: SHIFT_POINTS
        /// </summary>
        [EnumMember(Value = "SHIFT_POINTS")]
        SHIFTPOINTS = 8,
        /// <summary>
        /// Enum TORQUELIMITS for value: TORQUE_LIMITS
        /// </summary>
        [EnumMember(Value = "TORQUE_LIMITS")]
        TORQUELIMITS = 9,
        /// <summary>
        /// Enum TORQUEREDUCTION for value: TORQUE_REDUCTION
        /// </summary>
        [EnumMember(Value = "TORQUE_REDUCTION")]
        TORQUEREDUCTION = 10,
        /// <summary>
        /// Enum TURNOFFHARDSHIFTSINS for value: TURN_OFF_HARD_SHIFTS_IN_S
        /// </summary>
        [EnumMember(Value = "TURN_OFF_HARD_SHIFTS_IN_S")]
        TURNOFFHARDSHIFTSINS = 11,
        /// <summary>
        /// Enum CUSTOMLAUNCHCONTROL for value: CUSTOM_LAUNCH_CONTROL
        /// </summary>
        [EnumMember(Value = "CUSTOM_LAUNCH_CONTROL")]
        CUSTOMLAUNCHCONTROL = 12,
        /// <summary>
        /// Enum USESTOCKSHIFTMAPS for value: USE_STOCK_SHIFT_MAPS
        /// </summary>
        [EnumMember(Value = "USE_STOCK_SHIFT_MAPS")]
        USESTOCKSHIFTMAPS = 13,
        /// <summary>
        /// Enum TAKEOFFIN2NDGEAR for value: TAKE_OFF_IN_2ND_GEAR
        /// </summary>
        [EnumMember(Value = "TAKE_OFF_IN_2ND_GEAR")]
        TAKEOFFIN2NDGEAR = 14,
        /// <summary>
        /// Enum CUSTOMCRUISECONTROL for value: CUSTOM_CRUISE_CONTROL
        /// </summary>
        [EnumMember(Value = "CUSTOM_CRUISE_CONTROL")]
        CUSTOMCRUISECONTROL = 15,
        /// <summary>
        /// Enum LINEPRESSUREBUMP for value: LINE_PRESSURE_BUMP
        /// </summary>
        [EnumMember(Value = "LINE_PRESSURE_BUMP")]
        LINEPRESSUREBUMP = 16,
        /// <summary>
        /// Enum LAUNCHRPM for value: LAUNCH_RPM
        /// </summary>
        [EnumMember(Value = "LAUNCH_RPM")]
        LAUNCHRPM = 17,
        /// <summary>
        /// Enum DKGTORQUEREDUCTION for value: DKG_TORQUE_REDUCTION
        /// </summary>
        [EnumMember(Value = "DKG_TORQUE_REDUCTION")]
        DKGTORQUEREDUCTION = 18,
        /// <summary>
        /// Enum TORQUEPUNCH for value: TORQUE_PUNCH
        /// </summary>
        [EnumMember(Value = "TORQUE_PUNCH")]
        TORQUEPUNCH = 19,
        /// <summary>
        /// Enum REARAXLE for value: REAR_AXLE
        /// </summary>
        [EnumMember(Value = "REAR_AXLE")]
        REARAXLE = 20,
        /// <summary>
        /// Enum CUSTOMCREEP for value: CUSTOM_CREEP
        /// </summary>
        [EnumMember(Value = "CUSTOM_CREEP")]
        CUSTOMCREEP = 21,
        /// <summary>
        /// Enum CUSTOMKICKDOWNLAUNCH for value: CUSTOM_KICKDOWN_LAUNCH
        /// </summary>
        [EnumMember(Value = "CUSTOM_KICKDOWN_LAUNCH")]
        CUSTOMKICKDOWNLAUNCH = 22,
        /// <summary>
        /// Enum VALETMODE for value: VALET_MODE
        /// </summary>
        [EnumMember(Value = "VALET_MODE")]
        VALETMODE = 23,
        /// <summary>
        /// Enum STOPGO for value: STOP_GO
        /// </summary>
        [EnumMember(Value = "STOP_GO")]
        STOPGO = 24,
        /// <summary>
        /// Enum DRAGRACE for value: DRAG_RACE
        /// </summary>
        [EnumMember(Value = "DRAG_RACE")]
        DRAGRACE = 25,
        /// <summary>
        /// Enum STARTSTOP for value: START_STOP
        /// </summary>
        [EnumMember(Value = "START_STOP")]
        STARTSTOP = 26,
        /// <summary>
        /// Enum COASTINGMODE for value: COASTING_MODE
        /// </summary>
        [EnumMember(Value = "COASTING_MODE")]
        COASTINGMODE = 27,
        /// <summary>
        /// Enum TORQUEREDUCTIONUPSHIFTS for value: TORQUE_REDUCTION_UP_SHIFTS
        /// </summary>
        [EnumMember(Value = "TORQUE_REDUCTION_UP_SHIFTS")]
        TORQUEREDUCTIONUPSHIFTS = 28,
        /// <summary>
        /// Enum FIRSTINMMODE for value: FIRST_IN_M_MODE
        /// </summary>
        [EnumMember(Value = "FIRST_IN_M_MODE")]
        FIRSTINMMODE = 29,
        /// <summary>
        /// Enum ECOMODE for value: ECO_MODE
        /// </summary>
        [EnumMember(Value = "ECO_MODE")]
        ECOMODE = 30,
        /// <summary>
        /// Enum DISABLEWARMUPMODE for value: DISABLE_WARMUP_MODE
        /// </summary>
        [EnumMember(Value = "DISABLE_WARMUP_MODE")]
        DISABLEWARMUPMODE = 31,
        /// <summary>
        /// Enum TRUEMANUAL for value: TRUE_MANUAL
        /// </summary>
        [EnumMember(Value = "TRUE_MANUAL")]
        TRUEMANUAL = 32,
        /// <summary>
        /// Enum STANDSTILLDECOUPLING for value: STANDSTILL_DECOUPLING
        /// </summary>
        [EnumMember(Value = "STANDSTILL_DECOUPLING")]
        STANDSTILLDECOUPLING = 33,
        /// <summary>
        /// Enum REMAPSHIFTSPEED for value: REMAP_SHIFT_SPEED
        /// </summary>
        [EnumMember(Value = "REMAP_SHIFT_SPEED")]
        REMAPSHIFTSPEED = 34,
        /// <summary>
        /// Enum IGNITIONCUTSHIFTING for value: IGNITION_CUT_SHIFTING
        /// </summary>
        [EnumMember(Value = "IGNITION_CUT_SHIFTING")]
        IGNITIONCUTSHIFTING = 35,
        /// <summary>
        /// Enum TORQUEPUNCH6HP8HP for value: TORQUE_PUNCH_6HP_8HP
        /// </summary>
        [EnumMember(Value = "TORQUE_PUNCH_6HP_8HP")]
        TORQUEPUNCH6HP8HP = 36,
        /// <summary>
        /// Enum DRIVEMODESETUP for value: DRIVE_MODE_SETUP
        /// </summary>
        [EnumMember(Value = "DRIVE_MODE_SETUP")]
        DRIVEMODESETUP = 37
    }
}
