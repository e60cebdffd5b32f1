/*
 * Holds one set of flash settings as a flat group of public read-write properties, many of them an
 * Enabled flag paired with an int, a ShiftValues or a dictionary value, and maps each property to
 * a lower-case underscored JSON key through its DataMember name. The constructor takes every
 * property as an optional parameter and stores it as given, with no range checks and no checks
 * between related fields. ToString renders the current values as labelled text and ToJson as
 * indented JSON through Newtonsoft. Equals compares field by field, arrays and dictionaries by
 * content, and GetHashCode folds the same fields in the same order. Object-level validation
 * reports no errors, so any combination of values passes it.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Velnefen.Api.Model
{ 
    /// <summary>
    /// FlashSettings
    /// </summary>
    [DataContract(Name = "FlashSettings")]
    public class FlashSettings : IEquatable<FlashSettings>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets ShiftmapsPresetD
        /// </summary>
        [DataMember(Name="shiftmaps_preset_d", EmitDefaultValue=true)]
        public ShiftMapsPreset? ShiftmapsPresetD { get; set; }

        /// <summary>
        /// Gets or Sets ShiftmapsPresetS
        /// </summary>
        [DataMember(Name="shiftmaps_preset_s", EmitDefaultValue=true)]
        public ShiftMapsPreset? ShiftmapsPresetS { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashSettings" /> class.
        /// </summary>
        /// <param name="timestamp">Timestamp.</param>
        /// <param name="shiftRpmsEnabled">ShiftRpmsEnabled.</param>
        /// <param name="shiftRpms">ShiftRpms.</param>
        /// <param name="gearDisplayEnabled">GearDisplayEnabled.</param>
        /// <param name="gearDisplay">GearDisplay.</param>
        /// <param name="kickdownEnabled">KickdownEnabled.</param>
        /// <param name="kickdown">Kickdown.</param>
        /// <param name="kickdownD">KickdownD.</param>
        /// <param name="kickdownS">KickdownS.</param>
        /// <param name="kickdownM">KickdownM.</param>
        /// <param name="stayin2NdGearEnabled">Stayin2NdGearEnabled.</param>
        /// <param name="stayin2NdGear">Stayin2NdGear.</param>
        /// <param name="throttleBlipsEnabled">ThrottleBlipsEnabled.</param>
        /// <param name="throttleBlip21">ThrottleBlip21.</param>
        /// <param name="throttleBlip32">ThrottleBlip32.</param>
        /// <param name="throttleBlip43">ThrottleBlip43.</param>
        /// <param name="throttleBlip54">ThrottleBlip54.</param>
        /// <param name="throttleBlip65">ThrottleBlip65.</param>
        /// <param name="throttleBlip76">ThrottleBlip76.</param>
        /// <param name="throttleBlip87">ThrottleBlip87.</param>
        /// <param name="shiftSpeedEnabled">ShiftSpeedEnabled.</param>
        /// <param name="shiftSpeed12">ShiftSpeed12.</param>
        /// <param name="shiftSpeed23">ShiftSpeed23.</param>
        /// <param name="shiftSpeed34">ShiftSpeed34.</param>
        /// <param name="shiftSpeed45">ShiftSpeed45.</param>
        /// <param name="shiftSpeed56">ShiftSpeed56.</param>
        /// <param name="lockOut6thGearInSEnabled">LockOut6thGearInSEnabled.</param>
        /// <param name="lockOut6thGearInS">LockOut6thGearInS.</param>
        /// <param name="alterShiftmapsEnabled">AlterShiftmapsEnabled.</param>
        /// <param name="shiftmapDUp">ShiftmapDUp.</param>
        /// <param name="shiftmapDDown">ShiftmapDDown.</param>
        /// <param name="shiftmapSUp">ShiftmapSUp.</param>
        /// <param name="shiftmapSDown">ShiftmapSDown.</param>
        /// <param name="shiftmapsPresetD">ShiftmapsPresetD.</param>
        /// <param name="shiftmapsPresetS">ShiftmapsPresetS.</param>
        /// <param name="shiftmapsPresetsCustomD">ShiftmapsPresetsCustomD.</param>
        /// <param name="shiftmapsPresetsCustomS">ShiftmapsPresetsCustomS.</param>
        /// <param name="torqueLimitEnabled">TorqueLimitEnabled.</param>
        /// <param name="torqueLimitPresetName">TorqueLimitPresetName.</param>
        /// <param name="torqueLimit1">TorqueLimit1.</param>
        /// <param name="torqueLimit2">TorqueLimit2.</param>
        /// <param name="torqueLimit3">TorqueLimit3.</param>
        /// <param name="torqueLimit4">TorqueLimit4.</param>
        /// <param name="torqueLimit5">TorqueLimit5.</param>
        /// <param name="torqueLimit6">TorqueLimit6.</param>
        /// <param name="torqueLimit7">TorqueLimit7.</param>
        /// <param name="torqueLimit8">TorqueLimit8.</param>
        /// <param name="torqueReductionEnabled">TorqueReductionEnabled.</param>
        /// <param name="torqueReductionD">TorqueReductionD.</param>
        /// <param name="torqueReductionS">TorqueReductionS.</param>
        /// <param name="torqueReductionM">TorqueReductionM.</param>
        /// <param name="turnOffHardShiftsInSportModeEnabled">TurnOffHardShiftsInSportModeEnabled.</param>
        /// <param name="turnOffHardShiftsInSportMode">TurnOffHardShiftsInSportMode.</param>
        /// <param name="customLaunchControlEnabled">CustomLaunchControlEnabled.</param>
        /// <param name="customLaunchControlLaunchTorqueNm">CustomLaunchControlLaunchTorqueNm.</param>
        /// <param name="customLaunchControlLaunchTorquePercent">CustomLaunchControlLaunchTorquePercent.</param>
        /// <param name="customLaunchControlTorqueScalingAfterLaunch">CustomLaunchControlTorqueScalingAfterLaunch.</param>
        /// <param name="useStockShiftMapsEnabled">UseStockShiftMapsEnabled.</param>
        /// <param name="useStockShiftMaps">UseStockShiftMaps.</param>
        /// <param name="anfGang28HpEnabled">AnfGang28HpEnabled.</param>
        /// <param name="anfGang28HpD">AnfGang28HpD.</param>
        /// <param name="anfGang28HpS">AnfGang28HpS.</param>
        /// <param name="anfGang2PermanentlyLock2ndGear">AnfGang2PermanentlyLock2ndGear.</param>
        /// <param name="customCruiseControlEnabled">CustomCruiseControlEnabled.</param>
        /// <param name="customCruiseControl">CustomCruiseControl.</param>
        /// <param name="linePressureBumpEnabled">LinePressureBumpEnabled.</param>
        /// <param name="linePressureBump">LinePressureBump.</param>
        /// <param name="launchRpmEnabled">LaunchRpmEnabled.</param>
        /// <param name="launchRpm1">LaunchRpm1.</param>
        /// <param name="launchRpmMin">LaunchRpmMin.</param>
        /// <param name="launchRpmBase">LaunchRpmBase.</param>
        /// <param name="launchRpmMax">LaunchRpmMax.</param>
        /// <param name="launchRadschlupf">LaunchRadschlupf.</param>
        /// <param name="launchAnfahrdrehmoment">LaunchAnfahrdrehmoment.</param>
        /// <param name="launchMotordrehmoment">LaunchMotordrehmoment.</param>
        /// <param name="launchDisableTc">LaunchDisableTc.</param>
        /// <param name="dkgTorqueReductionEnabled">DkgTorqueReductionEnabled.</param>
        /// <param name="dkgTorqueReduction1">DkgTorqueReduction1.</param>
        /// <param name="torquePunchEnabled">TorquePunchEnabled.</param>
        /// <param name="torquePunch1">TorquePunch1.</param>
        /// <param name="rearAxleEnabled">RearAxleEnabled.</param>
        /// <param name="rearAxleValue">RearAxleValue.</param>
        /// <param name="customCreepEnabled">CustomCreepEnabled.</param>
        /// <param name="customCreep">CustomCreep.</param>
        /// <param name="customKickdownLaunchEnabled">CustomKickdownLaunchEnabled.</param>
        /// <param name="customKickdownLaunchMode">CustomKickdownLaunchMode.</param>
        /// <param name="customKickdownLaunchRpm">CustomKickdownLaunchRpm.</param>
        /// <param name="customKickdownLaunchDscOn">CustomKickdownLaunchDscOn.</param>
        /// <param name="customKickdownLaunchDscOff">CustomKickdownLaunchDscOff.</param>
        /// <param name="valetModeEnabled">ValetModeEnabled.</param>
        /// <param name="valetMode">ValetMode.</param>
        /// <param name="stopGoEnabled">StopGoEnabled.</param>
        /// <param name="stopGo">StopGo.</param>
        /// <param name="dragRaceEnabled">DragRaceEnabled.</param>
        /// <param name="dragRaceWarningSeen">DragRaceWarningSeen.</param>
        /// <param name="dragRace">DragRace.</param>
        /// <param name="dragRaceActivationTreshold">DragRaceActivationTreshold.</param>
        /// <param name="startStopEnabled">StartStopEnabled.</param>
        /// <param name="startStop">StartStop.</param>
        /// <param name="firstInMmodeEnabled">FirstInMmodeEnabled.</param>
        /// <param name="firstInMmode">FirstInMmode.</param>
        /// <param name="coastingModeEnabled">CoastingModeEnabled.</param>
        /// <param name="coastingMode">CoastingMode.</param>
        /// <param name="torqueReductionUpShiftEnabled">TorqueReductionUpShiftEnabled.</param>
        /// <param name="torqueReductionUpShift">TorqueReductionUpShift.</param>
        /// <param name="brakeBoostProtectionEnabled">BrakeBoostProtectionEnabled.</param>
        /// <param name="brakeBoostProtectionWarningSeen">BrakeBoostProtectionWarningSeen.</param>
        /// <param name="brakeBoostProtectionValue">BrakeBoostProtectionValue.</param>
        public FlashSettings(DateTime timestamp = default(DateTime), bool shiftRpmsEnabled = default(bool), byte[] shiftRpms = default(byte[]), bool gearDisplayEnabled = default(bool), int gearDisplay = default(int), bool kickdownEnabled = default(bool), int kickdown = default(int), int kickdownD = default(int), int kickdownS = default(int), int kickdownM = default(int), bool stayin2NdGearEnabled = default(bool), int stayin2NdGear = default(int), bool throttleBlipsEnabled = default(bool), int throttleBlip21 = default(int), int throttleBlip32 = default(int), int throttleBlip43 = default(int), int throttleBlip54 = default(int), int throttleBlip65 = default(int), int throttleBlip76 = default(int), int throttleBlip87 = default(int), bool shiftSpeedEnabled = default(bool), int shiftSpeed12 = default(int), int shiftSpeed23 = default(int), int shiftSpeed34 = default(int), int shiftSpeed45 = default(int), int shiftSpeed56 = default(int), bool lockOut6thGearInSEnabled = default(bool), int lockOut6thGearInS = default(int), bool alterShiftmapsEnabled = default(bool), ShiftValues shiftmapDUp = default(ShiftValues), ShiftValues shiftmapDDown = default(ShiftValues), ShiftValues shiftmapSUp = default(ShiftValues), ShiftValues shiftmapSDown = default(ShiftValues), ShiftMapsPreset? shiftmapsPresetD = default(ShiftMapsPreset?), ShiftMapsPreset? shiftmapsPresetS = default(ShiftMapsPreset?), Dictionary<string, ShiftMapsValues> shiftmapsPresetsCustomD = default(Dictionary<string, ShiftMapsValues>), Dictionary<string, ShiftMapsValues> shiftmapsPresetsCustomS = default(Dictionary<string, ShiftMapsValues>), bool torqueLimitEnabled = default(bool), string torqueLimitPresetName = default(string), int torqueLimit1 = default(int), int torqueLimit2 = default(int), int torqueLimit3 = default(int), int torqueLimit4 = default(int), int torqueLimit5 = default(int), int torqueLimit6 = default(int), int torqueLimit7 = default(int), int torqueLimit8 = default(int), bool torqueReductionEnabled = default(bool), ShiftValues torqueReductionD = default(ShiftValues), ShiftValues torqueReductionS = default(ShiftValues), ShiftValues torqueReductionM = default(ShiftValues), bool turnOffHardShiftsInSportModeEnabled = default(bool), int turnOffHardShiftsInSportMode = default(int), bool customLaunchControlEnabled = default(bool), int customLaunchControlLaunchTorqueNm = default(int), int customLaunchControlLaunchTorquePercent = default(int), int customLaunchControlTorqueScalingAfterLaunch = default(int), bool useStockShiftMapsEnabled = default(bool), int useStockShiftMaps = default(int), bool anfGang28HpEnabled = default(bool), int anfGang28HpD = default(int), int anfGang28HpS = default(int), bool anfGang2PermanentlyLock2ndGear = default(bool), bool customCruiseControlEnabled = default(bool), int customCruiseControl = default(int), bool linePressureBumpEnabled = default(bool), int linePressureBump = default(int), bool launchRpmEnabled = default(bool), int launchRpm1 = default(int), int launchRpmMin = default(int), int launchRpmBase = default(int), int launchRpmMax = default(int), int launchRadschlupf = default(int), int launchAnfahrdrehmoment = default(int), int launchMotordrehmoment = default(int), bool launchDisableTc = default(bool), bool dkgTorqueReductionEnabled = default(bool), int dkgTorqueReduction1 = default(int), bool torquePunchEnabled = default(bool), int torquePunch1 = default(int), bool rearAxleEnabled = default(bool), int rearAxleValue = default(int), bool customCreepEnabled = default(bool), int customCreep = default(int), bool customKickdownLaunchEnabled = default(bool), int customKickdownLaunchMode = default(int), int customKickdownLaunchRpm = default(int), int customKickdownLaunchDscOn = default(int), int customKickdownLaunchDscOff = default(int), bool valetModeEnabled = default(bool), int valetMode = default(int), bool stopGoEnabled = default(bool), int stopGo = default(int), bool dragRaceEnabled = default(bool), bool dragRaceWarningSeen = default(bool), int dragRace = default(int), int dragRaceActivationTreshold = default(int), bool startStopEnabled = default(bool), int startStop = default(int), bool firstInMmodeEnabled = default(bool), int firstInMmode = default(int), bool coastingModeEnabled = default(bool), int coastingMode = default(int), bool torqueReductionUpShiftEnabled = default(bool), ShiftValues torqueReductionUpShift = default(ShiftValues), bool brakeBoostProtectionEnabled = default(bool), bool brakeBoostProtectionWarningSeen = default(bool), int brakeBoostProtectionValue = default(int))
        {
            // An omitted timestamp is default(DateTime), which is DateTime.MinValue with Kind
            // Unspecified. Every DataMember in this class sets EmitDefaultValue=true, so
            // serializers that honor the attribute still write that minimum value instead of
            // dropping it. A receiver therefore can't tell an omitted timestamp from one set
            // explicitly to the minimum.
            this.Timestamp = timestamp;
            // Every parameter is optional, so callers normally pass named arguments for only the
            // settings they need. An omitted bool is false and an omitted int is 0. Every property
            // also has a public setter, so an object initializer that runs after this constructor
            // can overwrite anything assigned here.
            this.ShiftRpmsEnabled = shiftRpmsEnabled;
            // The array reference is stored, not a copy of the array. If the caller later writes
            // into that array through its own variable, ShiftRpms changes too, and so does what
            // Equals compares and what GetHashCode reads, which is the length. An omitted argument
            // leaves ShiftRpms null.
            this.ShiftRpms = shiftRpms;
            // Flags and their values are stored independently. A value is kept even when its
            // Enabled flag is false, and nothing here checks one against the other. Whatever reads
            // these settings decides what a value means while its flag is off.
            this.GearDisplayEnabled = gearDisplayEnabled;
            // GearDisplay has no range check. Negative numbers and int.MaxValue are kept exactly
            // as passed, and only a check written by the caller could reject them before they are
            // serialized.
            this.GearDisplay = gearDisplay;
            this.KickdownEnabled = kickdownEnabled;
            // Kickdown and its three suffixed companions KickdownD, KickdownS and KickdownM are
            // separate ints. Assigning one never derives or changes another, so a caller must fill
            // each one it wants to carry a non-zero value.
            this.Kickdown = kickdown;
            this.KickdownD = kickdownD;
            this.KickdownS = kickdownS;
            this.KickdownM = kickdownM;
            // The JSON keys come from the DataMember Name strings, such as
            // stayin_2_nd_gear_enabled, not from the property names. Renaming a property leaves
            // the wire format unchanged. Editing a Name string changes the key, and readers that
            // expect the old key no longer receive the value.
            this.Stayin2NdGearEnabled = stayin2NdGearEnabled;
            this.Stayin2NdGear = stayin2NdGear;
            this.ThrottleBlipsEnabled = throttleBlipsEnabled;
            // The seven ThrottleBlip values, suffixed 21 through 87, are independent ints. No
            // ordering or range rule links them, and each is copied straight from its own
            // parameter.
            this.ThrottleBlip21 = throttleBlip21;
            this.ThrottleBlip32 = throttleBlip32;
            this.ThrottleBlip43 = throttleBlip43;
            this.ThrottleBlip54 = throttleBlip54;
            this.ThrottleBlip65 = throttleBlip65;
            this.ThrottleBlip76 = throttleBlip76;
            this.ThrottleBlip87 = throttleBlip87;
            this.ShiftSpeedEnabled = shiftSpeedEnabled;
            // The five ShiftSpeed ints, suffixed 12 through 56, follow the same pattern. There is
            // no check, no relation is enforced between neighbours, and each is 0 when omitted.
            this.ShiftSpeed12 = shiftSpeed12;
            this.ShiftSpeed23 = shiftSpeed23;
            this.ShiftSpeed34 = shiftSpeed34;
            this.ShiftSpeed45 = shiftSpeed45;
            this.ShiftSpeed56 = shiftSpeed56;
            // LockOut6thGearInS is an int rather than a bool, even though it has its own Enabled
            // flag. Any integer is accepted and stored, not only 0 and 1.
            this.LockOut6thGearInSEnabled = lockOut6thGearInSEnabled;
            this.LockOut6thGearInS = lockOut6thGearInS;
            this.AlterShiftmapsEnabled = alterShiftmapsEnabled;
            // The ShiftValues arguments are assigned as given. Equality and hashing further down
            // defer to ShiftValues' own Equals and GetHashCode for these four shiftmap properties,
            // so changing those members changes how FlashSettings instances compare.
            this.ShiftmapDUp = shiftmapDUp;
            this.ShiftmapDDown = shiftmapDDown;
            this.ShiftmapSUp = shiftmapSUp;
            this.ShiftmapSDown = shiftmapSDown;
            // The two presets are nullable, so null stays distinct from every real preset value.
            // Equals counts two nulls as equal and a null against any value as unequal.
            // GetHashCode folds a null preset in as 0 instead of skipping it.
            this.ShiftmapsPresetD = shiftmapsPresetD;
            this.ShiftmapsPresetS = shiftmapsPresetS;
            // The dictionaries are assigned by reference, so entries the caller adds later also
            // appear here. Equals compares them pair by pair in enumeration order. An empty
            // dictionary and null therefore differ: with one side null, both the == test and the
            // two-sided null test fail, and the comparison is false.
            this.ShiftmapsPresetsCustomD = shiftmapsPresetsCustomD;
            this.ShiftmapsPresetsCustomS = shiftmapsPresetsCustomS;
            this.TorqueLimitEnabled = torqueLimitEnabled;
            // TorqueLimitPresetName stays null when omitted. Equals treats null and an empty
            // string as different, but ToString prints both as nothing after the label, so its
            // text output can't tell them apart.
            this.TorqueLimitPresetName = torqueLimitPresetName;
            // The eight numbered TorqueLimit ints are stored one to one. Nothing requires them to
            // rise, fall or stay inside any range, and an omitted one is simply 0.
            this.TorqueLimit1 = torqueLimit1;
            this.TorqueLimit2 = torqueLimit2;
            this.TorqueLimit3 = torqueLimit3;
            this.TorqueLimit4 = torqueLimit4;
            this.TorqueLimit5 = torqueLimit5;
            this.TorqueLimit6 = torqueLimit6;
            this.TorqueLimit7 = torqueLimit7;
            this.TorqueLimit8 = torqueLimit8;
            this.TorqueReductionEnabled = torqueReductionEnabled;
            // TorqueReductionD, S and M each take their own ShiftValues argument. If ShiftValues
            // is a reference type, passing the same instance for two of them makes both properties
            // refer to that one instance.
            this.TorqueReductionD = torqueReductionD;
            this.TorqueReductionS = torqueReductionS;
            this.TorqueReductionM = torqueReductionM;
            // TurnOffHardShiftsInSportMode is an int next to its bool flag, so any integer is
            // stored here, not only 0 and 1. The flag and the value are compared and hashed
            // separately.
            this.TurnOffHardShiftsInSportModeEnabled = turnOffHardShiftsInSportModeEnabled;
            this.TurnOffHardShiftsInSportMode = turnOffHardShiftsInSportMode;
            this.CustomLaunchControlEnabled = customLaunchControlEnabled;
            // The three CustomLaunchControl ints are unrelated as far as this class is concerned.
            // A value above 100 in the one named Percent, or a negative number in any of them, is
            // stored without complaint.
            this.CustomLaunchControlLaunchTorqueNm = customLaunchControlLaunchTorqueNm;
            this.CustomLaunchControlLaunchTorquePercent = customLaunchControlLaunchTorquePercent;
            this.CustomLaunchControlTorqueScalingAfterLaunch = customLaunchControlTorqueScalingAfterLaunch;
            // UseStockShiftMaps is an int with its own Enabled flag. Like the other int settings,
            // it reaches JSON as a plain number whatever the flag says.
            this.UseStockShiftMapsEnabled = useStockShiftMapsEnabled;
            this.UseStockShiftMaps = useStockShiftMaps;
            this.AnfGang28HpEnabled = anfGang28HpEnabled;
            // AnfGang28HpD and AnfGang28HpS are two ints under the single AnfGang28HpEnabled flag.
            // The next property, AnfGang2PermanentlyLock2ndGear, is a bool with no flag of its
            // own.
            this.AnfGang28HpD = anfGang28HpD;
            this.AnfGang28HpS = anfGang28HpS;
            this.AnfGang2PermanentlyLock2ndGear = anfGang2PermanentlyLock2ndGear;
            // CustomCruiseControl and LinePressureBump repeat the flag-plus-int pattern. Both
            // values are assigned even when their flags are false.
            this.CustomCruiseControlEnabled = customCruiseControlEnabled;
            this.CustomCruiseControl = customCruiseControl;
            this.LinePressureBumpEnabled = linePressureBumpEnabled;
            this.LinePressureBump = linePressureBump;
            this.LaunchRpmEnabled = launchRpmEnabled;
            // The launch group, LaunchRpm1, LaunchRpmMin, LaunchRpmBase, LaunchRpmMax and the
            // three ints after them, is assigned with no ordering check. A LaunchRpmMin larger
            // than LaunchRpmMax, for example 5000 against 3000, is kept as is.
            this.LaunchRpm1 = launchRpm1;
            this.LaunchRpmMin = launchRpmMin;
            this.LaunchRpmBase = launchRpmBase;
            this.LaunchRpmMax = launchRpmMax;
            // LaunchRadschlupf, LaunchAnfahrdrehmoment and LaunchMotordrehmoment keep their names
            // as spelled. Their keys launch_radschlupf, launch_anfahrdrehmoment and
            // launch_motordrehmoment must stay exactly like this for existing JSON to keep
            // matching.
            this.LaunchRadschlupf = launchRadschlupf;
            this.LaunchAnfahrdrehmoment = launchAnfahrdrehmoment;
            this.LaunchMotordrehmoment = launchMotordrehmoment;
            // LaunchDisableTc is a bool with no separate Enabled partner. It is folded into
            // equality and hashing like every other bool.
            this.LaunchDisableTc = launchDisableTc;
            // DkgTorqueReduction1 and TorquePunch1 are single ints under their own flags, and the
            // numeral in each name is part of the key (dkg_torque_reduction_1, torque_punch_1).
            this.DkgTorqueReductionEnabled = dkgTorqueReductionEnabled;
            this.DkgTorqueReduction1 = dkgTorqueReduction1;
            this.TorquePunchEnabled = torquePunchEnabled;
            this.TorquePunch1 = torquePunch1;
            // RearAxleValue and CustomCreep follow the same flag-plus-int layout, with no bounds
            // applied by this class.
            this.RearAxleEnabled = rearAxleEnabled;
            this.RearAxleValue = rearAxleValue;
            this.CustomCreepEnabled = customCreepEnabled;
            this.CustomCreep = customCreep;
            // CustomKickdownLaunchMode is an int, and this class defines no set of allowed mode
            // numbers, so any integer is accepted and carried through to JSON.
            this.CustomKickdownLaunchEnabled = customKickdownLaunchEnabled;
            this.CustomKickdownLaunchMode = customKickdownLaunchMode;
            this.CustomKickdownLaunchRpm = customKickdownLaunchRpm;
            // CustomKickdownLaunchDscOn and CustomKickdownLaunchDscOff are two independent ints.
            // Setting one does not change the other, and both share the single
            // CustomKickdownLaunchEnabled flag.
            this.CustomKickdownLaunchDscOn = customKickdownLaunchDscOn;
            this.CustomKickdownLaunchDscOff = customKickdownLaunchDscOff;
            // ValetMode and StopGo are ints next to their flags, stored even when the flags are
            // false.
            this.ValetModeEnabled = valetModeEnabled;
            this.ValetMode = valetMode;
            this.StopGoEnabled = stopGoEnabled;
            this.StopGo = stopGo;
            // DragRaceEnabled and DragRaceWarningSeen are two separate bools. The constructor does
            // not make the first depend on the second, so a true DragRaceEnabled with a false
            // DragRaceWarningSeen is stored without objection.
            this.DragRaceEnabled = dragRaceEnabled;
            this.DragRaceWarningSeen = dragRaceWarningSeen;
            this.DragRace = dragRace;
            // The property and its key drag_race_activation_treshold are spelled alike. When JSON
            // is read, a key spelled any other way is not matched to this property, and the
            // property keeps its default of 0.
            this.DragRaceActivationTreshold = dragRaceActivationTreshold;
            this.StartStopEnabled = startStopEnabled;
            this.StartStop = startStop;
            // FirstInMmode and CoastingMode are ints paired with their own flags. The flag and the
            // value are compared and hashed as separate fields.
            this.FirstInMmodeEnabled = firstInMmodeEnabled;
            this.FirstInMmode = firstInMmode;
            this.CoastingModeEnabled = coastingModeEnabled;
            this.CoastingMode = coastingMode;
            // TorqueReductionUpShift is one more ShiftValues. Like the other seven ShiftValues
            // properties, it is compared and hashed through ShiftValues' own members.
            this.TorqueReductionUpShiftEnabled = torqueReductionUpShiftEnabled;
            this.TorqueReductionUpShift = torqueReductionUpShift;
            // BrakeBoostProtection uses the same three-part layout as the drag race group: an
            // Enabled flag, a WarningSeen flag and an int value, all independent.
            this.BrakeBoostProtectionEnabled = brakeBoostProtectionEnabled;
            this.BrakeBoostProtectionWarningSeen = brakeBoostProtectionWarningSeen;
            // Adding a setting takes a parameter, an assignment here, a DataMember property, a
            // line in ToString, a clause in Equals and a step in GetHashCode. A field left out of
            // one of these is silently missing from text output, comparison or hashing.
            this.BrakeBoostProtectionValue = brakeBoostProtectionValue;
        }
        
        /// <summary>
        /// Gets or Sets Timestamp
        /// </summary>
        [DataMember(Name="timestamp", EmitDefaultValue=true)]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or Sets ShiftRpmsEnabled
        /// </summary>
        [DataMember(Name="shift_rpms_enabled", EmitDefaultValue=true)]
        public bool ShiftRpmsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets ShiftRpms
        /// </summary>
        [DataMember(Name="shift_rpms", EmitDefaultValue=true)]
        public byte[] ShiftRpms { get; set; }

        /// <summary>
        /// Gets or Sets GearDisplayEnabled
        /// </summary>
        [DataMember(Name="gear_display_enabled", EmitDefaultValue=true)]
        public bool GearDisplayEnabled { get; set; }

        /// <summary>
        /// Gets or Sets GearDisplay
        /// </summary>
        [DataMember(Name="gear_display", EmitDefaultValue=true)]
        public int GearDisplay { get; set; }

        /// <summary>
        /// Gets or Sets KickdownEnabled
        /// </summary>
        [DataMember(Name="kickdown_enabled", EmitDefaultValue=true)]
        public bool KickdownEnabled { get; set; }

        /// <summary>
        /// Gets or Sets Kickdown
        /// </summary>
        [DataMember(Name="kickdown", EmitDefaultValue=true)]
        public int Kickdown { get; set; }

        /// <summary>
        /// Gets or Sets KickdownD
        /// </summary>
        [DataMember(Name="kickdown_d", EmitDefaultValue=true)]
        public int KickdownD { get; set; }

        /// <summary>
        /// Gets or Sets KickdownS
        /// </summary>
        [DataMember(Name="kickdown_s", EmitDefaultValue=true)]
        public int KickdownS { get; set; }

        /// <summary>
        /// Gets or Sets KickdownM
        /// </summary>
        [DataMember(Name="kickdown_m", EmitDefaultValue=true)]
        public int KickdownM { get; set; }

        /// <summary>
        /// Gets or Sets Stayin2NdGearEnabled
        /// </summary>
        [DataMember(Name="stayin_2_nd_gear_enabled", EmitDefaultValue=true)]
        public bool Stayin2NdGearEnabled { get; set; }

        /// <summary>
        /// Gets or Sets Stayin2NdGear
        /// </summary>
        [DataMember(Name="stayin_2_nd_gear", EmitDefaultValue=true)]
        public int Stayin2NdGear { get; set; }

        /// <summary>
        /// Gets or Sets ThrottleBlipsEnabled
        /// </summary>
        [DataMember(Name="throttle_blips_enabled", EmitDefaultValue=true)]
        public bool ThrottleBlipsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets ThrottleBlip21
        /// </summary>
        [DataMember(Name="throttle_blip_21", EmitDefaultValue=true)]
        public int ThrottleBlip21 { get; set; }

        /// <summary>
        /// Gets or Sets ThrottleBlip32
        /// </summary>
        [DataMember(Name="throttle_blip_32", EmitDefaultValue=true)]
        public int ThrottleBlip32 { get; set; }

        /// <summary>
        /// Gets or Sets ThrottleBlip43
        /// </summary>
        [DataMember(Name="throttle_blip_43", EmitDefaultValue=true)]
        public int ThrottleBlip43 { get; set; }

        /// <summary>
        /// Gets or Sets ThrottleBlip54
        /// </summary>
        [DataMember(Name="throttle_blip_54", EmitDefaultValue=true)]
        public int ThrottleBlip54 { get; set; }

        /// <summary>
        /// Gets or Sets ThrottleBlip65
        /// </summary>
        [DataMember(Name="throttle_blip_65", EmitDefaultValue=true)]
        public int ThrottleBlip65 { get; set; }

        /// <summary>
        /// Gets or Sets ThrottleBlip76
        /// </summary>
        [DataMember(Name="throttle_blip_76", EmitDefaultValue=true)]
        public int ThrottleBlip76 { get; set; }

        /// <summary>
        /// Gets or Sets ThrottleBlip87
        /// </summary>
        [DataMember(Name="throttle_blip_87", EmitDefaultValue=true)]
        public int ThrottleBlip87 { get; set; }

        /// <summary>
        /// Gets or Sets ShiftSpeedEnabled
        /// </summary>
        [DataMember(Name="shift_speed_enabled", EmitDefaultValue=true)]
        public bool ShiftSpeedEnabled { get; set; }

        /// <summary>
        /// Gets or Sets ShiftSpeed12
        /// </summary>
        [DataMember(Name="shift_speed_12", EmitDefaultValue=true)]
        public int ShiftSpeed12 { get; set; }

        /// <summary>
        /// Gets or Sets ShiftSpeed23
        /// </summary>
        [DataMember(Name="shift_speed_23", EmitDefaultValue=true)]
        public int ShiftSpeed23 { get; set; }

        /// <summary>
        /// Gets or Sets ShiftSpeed34
        /// </summary>
        [DataMember(Name="shift_speed_34", EmitDefaultValue=true)]
        public int ShiftSpeed34 { get; set; }

        /// <summary>
        /// Gets or Sets ShiftSpeed45
        /// </summary>
        [DataMember(Name="shift_speed_45", EmitDefaultValue=true)]
        public int ShiftSpeed45 { get; set; }

        /// <summary>
        /// Gets or Sets ShiftSpeed56
        /// </summary>
        [DataMember(Name="shift_speed_56", EmitDefaultValue=true)]
        public int ShiftSpeed56 { get; set; }

        /// <summary>
        /// Gets or Sets LockOut6thGearInSEnabled
        /// </summary>
        [DataMember(Name="lock_out_6th_gear_in_s_enabled", EmitDefaultValue=true)]
        public bool LockOut6thGearInSEnabled { get; set; }

        /// <summary>
        /// Gets or Sets LockOut6thGearInS
        /// </summary>
        [DataMember(Name="lock_out_6th_gear_in_s", EmitDefaultValue=true)]
        public int LockOut6thGearInS { get; set; }

        /// <summary>
        /// Gets or Sets AlterShiftmapsEnabled
        /// </summary>
        [DataMember(Name="alter_shiftmaps_enabled", EmitDefaultValue=true)]
        public bool AlterShiftmapsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets ShiftmapDUp
        /// </summary>
        [DataMember(Name="shiftmap_d_up", EmitDefaultValue=true)]
        public ShiftValues ShiftmapDUp { get; set; }

        /// <summary>
        /// Gets or Sets ShiftmapDDown
        /// </summary>
        [DataMember(Name="shiftmap_d_down", EmitDefaultValue=true)]
        public ShiftValues ShiftmapDDown { get; set; }

        /// <summary>
        /// Gets or Sets ShiftmapSUp
        /// </summary>
        [DataMember(Name="shiftmap_s_up", EmitDefaultValue=true)]
        public ShiftValues ShiftmapSUp { get; set; }

        /// <summary>
        /// Gets or Sets ShiftmapSDown
        /// </summary>
        [DataMember(Name="shiftmap_s_down", EmitDefaultValue=true)]
        public ShiftValues ShiftmapSDown { get; set; }

        /// <summary>
        /// Gets or Sets ShiftmapsPresetsCustomD
        /// </summary>
        [DataMember(Name="shiftmaps_presets_custom_d", EmitDefaultValue=true)]
        public Dictionary<string, ShiftMapsValues> ShiftmapsPresetsCustomD { get; set; }

        /// <summary>
        /// Gets or Sets ShiftmapsPresetsCustomS
        /// </summary>
        [DataMember(Name="shiftmaps_presets_custom_s", EmitDefaultValue=true)]
        public Dictionary<string, ShiftMapsValues> ShiftmapsPresetsCustomS { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimitEnabled
        /// </summary>
        [DataMember(Name="torque_limit_enabled", EmitDefaultValue=true)]
        public bool TorqueLimitEnabled { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimitPresetName
        /// </summary>
        [DataMember(Name="torque_limit_preset_name", EmitDefaultValue=true)]
        public string TorqueLimitPresetName { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimit1
        /// </summary>
        [DataMember(Name="torque_limit_1", EmitDefaultValue=true)]
        public int TorqueLimit1 { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimit2
        /// </summary>
        [DataMember(Name="torque_limit_2", EmitDefaultValue=true)]
        public int TorqueLimit2 { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimit3
        /// </summary>
        [DataMember(Name="torque_limit_3", EmitDefaultValue=true)]
        public int TorqueLimit3 { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimit4
        /// </summary>
        [DataMember(Name="torque_limit_4", EmitDefaultValue=true)]
        public int TorqueLimit4 { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimit5
        /// </summary>
        [DataMember(Name="torque_limit_5", EmitDefaultValue=true)]
        public int TorqueLimit5 { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimit6
        /// </summary>
        [DataMember(Name="torque_limit_6", EmitDefaultValue=true)]
        public int TorqueLimit6 { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimit7
        /// </summary>
        [DataMember(Name="torque_limit_7", EmitDefaultValue=true)]
        public int TorqueLimit7 { get; set; }

        /// <summary>
        /// Gets or Sets TorqueLimit8
        /// </summary>
        [DataMember(Name="torque_limit_8", EmitDefaultValue=true)]
        public int TorqueLimit8 { get; set; }

        /// <summary>
        /// Gets or Sets TorqueReductionEnabled
        /// </summary>
        [DataMember(Name="torque_reduction_enabled", EmitDefaultValue=true)]
        public bool TorqueReductionEnabled { get; set; }

        /// <summary>
        /// Gets or Sets TorqueReductionD
        /// </summary>
        [DataMember(Name="torque_reduction_d", EmitDefaultValue=true)]
        public ShiftValues TorqueReductionD { get; set; }

        /// <summary>
        /// Gets or Sets TorqueReductionS
        /// </summary>
        [DataMember(Name="torque_reduction_s", EmitDefaultValue=true)]
        public ShiftValues TorqueReductionS { get; set; }

        /// <summary>
        /// Gets or Sets TorqueReductionM
        /// </summary>
        [DataMember(Name="torque_reduction_m", EmitDefaultValue=true)]
        public ShiftValues TorqueReductionM { get; set; }

        /// <summary>
        /// Gets or Sets TurnOffHardShiftsInSportModeEnabled
        /// </summary>
        [DataMember(Name="turn_off_hard_shifts_in_sport_mode_enabled", EmitDefaultValue=true)]
        public bool TurnOffHardShiftsInSportModeEnabled { get; set; }

        /// <summary>
        /// Gets or Sets TurnOffHardShiftsInSportMode
        /// </summary>
        [DataMember(Name="turn_off_hard_shifts_in_sport_mode", EmitDefaultValue=true)]
        public int TurnOffHardShiftsInSportMode { get; set; }

        /// <summary>
        /// Gets or Sets CustomLaunchControlEnabled
        /// </summary>
        [DataMember(Name="custom_launch_control_enabled", EmitDefaultValue=true)]
        public bool CustomLaunchControlEnabled { get; set; }

        /// <summary>
        /// Gets or Sets CustomLaunchControlLaunchTorqueNm
        /// </summary>
        [DataMember(Name="custom_launch_control_launch_torque_nm", EmitDefaultValue=true)]
        public int CustomLaunchControlLaunchTorqueNm { get; set; }

        /// <summary>
        /// Gets or Sets CustomLaunchControlLaunchTorquePercent
        /// </summary>
        [DataMember(Name="custom_launch_control_launch_torque_percent", EmitDefaultValue=true)]
        public int CustomLaunchControlLaunchTorquePercent { get; set; }

        /// <summary>
        /// Gets or Sets CustomLaunchControlTorqueScalingAfterLaunch
        /// </summary>
        [DataMember(Name="custom_launch_control_torque_scaling_after_launch", EmitDefaultValue=true)]
        public int CustomLaunchControlTorqueScalingAfterLaunch { get; set; }

        /// <summary>
        /// Gets or Sets UseStockShiftMapsEnabled
        /// </summary>
        [DataMember(Name="use_stock_shift_maps_enabled", EmitDefaultValue=true)]
        public bool UseStockShiftMapsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets UseStockShiftMaps
        /// </summary>
        [DataMember(Name="use_stock_shift_maps", EmitDefaultValue=true)]
        public int UseStockShiftMaps { get; set; }

        /// <summary>
        /// Gets or Sets AnfGang28HpEnabled
        /// </summary>
        [DataMember(Name="anf_gang_28_hp_enabled", EmitDefaultValue=true)]
        public bool AnfGang28HpEnabled { get; set; }

        /// <summary>
        /// Gets or Sets AnfGang28HpD
        /// </summary>
        [DataMember(Name="anf_gang_28_hp_d", EmitDefaultValue=true)]
        public int AnfGang28HpD { get; set; }

        /// <summary>
        /// Gets or Sets AnfGang28HpS
        /// </summary>
        [DataMember(Name="anf_gang_28_hp_s", EmitDefaultValue=true)]
        public int AnfGang28HpS { get; set; }

        /// <summary>
        /// Gets or Sets AnfGang2PermanentlyLock2ndGear
        /// </summary>
        [DataMember(Name="anf_gang_2_permanently_lock_2nd_gear", EmitDefaultValue=true)]
        public bool AnfGang2PermanentlyLock2ndGear { get; set; }

        /// <summary>
        /// Gets or Sets CustomCruiseControlEnabled
        /// </summary>
        [DataMember(Name="custom_cruise_control_enabled", EmitDefaultValue=true)]
        public bool CustomCruiseControlEnabled { get; set; }

        /// <summary>
        /// Gets or Sets CustomCruiseControl
        /// </summary>
        [DataMember(Name="custom_cruise_control", EmitDefaultValue=true)]
        public int CustomCruiseControl { get; set; }

        /// <summary>
        /// Gets or Sets LinePressureBumpEnabled
        /// </summary>
        [DataMember(Name="line_pressure_bump_enabled", EmitDefaultValue=true)]
        public bool LinePressureBumpEnabled { get; set; }

        /// <summary>
        /// Gets or Sets LinePressureBump
        /// </summary>
        [DataMember(Name="line_pressure_bump", EmitDefaultValue=true)]
        public int LinePressureBump { get; set; }

        /// <summary>
        /// Gets or Sets LaunchRpmEnabled
        /// </summary>
        [DataMember(Name="launch_rpm_enabled", EmitDefaultValue=true)]
        public bool LaunchRpmEnabled { get; set; }

        /// <summary>
        /// Gets or Sets LaunchRpm1
        /// </summary>
        [DataMember(Name="launch_rpm_1", EmitDefaultValue=true)]
        public int LaunchRpm1 { get; set; }

        /// <summary>
        /// Gets or Sets LaunchRpmMin
        /// </summary>
        [DataMember(Name="launch_rpm_min", EmitDefaultValue=true)]
        public int LaunchRpmMin { get; set; }

        /// <summary>
        /// Gets or Sets LaunchRpmBase
        /// </summary>
        [DataMember(Name="launch_rpm_base", EmitDefaultValue=true)]
        public int LaunchRpmBase { get; set; }

        /// <summary>
        /// Gets or Sets LaunchRpmMax
        /// </summary>
        [DataMember(Name="launch_rpm_max", EmitDefaultValue=true)]
        public int LaunchRpmMax { get; set; }

        /// <summary>
        /// Gets or Sets LaunchRadschlupf
        /// </summary>
        [DataMember(Name="launch_radschlupf", EmitDefaultValue=true)]
        public int LaunchRadschlupf { get; set; }

        /// <summary>
        /// Gets or Sets LaunchAnfahrdrehmoment
        /// </summary>
        [DataMember(Name="launch_anfahrdrehmoment", EmitDefaultValue=true)]
        public int LaunchAnfahrdrehmoment { get; set; }

        /// <summary>
        /// Gets or Sets LaunchMotordrehmoment
        /// </summary>
        [DataMember(Name="launch_motordrehmoment", EmitDefaultValue=true)]
        public int LaunchMotordrehmoment { get; set; }

        /// <summary>
        /// Gets or Sets LaunchDisableTc
        /// </summary>
        [DataMember(Name="launch_disable_tc", EmitDefaultValue=true)]
        public bool LaunchDisableTc { get; set; }

        /// <summary>
        /// Gets or Sets DkgTorqueReductionEnabled
        /// </summary>
        [DataMember(Name="dkg_torque_reduction_enabled", EmitDefaultValue=true)]
        public bool DkgTorqueReductionEnabled { get; set; }

        /// <summary>
        /// Gets or Sets DkgTorqueReduction1
        /// </summary>
        [DataMember(Name="dkg_torque_reduction_1", EmitDefaultValue=true)]
        public int DkgTorqueReduction1 { get; set; }

        /// <summary>
        /// Gets or Sets TorquePunchEnabled
        /// </summary>
        [DataMember(Name="torque_punch_enabled", EmitDefaultValue=true)]
        public bool TorquePunchEnabled { get; set; }

        /// <summary>
        /// Gets or Sets TorquePunch1
        /// </summary>
        [DataMember(Name="torque_punch_1", EmitDefaultValue=true)]
        public int TorquePunch1 { get; set; }

        /// <summary>
        /// Gets or Sets RearAxleEnabled
        /// </summary>
        [DataMember(Name="rear_axle_enabled", EmitDefaultValue=true)]
        public bool RearAxleEnabled { get; set; }

        /// <summary>
        /// Gets or Sets RearAxleValue
        /// </summary>
        [DataMember(Name="rear_axle_value", EmitDefaultValue=true)]
        public int RearAxleValue { get; set; }

        /// <summary>
        /// Gets or Sets CustomCreepEnabled
        /// </summary>
        [DataMember(Name="custom_creep_enabled", EmitDefaultValue=true)]
        public bool CustomCreepEnabled { get; set; }

        /// <summary>
        /// Gets or Sets CustomCreep
        /// </summary>
        [DataMember(Name="custom_creep", EmitDefaultValue=true)]
        public int CustomCreep { get; set; }

        /// <summary>
        /// Gets or Sets CustomKickdownLaunchEnabled
        /// </summary>
        [DataMember(Name="custom_kickdown_launch_enabled", EmitDefaultValue=true)]
        public bool CustomKickdownLaunchEnabled { get; set; }

        /// <summary>
        /// Gets or Sets CustomKickdownLaunchMode
        /// </summary>
        [DataMember(Name="custom_kickdown_launch_mode", EmitDefaultValue=true)]
        public int CustomKickdownLaunchMode { get; set; }

        /// <summary>
        /// Gets or Sets CustomKickdownLaunchRpm
        /// </summary>
        [DataMember(Name="custom_kickdown_launch_rpm", EmitDefaultValue=true)]
        public int CustomKickdownLaunchRpm { get; set; }

        /// <summary>
        /// Gets or Sets CustomKickdownLaunchDscOn
        /// </summary>
        [DataMember(Name="custom_kickdown_launch_dsc_on", EmitDefaultValue=true)]
        public int CustomKickdownLaunchDscOn { get; set; }

        /// <summary>
        /// Gets or Sets CustomKickdownLaunchDscOff
        /// </summary>
        [DataMember(Name="custom_kickdown_launch_dsc_off", EmitDefaultValue=true)]
        public int CustomKickdownLaunchDscOff { get; set; }

        /// <summary>
        /// Gets or Sets ValetModeEnabled
        /// </summary>
        [DataMember(Name="valet_mode_enabled", EmitDefaultValue=true)]
        public bool ValetModeEnabled { get; set; }

        /// <summary>
        /// Gets or Sets ValetMode
        /// </summary>
        [DataMember(Name="valet_mode", EmitDefaultValue=true)]
        public int ValetMode { get; set; }

        /// <summary>
        /// Gets or Sets StopGoEnabled
        /// </summary>
        [DataMember(Name="stop_go_enabled", EmitDefaultValue=true)]
        public bool StopGoEnabled { get; set; }

        /// <summary>
        /// Gets or Sets StopGo
        /// </summary>
        [DataMember(Name="stop_go", EmitDefaultValue=true)]
        public int StopGo { get; set; }

        /// <summary>
        /// Gets or Sets DragRaceEnabled
        /// </summary>
        [DataMember(Name="drag_race_enabled", EmitDefaultValue=true)]
        public bool DragRaceEnabled { get; set; }

        /// <summary>
        /// Gets or Sets DragRaceWarningSeen
        /// </summary>
        [DataMember(Name="drag_race_warning_seen", EmitDefaultValue=true)]
        public bool DragRaceWarningSeen { get; set; }

        /// <summary>
        /// Gets or Sets DragRace
        /// </summary>
        [DataMember(Name="drag_race", EmitDefaultValue=true)]
        public int DragRace { get; set; }

        /// <summary>
        /// Gets or Sets DragRaceActivationTreshold
        /// </summary>
        [DataMember(Name="drag_race_activation_treshold", EmitDefaultValue=true)]
        public int DragRaceActivationTreshold { get; set; }

        /// <summary>
        /// Gets or Sets StartStopEnabled
        /// </summary>
        [DataMember(Name="start_stop_enabled", EmitDefaultValue=true)]
        public bool StartStopEnabled { get; set; }

        /// <summary>
        /// Gets or Sets StartStop
        /// </summary>
        [DataMember(Name="start_stop", EmitDefaultValue=true)]
        public int StartStop { get; set; }

        /// <summary>
        /// Gets or Sets FirstInMmodeEnabled
        /// </summary>
        [DataMember(Name="first_in_mmode_enabled", EmitDefaultValue=true)]
        public bool FirstInMmodeEnabled { get; set; }

        /// <summary>
        /// Gets or Sets FirstInMmode
        /// </summary>
        [DataMember(Name="first_in_mmode", EmitDefaultValue=true)]
        public int FirstInMmode { get; set; }

        /// <summary>
        /// Gets or Sets CoastingModeEnabled
        /// </summary>
        [DataMember(Name="coasting_mode_enabled", EmitDefaultValue=true)]
        public bool CoastingModeEnabled { get; set; }

        /// <summary>
        /// Gets or Sets CoastingMode
        /// </summary>
        [DataMember(Name="coasting_mode", EmitDefaultValue=true)]
        public int CoastingMode { get; set; }

        /// <summary>
        /// Gets or Sets TorqueReductionUpShiftEnabled
        /// </summary>
        [DataMember(Name="torque_reduction_up_shift_enabled", EmitDefaultValue=true)]
        public bool TorqueReductionUpShiftEnabled { get; set; }

        /// <summary>
        /// Gets or Sets TorqueReductionUpShift
        /// </summary>
        [DataMember(Name="torque_reduction_up_shift", EmitDefaultValue=true)]
        public ShiftValues TorqueReductionUpShift { get; set; }

        /// <summary>
        /// Gets or Sets BrakeBoostProtectionEnabled
        /// </summary>
        [DataMember(Name="brake_boost_protection_enabled", EmitDefaultValue=true)]
        public bool BrakeBoostProtectionEnabled { get; set; }

        /// <summary>
        /// Gets or Sets BrakeBoostProtectionWarningSeen
        /// </summary>
        [DataMember(Name="brake_boost_protection_warning_seen", EmitDefaultValue=true)]
        public bool BrakeBoostProtectionWarningSeen { get; set; }

        /// <summary>
        /// Gets or Sets BrakeBoostProtectionValue
        /// </summary>
        [DataMember(Name="brake_boost_protection_value", EmitDefaultValue=true)]
        public int BrakeBoostProtectionValue { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text is built in one StringBuilder. Each property gets a label, its value and a
            // newline, in constructor parameter order.
            var sb = new StringBuilder();
            // A literal \n ends every line instead of Environment.NewLine, so line endings are the
            // same on every platform.
            sb.Append("class FlashSettings {\n");
            // StringBuilder has no DateTime overload, so this goes through Append(object), which
            // calls DateTime.ToString() with the current culture. The same timestamp can print
            // differently on two machines, so use ToJson for anything that must be read back.
            sb.Append("  Timestamp: ").Append(Timestamp).Append("\n");
            // Append(bool) writes True or False with a capital letter, unlike the lower-case true
            // and false that ToJson produces.
            sb.Append("  ShiftRpmsEnabled: ").Append(ShiftRpmsEnabled).Append("\n");
            // A byte array goes through Append(object) and prints its type name, System.Byte[],
            // not its contents. A null array appends nothing, so the line ends right after the
            // label. Inspect the bytes through ToJson or compare them with Equals.
            sb.Append("  ShiftRpms: ").Append(ShiftRpms).Append("\n");
            sb.Append("  GearDisplayEnabled: ").Append(GearDisplayEnabled).Append("\n");
            // Ints are written in decimal. An omitted value and an explicit 0 print the same.
            sb.Append("  GearDisplay: ").Append(GearDisplay).Append("\n");
            sb.Append("  KickdownEnabled: ").Append(KickdownEnabled).Append("\n");
            sb.Append("  Kickdown: ").Append(Kickdown).Append("\n");
            sb.Append("  KickdownD: ").Append(KickdownD).Append("\n");
            sb.Append("  KickdownS: ").Append(KickdownS).Append("\n");
            sb.Append("  KickdownM: ").Append(KickdownM).Append("\n");
            sb.Append("  Stayin2NdGearEnabled: ").Append(Stayin2NdGearEnabled).Append("\n");
            sb.Append("  Stayin2NdGear: ").Append(Stayin2NdGear).Append("\n");
            sb.Append("  ThrottleBlipsEnabled: ").Append(ThrottleBlipsEnabled).Append("\n");
            sb.Append("  ThrottleBlip21: ").Append(ThrottleBlip21).Append("\n");
            sb.Append("  ThrottleBlip32: ").Append(ThrottleBlip32).Append("\n");
            sb.Append("  ThrottleBlip43: ").Append(ThrottleBlip43).Append("\n");
            sb.Append("  ThrottleBlip54: ").Append(ThrottleBlip54).Append("\n");
            sb.Append("  ThrottleBlip65: ").Append(ThrottleBlip65).Append("\n");
            sb.Append("  ThrottleBlip76: ").Append(ThrottleBlip76).Append("\n");
            sb.Append("  ThrottleBlip87: ").Append(ThrottleBlip87).Append("\n");
            sb.Append("  ShiftSpeedEnabled: ").Append(ShiftSpeedEnabled).Append("\n");
            sb.Append("  ShiftSpeed12: ").Append(ShiftSpeed12).Append("\n");
            sb.Append("  ShiftSpeed23: ").Append(ShiftSpeed23).Append("\n");
            sb.Append("  ShiftSpeed34: ").Append(ShiftSpeed34).Append("\n");
            sb.Append("  ShiftSpeed45: ").Append(ShiftSpeed45).Append("\n");
            sb.Append("  ShiftSpeed56: ").Append(ShiftSpeed56).Append("\n");
            sb.Append("  LockOut6thGearInSEnabled: ").Append(LockOut6thGearInSEnabled).Append("\n");
            sb.Append("  LockOut6thGearInS: ").Append(LockOut6thGearInS).Append("\n");
            sb.Append("  AlterShiftmapsEnabled: ").Append(AlterShiftmapsEnabled).Append("\n");
            // ShiftValues prints through its own ToString. A null value appends nothing after the
            // label.
            sb.Append("  ShiftmapDUp: ").Append(ShiftmapDUp).Append("\n");
            sb.Append("  ShiftmapDDown: ").Append(ShiftmapDDown).Append("\n");
            sb.Append("  ShiftmapSUp: ").Append(ShiftmapSUp).Append("\n");
            sb.Append("  ShiftmapSDown: ").Append(ShiftmapSDown).Append("\n");
            // The presets print here, after the four shiftmaps, even though the properties are
            // declared before the constructor. The text follows this list, not declaration order.
            // A null preset appends nothing, and a set one prints through its own ToString.
            sb.Append("  ShiftmapsPresetD: ").Append(ShiftmapsPresetD).Append("\n");
            sb.Append("  ShiftmapsPresetS: ").Append(ShiftmapsPresetS).Append("\n");
            // A Dictionary prints its generic type name, not its entries. Two objects with
            // different custom presets therefore print identical lines here.
            sb.Append("  ShiftmapsPresetsCustomD: ").Append(ShiftmapsPresetsCustomD).Append("\n");
            sb.Append("  ShiftmapsPresetsCustomS: ").Append(ShiftmapsPresetsCustomS).Append("\n");
            sb.Append("  TorqueLimitEnabled: ").Append(TorqueLimitEnabled).Append("\n");
            // A null string appends nothing. Worked example: null and "" both give the line "
            // TorqueLimitPresetName: " followed by the newline.
            sb.Append("  TorqueLimitPresetName: ").Append(TorqueLimitPresetName).Append("\n");
            sb.Append("  TorqueLimit1: ").Append(TorqueLimit1).Append("\n");
            sb.Append("  TorqueLimit2: ").Append(TorqueLimit2).Append("\n");
            sb.Append("  TorqueLimit3: ").Append(TorqueLimit3).Append("\n");
            sb.Append("  TorqueLimit4: ").Append(TorqueLimit4).Append("\n");
            sb.Append("  TorqueLimit5: ").Append(TorqueLimit5).Append("\n");
            sb.Append("  TorqueLimit6: ").Append(TorqueLimit6).Append("\n");
            sb.Append("  TorqueLimit7: ").Append(TorqueLimit7).Append("\n");
            sb.Append("  TorqueLimit8: ").Append(TorqueLimit8).Append("\n");
            sb.Append("  TorqueReductionEnabled: ").Append(TorqueReductionEnabled).Append("\n");
            sb.Append("  TorqueReductionD: ").Append(TorqueReductionD).Append("\n");
            sb.Append("  TorqueReductionS: ").Append(TorqueReductionS).Append("\n");
            sb.Append("  TorqueReductionM: ").Append(TorqueReductionM).Append("\n");
            // Labels repeat the property names exactly, so a property renamed later needs its
            // label here changed as well for the text to match.
            sb.Append("  TurnOffHardShiftsInSportModeEnabled: ").Append(TurnOffHardShiftsInSportModeEnabled).Append("\n");
            sb.Append("  TurnOffHardShiftsInSportMode: ").Append(TurnOffHardShiftsInSportMode).Append("\n");
            sb.Append("  CustomLaunchControlEnabled: ").Append(CustomLaunchControlEnabled).Append("\n");
            sb.Append("  CustomLaunchControlLaunchTorqueNm: ").Append(CustomLaunchControlLaunchTorqueNm).Append("\n");
            sb.Append("  CustomLaunchControlLaunchTorquePercent: ").Append(CustomLaunchControlLaunchTorquePercent).Append("\n");
            sb.Append("  CustomLaunchControlTorqueScalingAfterLaunch: ").Append(CustomLaunchControlTorqueScalingAfterLaunch).Append("\n");
            sb.Append("  UseStockShiftMapsEnabled: ").Append(UseStockShiftMapsEnabled).Append("\n");
            sb.Append("  UseStockShiftMaps: ").Append(UseStockShiftMaps).Append("\n");
            sb.Append("  AnfGang28HpEnabled: ").Append(AnfGang28HpEnabled).Append("\n");
            sb.Append("  AnfGang28HpD: ").Append(AnfGang28HpD).Append("\n");
            sb.Append("  AnfGang28HpS: ").Append(AnfGang28HpS).Append("\n");
            sb.Append("  AnfGang2PermanentlyLock2ndGear: ").Append(AnfGang2PermanentlyLock2ndGear).Append("\n");
            sb.Append("  CustomCruiseControlEnabled: ").Append(CustomCruiseControlEnabled).Append("\n");
            sb.Append("  CustomCruiseControl: ").Append(CustomCruiseControl).Append("\n");
            sb.Append("  LinePressureBumpEnabled: ").Append(LinePressureBumpEnabled).Append("\n");
            sb.Append("  LinePressureBump: ").Append(LinePressureBump).Append("\n");
            sb.Append("  LaunchRpmEnabled: ").Append(LaunchRpmEnabled).Append("\n");
            sb.Append("  LaunchRpm1: ").Append(LaunchRpm1).Append("\n");
            sb.Append("  LaunchRpmMin: ").Append(LaunchRpmMin).Append("\n");
            sb.Append("  LaunchRpmBase: ").Append(LaunchRpmBase).Append("\n");
            sb.Append("  LaunchRpmMax: ").Append(LaunchRpmMax).Append("\n");
            // The launch labels keep the property spellings as they stand, so text output and
            // property names stay searchable by the same words.
            sb.Append("  LaunchRadschlupf: ").Append(LaunchRadschlupf).Append("\n");
            sb.Append("  LaunchAnfahrdrehmoment: ").Append(LaunchAnfahrdrehmoment).Append("\n");
            sb.Append("  LaunchMotordrehmoment: ").Append(LaunchMotordrehmoment).Append("\n");
            sb.Append("  LaunchDisableTc: ").Append(LaunchDisableTc).Append("\n");
            sb.Append("  DkgTorqueReductionEnabled: ").Append(DkgTorqueReductionEnabled).Append("\n");
            sb.Append("  DkgTorqueReduction1: ").Append(DkgTorqueReduction1).Append("\n");
            sb.Append("  TorquePunchEnabled: ").Append(TorquePunchEnabled).Append("\n");
            sb.Append("  TorquePunch1: ").Append(TorquePunch1).Append("\n");
            sb.Append("  RearAxleEnabled: ").Append(RearAxleEnabled).Append("\n");
            sb.Append("  RearAxleValue: ").Append(RearAxleValue).Append("\n");
            sb.Append("  CustomCreepEnabled: ").Append(CustomCreepEnabled).Append("\n");
            sb.Append("  CustomCreep: ").Append(CustomCreep).Append("\n");
            sb.Append("  CustomKickdownLaunchEnabled: ").Append(CustomKickdownLaunchEnabled).Append("\n");
            sb.Append("  CustomKickdownLaunchMode: ").Append(CustomKickdownLaunchMode).Append("\n");
            sb.Append("  CustomKickdownLaunchRpm: ").Append(CustomKickdownLaunchRpm).Append("\n");
            sb.Append("  CustomKickdownLaunchDscOn: ").Append(CustomKickdownLaunchDscOn).Append("\n");
            sb.Append("  CustomKickdownLaunchDscOff: ").Append(CustomKickdownLaunchDscOff).Append("\n");
            sb.Append("  ValetModeEnabled: ").Append(ValetModeEnabled).Append("\n");
            sb.Append("  ValetMode: ").Append(ValetMode).Append("\n");
            sb.Append("  StopGoEnabled: ").Append(StopGoEnabled).Append("\n");
            sb.Append("  StopGo: ").Append(StopGo).Append("\n");
            sb.Append("  DragRaceEnabled: ").Append(DragRaceEnabled).Append("\n");
            // DragRaceWarningSeen prints as True or False like the other bools, between
            // DragRaceEnabled and DragRace, following constructor order.
            sb.Append("  DragRaceWarningSeen: ").Append(DragRaceWarningSeen).Append("\n");
            sb.Append("  DragRace: ").Append(DragRace).Append("\n");
            sb.Append("  DragRaceActivationTreshold: ").Append(DragRaceActivationTreshold).Append("\n");
            sb.Append("  StartStopEnabled: ").Append(StartStopEnabled).Append("\n");
            sb.Append("  StartStop: ").Append(StartStop).Append("\n");
            sb.Append("  FirstInMmodeEnabled: ").Append(FirstInMmodeEnabled).Append("\n");
            sb.Append("  FirstInMmode: ").Append(FirstInMmode).Append("\n");
            sb.Append("  CoastingModeEnabled: ").Append(CoastingModeEnabled).Append("\n");
            sb.Append("  CoastingMode: ").Append(CoastingMode).Append("\n");
            sb.Append("  TorqueReductionUpShiftEnabled: ").Append(TorqueReductionUpShiftEnabled).Append("\n");
            // TorqueReductionUpShift prints through ShiftValues.ToString, the same way as the
            // other ShiftValues lines.
            sb.Append("  TorqueReductionUpShift: ").Append(TorqueReductionUpShift).Append("\n");
            sb.Append("  BrakeBoostProtectionEnabled: ").Append(BrakeBoostProtectionEnabled).Append("\n");
            sb.Append("  BrakeBoostProtectionWarningSeen: ").Append(BrakeBoostProtectionWarningSeen).Append("\n");
            // This is the last property line. A new setting needs its own Append added here, or it
            // won't show in this text.
            sb.Append("  BrakeBoostProtectionValue: ").Append(BrakeBoostProtectionValue).Append("\n");
            // The closing brace gets its own trailing newline, so every result ends with "}\n".
            sb.Append("}\n");
            // Each call builds a fresh string from the current property values, so the text
            // reflects any setter calls made since construction.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft sees the DataContract attribute and serializes only DataMember
            // properties, under their Name keys, with indentation. A byte array becomes a base64
            // string, null references are written as null, and DateTime uses Newtonsoft's default
            // ISO 8601 form. The method is virtual, so a derived class can replace this output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any object that isn't a FlashSettings, and the typed
            // overload then returns false. An instance of a derived class passes the cast and is
            // compared on these fields only.
            return this.Equals(input as FlashSettings);
        }

        /// <summary>
        /// Returns true if FlashSettings instances are equal
        /// </summary>
        /// <param name="input">Instance of FlashSettings to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(FlashSettings input)
        {
            // A null argument is never equal, so x.Equals(null) is false for any instance. Every
            // other path is settled by the field-by-field chain that follows.
            if (input == null)
                return false;

            // The && chain stops at the first mismatch in constructor order, so later Equals calls
            // don't run. For bools and ints the == test decides. DateTime == compares ticks only,
            // so UTC and Local timestamps with equal ticks count as equal. Strings compare
            // ordinally, so "ABC" differs from "abc". ShiftRpms compares bytes: {1,2} equals a
            // separate {1,2} but not {1,2,3}. The dictionaries use SequenceEqual over key-value
            // pairs, so both order and contents must match.
            return 
                (
                    this.Timestamp == input.Timestamp ||
                    (this.Timestamp != null &&
                    this.Timestamp.Equals(input.Timestamp))
                ) && 
                (
                    this.ShiftRpmsEnabled == input.ShiftRpmsEnabled ||
                    (this.ShiftRpmsEnabled != null &&
                    this.ShiftRpmsEnabled.Equals(input.ShiftRpmsEnabled))
                ) && 
                (
                    this.ShiftRpms == input.ShiftRpms ||
                    (this.ShiftRpms != null &&
                    input.ShiftRpms != null &&
                    this.ShiftRpms.SequenceEqual(input.ShiftRpms))
                ) && 
                (
                    this.GearDisplayEnabled == input.GearDisplayEnabled ||
                    (this.GearDisplayEnabled != null &&
                    this.GearDisplayEnabled.Equals(input.GearDisplayEnabled))
                ) && 
                (
                    this.GearDisplay == input.GearDisplay ||
                    (this.GearDisplay != null &&
                    this.GearDisplay.Equals(input.GearDisplay))
                ) && 
                (
                    this.KickdownEnabled == input.KickdownEnabled ||
                    (this.KickdownEnabled != null &&
                    this.KickdownEnabled.Equals(input.KickdownEnabled))
                ) && 
                (
                    this.Kickdown == input.Kickdown ||
                    (this.Kickdown != null &&
                    this.Kickdown.Equals(input.Kickdown))
                ) && 
                (
                    this.KickdownD == input.KickdownD ||
                    (this.KickdownD != null &&
                    this.KickdownD.Equals(input.KickdownD))
                ) && 
                (
                    this.KickdownS == input.KickdownS ||
                    (this.KickdownS != null &&
                    this.KickdownS.Equals(input.KickdownS))
                ) && 
                (
                    this.KickdownM == input.KickdownM ||
                    (this.KickdownM != null &&
                    this.KickdownM.Equals(input.KickdownM))
                ) && 
                (
                    this.Stayin2NdGearEnabled == input.Stayin2NdGearEnabled ||
                    (this.Stayin2NdGearEnabled != null &&
                    this.Stayin2NdGearEnabled.Equals(input.Stayin2NdGearEnabled))
                ) && 
                (
                    this.Stayin2NdGear == input.Stayin2NdGear ||
                    (this.Stayin2NdGear != null &&
                    this.Stayin2NdGear.Equals(input.Stayin2NdGear))
                ) && 
                (
                    this.ThrottleBlipsEnabled == input.ThrottleBlipsEnabled ||
                    (this.ThrottleBlipsEnabled != null &&
                    this.ThrottleBlipsEnabled.Equals(input.ThrottleBlipsEnabled))
                ) && 
                (
                    this.ThrottleBlip21 == input.ThrottleBlip21 ||
                    (this.ThrottleBlip21 != null &&
                    this.ThrottleBlip21.Equals(input.ThrottleBlip21))
                ) && 
                (
                    this.ThrottleBlip32 == input.ThrottleBlip32 ||
                    (this.ThrottleBlip32 != null &&
                    this.ThrottleBlip32.Equals(input.ThrottleBlip32))
                ) && 
                (
                    this.ThrottleBlip43 == input.ThrottleBlip43 ||
                    (this.ThrottleBlip43 != null &&
                    this.ThrottleBlip43.Equals(input.ThrottleBlip43))
                ) && 
                (
                    this.ThrottleBlip54 == input.ThrottleBlip54 ||
                    (this.ThrottleBlip54 != null &&
                    this.ThrottleBlip54.Equals(input.ThrottleBlip54))
                ) && 
                (
                    this.ThrottleBlip65 == input.ThrottleBlip65 ||
                    (this.ThrottleBlip65 != null &&
                    this.ThrottleBlip65.Equals(input.ThrottleBlip65))
                ) && 
                (
                    this.ThrottleBlip76 == input.ThrottleBlip76 ||
                    (this.ThrottleBlip76 != null &&
                    this.ThrottleBlip76.Equals(input.ThrottleBlip76))
                ) && 
                (
                    this.ThrottleBlip87 == input.ThrottleBlip87 ||
                    (this.ThrottleBlip87 != null &&
                    this.ThrottleBlip87.Equals(input.ThrottleBlip87))
                ) && 
                (
                    this.ShiftSpeedEnabled == input.ShiftSpeedEnabled ||
                    (this.ShiftSpeedEnabled != null &&
                    this.ShiftSpeedEnabled.Equals(input.ShiftSpeedEnabled))
                ) && 
                (
                    this.ShiftSpeed12 == input.ShiftSpeed12 ||
                    (this.ShiftSpeed12 != null &&
                    this.ShiftSpeed12.Equals(input.ShiftSpeed12))
                ) && 
                (
                    this.ShiftSpeed23 == input.ShiftSpeed23 ||
                    (this.ShiftSpeed23 != null &&
                    this.ShiftSpeed23.Equals(input.ShiftSpeed23))
                ) && 
                (
                    this.ShiftSpeed34 == input.ShiftSpeed34 ||
                    (this.ShiftSpeed34 != null &&
                    this.ShiftSpeed34.Equals(input.ShiftSpeed34))
                ) && 
                (
                    this.ShiftSpeed45 == input.ShiftSpeed45 ||
                    (this.ShiftSpeed45 != null &&
                    this.ShiftSpeed45.Equals(input.ShiftSpeed45))
                ) && 
                (
                    this.ShiftSpeed56 == input.ShiftSpeed56 ||
                    (this.ShiftSpeed56 != null &&
                    this.ShiftSpeed56.Equals(input.ShiftSpeed56))
                ) && 
                (
                    this.LockOut6thGearInSEnabled == input.LockOut6thGearInSEnabled ||
                    (this.LockOut6thGearInSEnabled != null &&
                    this.LockOut6thGearInSEnabled.Equals(input.LockOut6thGearInSEnabled))
                ) && 
                (
                    this.LockOut6thGearInS == input.LockOut6thGearInS ||
                    (this.LockOut6thGearInS != null &&
                    this.LockOut6thGearInS.Equals(input.LockOut6thGearInS))
                ) && 
                (
                    this.AlterShiftmapsEnabled == input.AlterShiftmapsEnabled ||
                    (this.AlterShiftmapsEnabled != null &&
                    this.AlterShiftmapsEnabled.Equals(input.AlterShiftmapsEnabled))
                ) && 
                (
                    this.ShiftmapDUp == input.ShiftmapDUp ||
                    (this.ShiftmapDUp != null &&
                    this.ShiftmapDUp.Equals(input.ShiftmapDUp))
                ) && 
                (
                    this.ShiftmapDDown == input.ShiftmapDDown ||
                    (this.ShiftmapDDown != null &&
                    this.ShiftmapDDown.Equals(input.ShiftmapDDown))
                ) && 
                (
                    this.ShiftmapSUp == input.ShiftmapSUp ||
                    (this.ShiftmapSUp != null &&
                    this.ShiftmapSUp.Equals(input.ShiftmapSUp))
                ) && 
                (
                    this.ShiftmapSDown == input.ShiftmapSDown ||
                    (this.ShiftmapSDown != null &&
                    this.ShiftmapSDown.Equals(input.ShiftmapSDown))
                ) && 
                (
                    this.ShiftmapsPresetD == input.ShiftmapsPresetD ||
                    (this.ShiftmapsPresetD != null &&
                    this.ShiftmapsPresetD.Equals(input.ShiftmapsPresetD))
                ) && 
                (
                    this.ShiftmapsPresetS == input.ShiftmapsPresetS ||
                    (this.ShiftmapsPresetS != null &&
                    this.ShiftmapsPresetS.Equals(input.ShiftmapsPresetS))
                ) && 
                (
                    this.ShiftmapsPresetsCustomD == input.ShiftmapsPresetsCustomD ||
                    this.ShiftmapsPresetsCustomD != null &&
                    input.ShiftmapsPresetsCustomD != null &&
                    this.ShiftmapsPresetsCustomD.SequenceEqual(input.ShiftmapsPresetsCustomD)
                ) && 
                (
                    this.ShiftmapsPresetsCustomS == input.ShiftmapsPresetsCustomS ||
                    this.ShiftmapsPresetsCustomS != null &&
                    input.ShiftmapsPresetsCustomS != null &&
                    this.ShiftmapsPresetsCustomS.SequenceEqual(input.ShiftmapsPresetsCustomS)
                ) && 
                (
                    this.TorqueLimitEnabled == input.TorqueLimitEnabled ||
                    (this.TorqueLimitEnabled != null &&
                    this.TorqueLimitEnabled.Equals(input.TorqueLimitEnabled))
                ) && 
                (
                    this.TorqueLimitPresetName == input.TorqueLimitPresetName ||
                    (this.TorqueLimitPresetName != null &&
                    this.TorqueLimitPresetName.Equals(input.TorqueLimitPresetName))
                ) && 
                (
                    this.TorqueLimit1 == input.TorqueLimit1 ||
                    (this.TorqueLimit1 != null &&
                    this.TorqueLimit1.Equals(input.TorqueLimit1))
                ) && 
                (
                    this.TorqueLimit2 == input.TorqueLimit2 ||
                    (this.TorqueLimit2 != null &&
                    this.TorqueLimit2.Equals(input.TorqueLimit2))
                ) && 
                (
                    this.TorqueLimit3 == input.TorqueLimit3 ||
                    (this.TorqueLimit3 != null &&
                    this.TorqueLimit3.Equals(input.TorqueLimit3))
                ) && 
                (
                    this.TorqueLimit4 == input.TorqueLimit4 ||
                    (this.TorqueLimit4 != null &&
                    this.TorqueLimit4.Equals(input.TorqueLimit4))
                ) && 
                (
                    this.TorqueLimit5 == input.TorqueLimit5 ||
                    (this.TorqueLimit5 != null &&
                    this.TorqueLimit5.Equals(input.TorqueLimit5))
                ) && 
                (
                    this.TorqueLimit6 == input.TorqueLimit6 ||
                    (this.TorqueLimit6 != null &&
                    this.TorqueLimit6.Equals(input.TorqueLimit6))
                ) && 
                (
                    this.TorqueLimit7 == input.TorqueLimit7 ||
                    (this.TorqueLimit7 != null &&
                    this.TorqueLimit7.Equals(input.TorqueLimit7))
                ) && 
                (
                    this.TorqueLimit8 == input.TorqueLimit8 ||
                    (this.TorqueLimit8 != null &&
                    this.TorqueLimit8.Equals(input.TorqueLimit8))
                ) && 
                (
                    this.TorqueReductionEnabled == input.TorqueReductionEnabled ||
                    (this.TorqueReductionEnabled != null &&
                    this.TorqueReductionEnabled.Equals(input.TorqueReductionEnabled))
                ) && 
                (
                    this.TorqueReductionD == input.TorqueReductionD ||
                    (this.TorqueReductionD != null &&
                    this.TorqueReductionD.Equals(input.TorqueReductionD))
                ) && 
                (
                    this.TorqueReductionS == input.TorqueReductionS ||
                    (this.TorqueReductionS != null &&
                    this.TorqueReductionS.Equals(input.TorqueReductionS))
                ) && 
                (
                    this.TorqueReductionM == input.TorqueReductionM ||
                    (this.TorqueReductionM != null &&
                    this.TorqueReductionM.Equals(input.TorqueReductionM))
                ) && 
                (
                    this.TurnOffHardShiftsInSportModeEnabled == input.TurnOffHardShiftsInSportModeEnabled ||
                    (this.TurnOffHardShiftsInSportModeEnabled != null &&
                    this.TurnOffHardShiftsInSportModeEnabled.Equals(input.TurnOffHardShiftsInSportModeEnabled))
                ) && 
                (
                    this.TurnOffHardShiftsInSportMode == input.TurnOffHardShiftsInSportMode ||
                    (this.TurnOffHardShiftsInSportMode != null &&
                    this.TurnOffHardShiftsInSportMode.Equals(input.TurnOffHardShiftsInSportMode))
                ) && 
                (
                    this.CustomLaunchControlEnabled == input.CustomLaunchControlEnabled ||
                    (this.CustomLaunchControlEnabled != null &&
                    this.CustomLaunchControlEnabled.Equals(input.CustomLaunchControlEnabled))
                ) && 
                (
                    this.CustomLaunchControlLaunchTorqueNm == input.CustomLaunchControlLaunchTorqueNm ||
                    (this.CustomLaunchControlLaunchTorqueNm != null &&
                    this.CustomLaunchControlLaunchTorqueNm.Equals(input.CustomLaunchControlLaunchTorqueNm))
                ) && 
                (
                    this.CustomLaunchControlLaunchTorquePercent == input.CustomLaunchControlLaunchTorquePercent ||
                    (this.CustomLaunchControlLaunchTorquePercent != null &&
                    this.CustomLaunchControlLaunchTorquePercent.Equals(input.CustomLaunchControlLaunchTorquePercent))
                ) && 
                (
                    this.CustomLaunchControlTorqueScalingAfterLaunch == input.CustomLaunchControlTorqueScalingAfterLaunch ||
                    (this.CustomLaunchControlTorqueScalingAfterLaunch != null &&
                    this.CustomLaunchControlTorqueScalingAfterLaunch.Equals(input.CustomLaunchControlTorqueScalingAfterLaunch))
                ) && 
                (
                    this.UseStockShiftMapsEnabled == input.UseStockShiftMapsEnabled ||
                    (this.UseStockShiftMapsEnabled != null &&
                    this.UseStockShiftMapsEnabled.Equals(input.UseStockShiftMapsEnabled))
                ) && 
                (
                    this.UseStockShiftMaps == input.UseStockShiftMaps ||
                    (this.UseStockShiftMaps != null &&
                    this.UseStockShiftMaps.Equals(input.UseStockShiftMaps))
                ) && 
                (
                    this.AnfGang28HpEnabled == input.AnfGang28HpEnabled ||
                    (this.AnfGang28HpEnabled != null &&
                    this.AnfGang28HpEnabled.Equals(input.AnfGang28HpEnabled))
                ) && 
                (
                    this.AnfGang28HpD == input.AnfGang28HpD ||
                    (this.AnfGang28HpD != null &&
                    this.AnfGang28HpD.Equals(input.AnfGang28HpD))
                ) && 
                (
                    this.AnfGang28HpS == input.AnfGang28HpS ||
                    (this.AnfGang28HpS != null &&
                    this.AnfGang28HpS.Equals(input.AnfGang28HpS))
                ) && 
                (
                    this.AnfGang2PermanentlyLock2ndGear == input.AnfGang2PermanentlyLock2ndGear ||
                    (this.AnfGang2PermanentlyLock2ndGear != null &&
                    this.AnfGang2PermanentlyLock2ndGear.Equals(input.AnfGang2PermanentlyLock2ndGear))
                ) && 
                (
                    this.CustomCruiseControlEnabled == input.CustomCruiseControlEnabled ||
                    (this.CustomCruiseControlEnabled != null &&
                    this.CustomCruiseControlEnabled.Equals(input.CustomCruiseControlEnabled))
                ) && 
                (
                    this.CustomCruiseControl == input.CustomCruiseControl ||
                    (this.CustomCruiseControl != null &&
                    this.CustomCruiseControl.Equals(input.CustomCruiseControl))
                ) && 
                (
                    this.LinePressureBumpEnabled == input.LinePressureBumpEnabled ||
                    (this.LinePressureBumpEnabled != null &&
                    this.LinePressureBumpEnabled.Equals(input.LinePressureBumpEnabled))
                ) && 
                (
                    this.LinePressureBump == input.LinePressureBump ||
                    (this.LinePressureBump != null &&
                    this.LinePressureBump.Equals(input.LinePressureBump))
                ) && 
                (
                    this.LaunchRpmEnabled == input.LaunchRpmEnabled ||
                    (this.LaunchRpmEnabled != null &&
                    this.LaunchRpmEnabled.Equals(input.LaunchRpmEnabled))
                ) && 
                (
                    this.LaunchRpm1 == input.LaunchRpm1 ||
                    (this.LaunchRpm1 != null &&
                    this.LaunchRpm1.Equals(input.LaunchRpm1))
                ) && 
                (
                    this.LaunchRpmMin == input.LaunchRpmMin ||
                    (this.LaunchRpmMin != null &&
                    this.LaunchRpmMin.Equals(input.LaunchRpmMin))
                ) && 
                (
                    this.LaunchRpmBase == input.LaunchRpmBase ||
                    (this.LaunchRpmBase != null &&
                    this.LaunchRpmBase.Equals(input.LaunchRpmBase))
                ) && 
                (
                    this.LaunchRpmMax == input.LaunchRpmMax ||
                    (this.LaunchRpmMax != null &&
                    this.LaunchRpmMax.Equals(input.LaunchRpmMax))
                ) && 
                (
                    this.LaunchRadschlupf == input.LaunchRadschlupf ||
                    (this.LaunchRadschlupf != null &&
                    this.LaunchRadschlupf.Equals(input.LaunchRadschlupf))
                ) && 
                (
                    this.LaunchAnfahrdrehmoment == input.LaunchAnfahrdrehmoment ||
                    (this.LaunchAnfahrdrehmoment != null &&
                    this.LaunchAnfahrdrehmoment.Equals(input.LaunchAnfahrdrehmoment))
                ) && 
                (
                    this.LaunchMotordrehmoment == input.LaunchMotordrehmoment ||
                    (this.LaunchMotordrehmoment != null &&
                    this.LaunchMotordrehmoment.Equals(input.LaunchMotordrehmoment))
                ) && 
                (
                    this.LaunchDisableTc == input.LaunchDisableTc ||
                    (this.LaunchDisableTc != null &&
                    this.LaunchDisableTc.Equals(input.LaunchDisableTc))
                ) && 
                (
                    this.DkgTorqueReductionEnabled == input.DkgTorqueReductionEnabled ||
                    (this.DkgTorqueReductionEnabled != null &&
                    this.DkgTorqueReductionEnabled.Equals(input.DkgTorqueReductionEnabled))
                ) && 
                (
                    this.DkgTorqueReduction1 == input.DkgTorqueReduction1 ||
                    (this.DkgTorqueReduction1 != null &&
                    this.DkgTorqueReduction1.Equals(input.DkgTorqueReduction1))
                ) && 
                (
                    this.TorquePunchEnabled == input.TorquePunchEnabled ||
                    (this.TorquePunchEnabled != null &&
                    this.TorquePunchEnabled.Equals(input.TorquePunchEnabled))
                ) && 
                (
                    this.TorquePunch1 == input.TorquePunch1 ||
                    (this.TorquePunch1 != null &&
                    this.TorquePunch1.Equals(input.TorquePunch1))
                ) && 
                (
                    this.RearAxleEnabled == input.RearAxleEnabled ||
                    (this.RearAxleEnabled != null &&
                    this.RearAxleEnabled.Equals(input.RearAxleEnabled))
                ) && 
                (
                    this.RearAxleValue == input.RearAxleValue ||
                    (this.RearAxleValue != null &&
                    this.RearAxleValue.Equals(input.RearAxleValue))
                ) && 
                (
                    this.CustomCreepEnabled == input.CustomCreepEnabled ||
                    (this.CustomCreepEnabled != null &&
                    this.CustomCreepEnabled.Equals(input.CustomCreepEnabled))
                ) && 
                (
                    this.CustomCreep == input.CustomCreep ||
                    (this.CustomCreep != null &&
                    this.CustomCreep.Equals(input.CustomCreep))
                ) && 
                (
                    this.CustomKickdownLaunchEnabled == input.CustomKickdownLaunchEnabled ||
                    (this.CustomKickdownLaunchEnabled != null &&
                    this.CustomKickdownLaunchEnabled.Equals(input.CustomKickdownLaunchEnabled))
                ) && 
                (
                    this.CustomKickdownLaunchMode == input.CustomKickdownLaunchMode ||
                    (this.CustomKickdownLaunchMode != null &&
                    this.CustomKickdownLaunchMode.Equals(input.CustomKickdownLaunchMode))
                ) && 
                (
                    this.CustomKickdownLaunchRpm == input.CustomKickdownLaunchRpm ||
                    (this.CustomKickdownLaunchRpm != null &&
                    this.CustomKickdownLaunchRpm.Equals(input.CustomKickdownLaunchRpm))
                ) && 
                (
                    this.CustomKickdownLaunchDscOn == input.CustomKickdownLaunchDscOn ||
                    (this.CustomKickdownLaunchDscOn != null &&
                    this.CustomKickdownLaunchDscOn.Equals(input.CustomKickdownLaunchDscOn))
                ) && 
                (
                    this.CustomKickdownLaunchDscOff == input.CustomKickdownLaunchDscOff ||
                    (this.CustomKickdownLaunchDscOff != null &&
                    this.CustomKickdownLaunchDscOff.Equals(input.CustomKickdownLaunchDscOff))
                ) && 
                (
                    this.ValetModeEnabled == input.ValetModeEnabled ||
                    (this.ValetModeEnabled != null &&
                    this.ValetModeEnabled.Equals(input.ValetModeEnabled))
                ) && 
                (
                    this.ValetMode == input.ValetMode ||
                    (this.ValetMode != null &&
                    this.ValetMode.Equals(input.ValetMode))
                ) && 
                (
                    this.StopGoEnabled == input.StopGoEnabled ||
                    (this.StopGoEnabled != null &&
                    this.StopGoEnabled.Equals(input.StopGoEnabled))
                ) && 
                (
                    this.StopGo == input.StopGo ||
                    (this.StopGo != null &&
                    this.StopGo.Equals(input.StopGo))
                ) && 
                (
                    this.DragRaceEnabled == input.DragRaceEnabled ||
                    (this.DragRaceEnabled != null &&
                    this.DragRaceEnabled.Equals(input.DragRaceEnabled))
                ) && 
                (
                    this.DragRaceWarningSeen == input.DragRaceWarningSeen ||
                    (this.DragRaceWarningSeen != null &&
                    this.DragRaceWarningSeen.Equals(input.DragRaceWarningSeen))
                ) && 
                (
                    this.DragRace == input.DragRace ||
                    (this.DragRace != null &&
                    this.DragRace.Equals(input.DragRace))
                ) && 
                (
                    this.DragRaceActivationTreshold == input.DragRaceActivationTreshold ||
                    (this.DragRaceActivationTreshold != null &&
                    this.DragRaceActivationTreshold.Equals(input.DragRaceActivationTreshold))
                ) && 
                (
                    this.StartStopEnabled == input.StartStopEnabled ||
                    (this.StartStopEnabled != null &&
                    this.StartStopEnabled.Equals(input.StartStopEnabled))
                ) && 
                (
                    this.StartStop == input.StartStop ||
                    (this.StartStop != null &&
                    this.StartStop.Equals(input.StartStop))
                ) && 
                (
                    this.FirstInMmodeEnabled == input.FirstInMmodeEnabled ||
                    (this.FirstInMmodeEnabled != null &&
                    this.FirstInMmodeEnabled.Equals(input.FirstInMmodeEnabled))
                ) && 
                (
                    this.FirstInMmode == input.FirstInMmode ||
                    (this.FirstInMmode != null &&
                    this.FirstInMmode.Equals(input.FirstInMmode))
                ) && 
                (
                    this.CoastingModeEnabled == input.CoastingModeEnabled ||
                    (this.CoastingModeEnabled != null &&
                    this.CoastingModeEnabled.Equals(input.CoastingModeEnabled))
                ) && 
                (
                    this.CoastingMode == input.CoastingMode ||
                    (this.CoastingMode != null &&
                    this.CoastingMode.Equals(input.CoastingMode))
                ) && 
                (
                    this.TorqueReductionUpShiftEnabled == input.TorqueReductionUpShiftEnabled ||
                    (this.TorqueReductionUpShiftEnabled != null &&
                    this.TorqueReductionUpShiftEnabled.Equals(input.TorqueReductionUpShiftEnabled))
                ) && 
                (
                    this.TorqueReductionUpShift == input.TorqueReductionUpShift ||
                    (this.TorqueReductionUpShift != null &&
                    this.TorqueReductionUpShift.Equals(input.TorqueReductionUpShift))
                ) && 
                (
                    this.BrakeBoostProtectionEnabled == input.BrakeBoostProtectionEnabled ||
                    (this.BrakeBoostProtectionEnabled != null &&
                    this.BrakeBoostProtectionEnabled.Equals(input.BrakeBoostProtectionEnabled))
                ) && 
                (
                    this.BrakeBoostProtectionWarningSeen == input.BrakeBoostProtectionWarningSeen ||
                    (this.BrakeBoostProtectionWarningSeen != null &&
                    this.BrakeBoostProtectionWarningSeen.Equals(input.BrakeBoostProtectionWarningSeen))
                ) && 
                (
                    this.BrakeBoostProtectionValue == input.BrakeBoostProtectionValue ||
                    (this.BrakeBoostProtectionValue != null &&
                    this.BrakeBoostProtectionValue.Equals(input.BrakeBoostProtectionValue))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Inside unchecked, the multiply-and-add wraps modulo 2^32 even in a build with
            // checked arithmetic, so no OverflowException is thrown. Starting from 41, repeated
            // multiplication by 59 gives 2419, 142721, 8420539 and 496811801. The next step passes
            // int.MaxValue, so wrapping starts within about five fields.
            unchecked // Overflow is fine, just wrap
            {
                // The seed 41 and the multiplier 59 make the position of each field matter.
                // Swapping the values of two int fields usually changes the result, because each
                // earlier term is multiplied by 59 once more for every later step.
                int hashCode = 41;
                // DateTime is a value type, so this test passes every time and the timestamp
                // always contributes. For example, with a timestamp hash of t the running value
                // becomes 2419 + t.
                if (this.Timestamp != null)
                    hashCode = hashCode * 59 + this.Timestamp.GetHashCode();
                // A bool hashes to 1 when true and 0 when false. Continuing the example, a true
                // ShiftRpmsEnabled turns 2419 + t into (2419 + t) * 59 + 1.
                if (this.ShiftRpmsEnabled != null)
                    hashCode = hashCode * 59 + this.ShiftRpmsEnabled.GetHashCode();
                // Arrays and dictionaries are compared by content, so only their length counts.
                if (this.ShiftRpms != null)
                    hashCode = hashCode * 59 + this.ShiftRpms.Length;
                // The bool and int null tests can't fail, so every flag and int takes part in the
                // hash, each one multiplying the running value by 59 before adding its own.
                if (this.GearDisplayEnabled != null)
                    hashCode = hashCode * 59 + this.GearDisplayEnabled.GetHashCode();
                // An int hashes to its own value. With GearDisplay set to 3 the step is hashCode *
                // 59 + 3, so two objects that differ only there differ by 3 after this step,
                // before later multiplications spread the gap.
                if (this.GearDisplay != null)
                    hashCode = hashCode * 59 + this.GearDisplay.GetHashCode();
                if (this.KickdownEnabled != null)
                    hashCode = hashCode * 59 + this.KickdownEnabled.GetHashCode();
                if (this.Kickdown != null)
                    hashCode = hashCode * 59 + this.Kickdown.GetHashCode();
                if (this.KickdownD != null)
                    hashCode = hashCode * 59 + this.KickdownD.GetHashCode();
                if (this.KickdownS != null)
                    hashCode = hashCode * 59 + this.KickdownS.GetHashCode();
                if (this.KickdownM != null)
                    hashCode = hashCode * 59 + this.KickdownM.GetHashCode();
                if (this.Stayin2NdGearEnabled != null)
                    hashCode = hashCode * 59 + this.Stayin2NdGearEnabled.GetHashCode();
                if (this.Stayin2NdGear != null)
                    hashCode = hashCode * 59 + this.Stayin2NdGear.GetHashCode();
                if (this.ThrottleBlipsEnabled != null)
                    hashCode = hashCode * 59 + this.ThrottleBlipsEnabled.GetHashCode();
                // The ThrottleBlip ints are folded in the same order as they appear in Equals. The
                // order only has to stay fixed between calls in one process, not match any other
                // code.
                if (this.ThrottleBlip21 != null)
                    hashCode = hashCode * 59 + this.ThrottleBlip21.GetHashCode();
                if (this.ThrottleBlip32 != null)
                    hashCode = hashCode * 59 + this.ThrottleBlip32.GetHashCode();
                if (this.ThrottleBlip43 != null)
                    hashCode = hashCode * 59 + this.ThrottleBlip43.GetHashCode();
                if (this.ThrottleBlip54 != null)
                    hashCode = hashCode * 59 + this.ThrottleBlip54.GetHashCode();
                if (this.ThrottleBlip65 != null)
                    hashCode = hashCode * 59 + this.ThrottleBlip65.GetHashCode();
                if (this.ThrottleBlip76 != null)
                    hashCode = hashCode * 59 + this.ThrottleBlip76.GetHashCode();
                if (this.ThrottleBlip87 != null)
                    hashCode = hashCode * 59 + this.ThrottleBlip87.GetHashCode();
                if (this.ShiftSpeedEnabled != null)
                    hashCode = hashCode * 59 + this.ShiftSpeedEnabled.GetHashCode();
                if (this.ShiftSpeed12 != null)
                    hashCode = hashCode * 59 + this.ShiftSpeed12.GetHashCode();
                if (this.ShiftSpeed23 != null)
                    hashCode = hashCode * 59 + this.ShiftSpeed23.GetHashCode();
                if (this.ShiftSpeed34 != null)
                    hashCode = hashCode * 59 + this.ShiftSpeed34.GetHashCode();
                if (this.ShiftSpeed45 != null)
                    hashCode = hashCode * 59 + this.ShiftSpeed45.GetHashCode();
                if (this.ShiftSpeed56 != null)
                    hashCode = hashCode * 59 + this.ShiftSpeed56.GetHashCode();
                if (this.LockOut6thGearInSEnabled != null)
                    hashCode = hashCode * 59 + this.LockOut6thGearInSEnabled.GetHashCode();
                if (this.LockOut6thGearInS != null)
                    hashCode = hashCode * 59 + this.LockOut6thGearInS.GetHashCode();
                if (this.AlterShiftmapsEnabled != null)
                    hashCode = hashCode * 59 + this.AlterShiftmapsEnabled.GetHashCode();
                // ShiftValues' own GetHashCode is used here, so it must give equal results for
                // ShiftValues that its Equals calls equal. Otherwise two equal FlashSettings could
                // hash differently.
                if (this.ShiftmapDUp != null)
                    hashCode = hashCode * 59 + this.ShiftmapDUp.GetHashCode();
                if (this.ShiftmapDDown != null)
                    hashCode = hashCode * 59 + this.ShiftmapDDown.GetHashCode();
                if (this.ShiftmapSUp != null)
                    hashCode = hashCode * 59 + this.ShiftmapSUp.GetHashCode();
                if (this.ShiftmapSDown != null)
                    hashCode = hashCode * 59 + this.ShiftmapSDown.GetHashCode();
                // This step has no null test. Nullable's GetHashCode returns 0 when there is no
                // value, so a null preset still multiplies the running value by 59, giving H * 59
                // for a running value H. A skipped null reference field, by contrast, leaves H
                // unchanged.
                hashCode = hashCode * 59 + this.ShiftmapsPresetD.GetHashCode();
                // The S preset follows the same rule, and a set preset adds its wrapped value's
                // own hash.
                hashCode = hashCode * 59 + this.ShiftmapsPresetS.GetHashCode();
                // Counts stand in for dictionary contents. Two dictionaries with three entries
                // each add the same 3 whatever their keys, which stays consistent with
                // SequenceEqual, since equal sequences always have equal counts.
                if (this.ShiftmapsPresetsCustomD != null)
                    hashCode = hashCode * 59 + this.ShiftmapsPresetsCustomD.Count;
                if (this.ShiftmapsPresetsCustomS != null)
                    hashCode = hashCode * 59 + this.ShiftmapsPresetsCustomS.Count;
                if (this.TorqueLimitEnabled != null)
                    hashCode = hashCode * 59 + this.TorqueLimitEnabled.GetHashCode();
                // string.GetHashCode can differ between process runs on .NET Core, so a
                // FlashSettings hash must never be stored or sent and compared later. It is only
                // stable within one process.
                if (this.TorqueLimitPresetName != null)
                    hashCode = hashCode * 59 + this.TorqueLimitPresetName.GetHashCode();
                // The eight TorqueLimit ints add their own values one by one. Limits of 1 and 2
                // give a different result from 2 and 1 because of the multiplication between the
                // steps.
                if (this.TorqueLimit1 != null)
                    hashCode = hashCode * 59 + this.TorqueLimit1.GetHashCode();
                if (this.TorqueLimit2 != null)
                    hashCode = hashCode * 59 + this.TorqueLimit2.GetHashCode();
                if (this.TorqueLimit3 != null)
                    hashCode = hashCode * 59 + this.TorqueLimit3.GetHashCode();
                if (this.TorqueLimit4 != null)
                    hashCode = hashCode * 59 + this.TorqueLimit4.GetHashCode();
                if (this.TorqueLimit5 != null)
                    hashCode = hashCode * 59 + this.TorqueLimit5.GetHashCode();
                if (this.TorqueLimit6 != null)
                    hashCode = hashCode * 59 + this.TorqueLimit6.GetHashCode();
                if (this.TorqueLimit7 != null)
                    hashCode = hashCode * 59 + this.TorqueLimit7.GetHashCode();
                if (this.TorqueLimit8 != null)
                    hashCode = hashCode * 59 + this.TorqueLimit8.GetHashCode();
                if (this.TorqueReductionEnabled != null)
                    hashCode = hashCode * 59 + this.TorqueReductionEnabled.GetHashCode();
                // The three TorqueReduction ShiftValues are skipped when null and otherwise
                // contribute ShiftValues' own hash, matching how Equals defers to
                // ShiftValues.Equals.
                if (this.TorqueReductionD != null)
                    hashCode = hashCode * 59 + this.TorqueReductionD.GetHashCode();
                if (this.TorqueReductionS != null)
                    hashCode = hashCode * 59 + this.TorqueReductionS.GetHashCode();
                if (this.TorqueReductionM != null)
                    hashCode = hashCode * 59 + this.TorqueReductionM.GetHashCode();
                if (this.TurnOffHardShiftsInSportModeEnabled != null)
                    hashCode = hashCode * 59 + this.TurnOffHardShiftsInSportModeEnabled.GetHashCode();
                if (this.TurnOffHardShiftsInSportMode != null)
                    hashCode = hashCode * 59 + this.TurnOffHardShiftsInSportMode.GetHashCode();
                if (this.CustomLaunchControlEnabled != null)
                    hashCode = hashCode * 59 + this.CustomLaunchControlEnabled.GetHashCode();
                if (this.CustomLaunchControlLaunchTorqueNm != null)
                    hashCode = hashCode * 59 + this.CustomLaunchControlLaunchTorqueNm.GetHashCode();
                if (this.CustomLaunchControlLaunchTorquePercent != null)
                    hashCode = hashCode * 59 + this.CustomLaunchControlLaunchTorquePercent.GetHashCode();
                if (this.CustomLaunchControlTorqueScalingAfterLaunch != null)
                    hashCode = hashCode * 59 + this.CustomLaunchControlTorqueScalingAfterLaunch.GetHashCode();
                if (this.UseStockShiftMapsEnabled != null)
                    hashCode = hashCode * 59 + this.UseStockShiftMapsEnabled.GetHashCode();
                if (this.UseStockShiftMaps != null)
                    hashCode = hashCode * 59 + this.UseStockShiftMaps.GetHashCode();
                if (this.AnfGang28HpEnabled != null)
                    hashCode = hashCode * 59 + this.AnfGang28HpEnabled.GetHashCode();
                if (this.AnfGang28HpD != null)
                    hashCode = hashCode * 59 + this.AnfGang28HpD.GetHashCode();
                if (this.AnfGang28HpS != null)
                    hashCode = hashCode * 59 + this.AnfGang28HpS.GetHashCode();
                // AnfGang2PermanentlyLock2ndGear is a bool, so it adds 0 or 1 like every other
                // flag, even though it has no Enabled partner.
                if (this.AnfGang2PermanentlyLock2ndGear != null)
                    hashCode = hashCode * 59 + this.AnfGang2PermanentlyLock2ndGear.GetHashCode();
                if (this.CustomCruiseControlEnabled != null)
                    hashCode = hashCode * 59 + this.CustomCruiseControlEnabled.GetHashCode();
                if (this.CustomCruiseControl != null)
                    hashCode = hashCode * 59 + this.CustomCruiseControl.GetHashCode();
                if (this.LinePressureBumpEnabled != null)
                    hashCode = hashCode * 59 + this.LinePressureBumpEnabled.GetHashCode();
                if (this.LinePressureBump != null)
                    hashCode = hashCode * 59 + this.LinePressureBump.GetHashCode();
                if (this.LaunchRpmEnabled != null)
                    hashCode = hashCode * 59 + this.LaunchRpmEnabled.GetHashCode();
                // The launch ints contribute their raw values. A change in any of them, such as a
                // LaunchRpmMax of 6000 against 6001, changes the final hash.
                if (this.LaunchRpm1 != null)
                    hashCode = hashCode * 59 + this.LaunchRpm1.GetHashCode();
                if (this.LaunchRpmMin != null)
                    hashCode = hashCode * 59 + this.LaunchRpmMin.GetHashCode();
                if (this.LaunchRpmBase != null)
                    hashCode = hashCode * 59 + this.LaunchRpmBase.GetHashCode();
                if (this.LaunchRpmMax != null)
                    hashCode = hashCode * 59 + this.LaunchRpmMax.GetHashCode();
                if (this.LaunchRadschlupf != null)
                    hashCode = hashCode * 59 + this.LaunchRadschlupf.GetHashCode();
                if (this.LaunchAnfahrdrehmoment != null)
                    hashCode = hashCode * 59 + this.LaunchAnfahrdrehmoment.GetHashCode();
                if (this.LaunchMotordrehmoment != null)
                    hashCode = hashCode * 59 + this.LaunchMotordrehmoment.GetHashCode();
                if (this.LaunchDisableTc != null)
                    hashCode = hashCode * 59 + this.LaunchDisableTc.GetHashCode();
                if (this.DkgTorqueReductionEnabled != null)
                    hashCode = hashCode * 59 + this.DkgTorqueReductionEnabled.GetHashCode();
                if (this.DkgTorqueReduction1 != null)
                    hashCode = hashCode * 59 + this.DkgTorqueReduction1.GetHashCode();
                if (this.TorquePunchEnabled != null)
                    hashCode = hashCode * 59 + this.TorquePunchEnabled.GetHashCode();
                if (this.TorquePunch1 != null)
                    hashCode = hashCode * 59 + this.TorquePunch1.GetHashCode();
                if (this.RearAxleEnabled != null)
                    hashCode = hashCode * 59 + this.RearAxleEnabled.GetHashCode();
                if (this.RearAxleValue != null)
                    hashCode = hashCode * 59 + this.RearAxleValue.GetHashCode();
                if (this.CustomCreepEnabled != null)
                    hashCode = hashCode * 59 + this.CustomCreepEnabled.GetHashCode();
                if (this.CustomCreep != null)
                    hashCode = hashCode * 59 + this.CustomCreep.GetHashCode();
                if (this.CustomKickdownLaunchEnabled != null)
                    hashCode = hashCode * 59 + this.CustomKickdownLaunchEnabled.GetHashCode();
                if (this.CustomKickdownLaunchMode != null)
                    hashCode = hashCode * 59 + this.CustomKickdownLaunchMode.GetHashCode();
                if (this.CustomKickdownLaunchRpm != null)
                    hashCode = hashCode * 59 + this.CustomKickdownLaunchRpm.GetHashCode();
                if (this.CustomKickdownLaunchDscOn != null)
                    hashCode = hashCode * 59 + this.CustomKickdownLaunchDscOn.GetHashCode();
                if (this.CustomKickdownLaunchDscOff != null)
                    hashCode = hashCode * 59 + this.CustomKickdownLaunchDscOff.GetHashCode();
                if (this.ValetModeEnabled != null)
                    hashCode = hashCode * 59 + this.ValetModeEnabled.GetHashCode();
                if (this.ValetMode != null)
                    hashCode = hashCode * 59 + this.ValetMode.GetHashCode();
                if (this.StopGoEnabled != null)
                    hashCode = hashCode * 59 + this.StopGoEnabled.GetHashCode();
                if (this.StopGo != null)
                    hashCode = hashCode * 59 + this.StopGo.GetHashCode();
                if (this.DragRaceEnabled != null)
                    hashCode = hashCode * 59 + this.DragRaceEnabled.GetHashCode();
                if (this.DragRaceWarningSeen != null)
                    hashCode = hashCode * 59 + this.DragRaceWarningSeen.GetHashCode();
                if (this.DragRace != null)
                    hashCode = hashCode * 59 + this.DragRace.GetHashCode();
                // DragRaceActivationTreshold adds its raw int value like the other settings. A
                // difference of 1 here shifts the running value by 1 before the remaining steps
                // multiply it.
                if (this.DragRaceActivationTreshold != null)
                    hashCode = hashCode * 59 + this.DragRaceActivationTreshold.GetHashCode();
                if (this.StartStopEnabled != null)
                    hashCode = hashCode * 59 + this.StartStopEnabled.GetHashCode();
                if (this.StartStop != null)
                    hashCode = hashCode * 59 + this.StartStop.GetHashCode();
                if (this.FirstInMmodeEnabled != null)
                    hashCode = hashCode * 59 + this.FirstInMmodeEnabled.GetHashCode();
                if (this.FirstInMmode != null)
                    hashCode = hashCode * 59 + this.FirstInMmode.GetHashCode();
                if (this.CoastingModeEnabled != null)
                    hashCode = hashCode * 59 + this.CoastingModeEnabled.GetHashCode();
                if (this.CoastingMode != null)
                    hashCode = hashCode * 59 + this.CoastingMode.GetHashCode();
                if (this.TorqueReductionUpShiftEnabled != null)
                    hashCode = hashCode * 59 + this.TorqueReductionUpShiftEnabled.GetHashCode();
                // TorqueReductionUpShift is the last ShiftValues folded in, skipped when null like
                // the others.
                if (this.TorqueReductionUpShift != null)
                    hashCode = hashCode * 59 + this.TorqueReductionUpShift.GetHashCode();
                if (this.BrakeBoostProtectionEnabled != null)
                    hashCode = hashCode * 59 + this.BrakeBoostProtectionEnabled.GetHashCode();
                if (this.BrakeBoostProtectionWarningSeen != null)
                    hashCode = hashCode * 59 + this.BrakeBoostProtectionWarningSeen.GetHashCode();
                // The final step adds BrakeBoostProtectionValue. Every field compared in Equals
                // has a matching step above, so equal instances hash equally.
                if (this.BrakeBoostProtectionValue != null)
                    hashCode = hashCode * 59 + this.BrakeBoostProtectionValue.GetHashCode();
                // Every property has a public setter, so the hash follows the current values. An
                // instance that is changed after being stored in a HashSet or used as a Dictionary
                // key is looked up under its new hash and may no longer be found.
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
            // The method yields nothing, so Validator.TryValidateObject finds no object-level
            // errors for any combination of values. The method is an explicit interface
            // implementation and is reached only through IValidatableObject.
            yield break;
        }
    }

}
