/*
 * Builds a fixed, in-memory table of EventAcronym rows and returns either the whole table or only
 * the rows whose SysType matches the requested value. The table lives in the class's static
 * eventList field. The first call of GetEventList fills that field, and every later call reuses
 * it, so callers need no set-up step before calling. Each row pairs an event number, given as the
 * first constructor argument, with a second argument, a third small number, a description, an
 * acronym and two trailing numbers. The same event number is repeated once for each
 * second-argument value it is listed under, often with the same description. Filtering is done
 * with List.FindAll over the cached rows, which keeps them in insertion order.
 */
using System;
using System.Collections.Generic;
using DravoVio.Common;
using DravoVio.Utilities;
using System.Threading;

namespace DravoVio.DataPlugin
{
    public partial class DCXDataPlugin
    {
        /// <summary>
        /// Get Event List for Specified System Type
        /// </summary>
        /// <param name="sysType">System Type (-1 returns the events of all system types)</param>
        /// <returns>Event List for the Specified System Type</returns>
        public static List<EventAcronym> GetEventList(SystemType sysType = (SystemType)(-1))
        {
            // The table is built only while eventList is still null, so it is filled on the first
            // call and every later call, whatever its sysType, reads the same list. The build does
            // not depend on sysType: asking for one system type still creates every row before
            // filtering.
            if (eventList == null)
            {
                // The capacity passed here only sets the initial allocation. Add grows the list
                // when more rows are appended, so the number of rows below does not have to match
                // this figure, and nothing reads the capacity back.
                eventList = new List<EventAcronym>(398);

                #region  Event List

                // These four rows for event 1 differ only in their second argument, 0, 5, 6 and 7.
                // The same pattern runs through the table: one event number, one row per second
                // value. A lookup by event number alone therefore matches several rows, and a
                // caller must also use the second value, or the SysType filter, to pick one.
                // Setpoint and alarm rows carry 1 in the sixth argument, while most other rows
                // carry 0.
                eventList.Add(new EventAcronym(1, 0, 1, "Container Setpoint Change", "SP", 1, 0));
                eventList.Add(new EventAcronym(1, 5, 1, "Container Setpoint Change", "SP", 1, 0));
                eventList.Add(new EventAcronym(1, 6, 1, "Container Setpoint Change", "SP", 1, 0));
                eventList.Add(new EventAcronym(1, 7, 1, "Container Setpoint Change", "SP", 1, 0));
                // Event 2 uses the same four second values as event 1 but passes 0 in the sixth
                // argument. The sixth argument is therefore set row by row and does not follow
                // from the third argument or the event number.
                eventList.Add(new EventAcronym(2, 0, 1, "Container Control Defrost Initiation", "DS", 0, 0));
                eventList.Add(new EventAcronym(2, 5, 1, "Container Control Defrost Initiation", "DS", 0, 0));
                eventList.Add(new EventAcronym(2, 6, 1, "Container Control Defrost Initiation", "DS", 0, 0));
                eventList.Add(new EventAcronym(2, 7, 1, "Container Control Defrost Initiation", "DS", 0, 0));
                // Event 3 has no row with second value 0, unlike events 1 and 2. A search for
                // event 3 paired with second value 0 finds nothing, and the list returned for that
                // value has no event 3 entry.
                eventList.Add(new EventAcronym(3, 5, 1, "Container Control Defrost Termination", "DE", 0, 0));
                eventList.Add(new EventAcronym(3, 6, 1, "Container Control Defrost Termination", "DE", 0, 0));
                eventList.Add(new EventAcronym(3, 7, 1, "Container Control Defrost Termination", "DE", 0, 0));
                // Event 4 again has rows for 0, 5, 6 and 7. Its paired termination entry, event 5
                // on the next line, exists only with second value 7. The termination is otherwise
                // found under event 24, so the set of events listed differs from one second value
                // to the next.
                eventList.Add(new EventAcronym(4, 0, 1, "Container Control Pre-trip Initiation", "PS", 0, 0));
                eventList.Add(new EventAcronym(4, 5, 1, "Container Control Pre-trip Initiation", "PS", 0, 0));
                eventList.Add(new EventAcronym(4, 6, 1, "Container Control Pre-trip Initiation", "PS", 0, 0));
                eventList.Add(new EventAcronym(4, 7, 1, "Container Control Pre-trip Initiation", "PS", 0, 0));
                // The acronym "PE" is used by both event 5 and event 24. Acronyms are not unique
                // keys: a lookup by acronym can return rows for different event numbers, and "AL",
                // "NWF", "NWR" and "NEW SW" are shared in the same way further down.
                eventList.Add(new EventAcronym(5, 7, 1, "Container Control Pre-trip Termination", "PE", 0, 0));
                eventList.Add(new EventAcronym(6, 0, 1, "Container Dehumidification Initiation", "DHS", 0, 0));
                eventList.Add(new EventAcronym(6, 5, 1, "Container Dehumidification Initiation", "DHS", 0, 0));
                eventList.Add(new EventAcronym(6, 6, 1, "Container Dehumidification Initiation", "DHS", 0, 0));
                eventList.Add(new EventAcronym(6, 7, 1, "Container Dehumidification Initiation", "DHS", 0, 0));
                eventList.Add(new EventAcronym(7, 0, 1, "Container Dehumidification Termination", "DHE", 0, 0));
                eventList.Add(new EventAcronym(7, 5, 1, "Container Dehumidification Termination", "DHE", 0, 0));
                eventList.Add(new EventAcronym(7, 6, 1, "Container Dehumidification Termination", "DHE", 0, 0));
                eventList.Add(new EventAcronym(7, 7, 1, "Container Dehumidification Termination", "DHE", 0, 0));
                eventList.Add(new EventAcronym(8, 5, 1, "Container Humidification Initiation", "HS", 0, 0));
                eventList.Add(new EventAcronym(8, 6, 1, "Container Humidification Initiation", "HS", 0, 0));
                eventList.Add(new EventAcronym(8, 7, 1, "Container Humidification Initiation", "HS", 0, 0));
                eventList.Add(new EventAcronym(9, 5, 1, "Container Humidification Termination", "HE", 0, 0));
                eventList.Add(new EventAcronym(9, 6, 1, "Container Humidification Termination", "HE", 0, 0));
                eventList.Add(new EventAcronym(9, 7, 1, "Container Humidification Termination", "HE", 0, 0));
                // Event 10 carries 1 in the sixth argument, like the setpoint rows of event 1. The
                // shown rows that carry 1 there are setpoint, alarm, lock and some fresh-air or
                // atmosphere entries.
                eventList.Add(new EventAcronym(10, 0, 1, "Container Alarm Activity", "AL", 1, 0));
                eventList.Add(new EventAcronym(10, 5, 1, "Container Alarm Activity", "AL", 1, 0));
                eventList.Add(new EventAcronym(10, 6, 1, "Container Alarm Activity", "AL", 1, 0));
                eventList.Add(new EventAcronym(10, 7, 1, "Container Alarm Activity", "AL", 1, 0));
                // Event 11 is listed only for 5, 6 and 7, with no 0 row, even though events 1, 2,
                // 4, 6, 7 and 10 before it include 0.
                eventList.Add(new EventAcronym(11, 5, 1, "Container Control S/W Upgrade", "NEW SW", 0, 0));
                eventList.Add(new EventAcronym(11, 6, 1, "Container Control S/W Upgrade", "NEW SW", 0, 0));
                eventList.Add(new EventAcronym(11, 7, 1, "Container Control S/W Upgrade", "NEW SW", 0, 0));
                // Event 12 appears only once, with second value 7. It is also left out of the
                // later 12 and 13 blocks, so only that one value returns it.
                eventList.Add(new EventAcronym(12, 7, 1, "Container Control Replacement", "NEW SN", 0, 0));
                eventList.Add(new EventAcronym(13, 5, 1, "Container Control Container ID Change", "NEW ID", 0, 0));
                eventList.Add(new EventAcronym(13, 6, 1, "Container Control Container ID Change", "NEW ID", 0, 0));
                eventList.Add(new EventAcronym(13, 7, 1, "Container Control ContainerID Change", "NEW ID", 0, 0));
                // From Trip Start the third argument changes from 1 to 0. In the shown rows, 0
                // mostly goes with trip, power, data retrieval, clock and DataCorder entries; 1
                // goes with container-control entries; and 2 goes with controlled-atmosphere
                // entries. Several rows break this grouping, so it cannot be inferred from the
                // description.
                eventList.Add(new EventAcronym(14, 0, 0, "Trip Start", "TS", 0, 0));
                eventList.Add(new EventAcronym(14, 5, 0, "Trip Start", "TS", 0, 0));
                eventList.Add(new EventAcronym(14, 6, 0, "Trip Start", "TS", 0, 0));
                eventList.Add(new EventAcronym(14, 7, 0, "Trip Start", "TS", 0, 0));
                eventList.Add(new EventAcronym(15, 5, 0, "USDA Trip Comment", "", 0, 0));
                eventList.Add(new EventAcronym(15, 6, 0, "USDA Trip Comment", "", 0, 0));
                eventList.Add(new EventAcronym(15, 7, 0, "USDA Trip Comment", "", 0, 0));
                // Event 16 exists only with second value 7, as do events 5, 12, 36 and 38. It
                // appears in neither the 12 nor the 13 block.
                eventList.Add(new EventAcronym(16, 7, 1, "Enhanced Pretrip Termination", "", 0, 0));
                eventList.Add(new EventAcronym(17, 5, 1, "Pre-trip Data Points Events", "", 0, 0));
                eventList.Add(new EventAcronym(17, 6, 1, "Pre-trip Data Points Events", "", 0, 0));
                eventList.Add(new EventAcronym(17, 7, 1, "Pre-trip Data Points Events", "", 0, 0));
                eventList.Add(new EventAcronym(18, 5, 1, "Economy Mode Initiation", "ECON_S", 0, 0));
                eventList.Add(new EventAcronym(18, 6, 1, "Economy Mode Initiation", "ECON_S", 0, 0));
                eventList.Add(new EventAcronym(18, 7, 1, "Economy Mode Initiation", "ECON_S", 0, 0));
                eventList.Add(new EventAcronym(19, 5, 1, "Economy Mode Termination", "ECON_E", 0, 0));
                eventList.Add(new EventAcronym(19, 6, 1, "Economy Mode Termination", "ECON_E", 0, 0));
                eventList.Add(new EventAcronym(19, 7, 1, "Economy Mode Termination", "ECON_E", 0, 0));
                // The description text of one event can differ in wording or casing between second
                // values, for example "Pretrip" against "Pre-trip" or "Battery" against "Batt.".
                // Matching rows by description string is therefore not a reliable way to group an
                // event across second values; the event number is.
                eventList.Add(new EventAcronym(20, 5, 0, "ISO trip comment", "", 0, 0));
                eventList.Add(new EventAcronym(20, 6, 0, "ISO trip comment", "", 0, 0));
                eventList.Add(new EventAcronym(20, 7, 0, "ISO trip comment", "", 0, 0));
                eventList.Add(new EventAcronym(21, 5, 1, "Bulb Mode Initiation/Status Change", "BULB_S", 0, 0));
                eventList.Add(new EventAcronym(21, 6, 1, "Bulb Mode Initiation/Status Change", "BULB_S", 0, 0));
                eventList.Add(new EventAcronym(21, 7, 1, "Bulb Mode Initiation/Status Change", "BULB_S", 0, 0));
                eventList.Add(new EventAcronym(22, 5, 1, "Bulb Mode Termination", "BULB_E", 0, 0));
                eventList.Add(new EventAcronym(22, 6, 1, "Bulb Mode Termination", "BULB_E", 0, 0));
                eventList.Add(new EventAcronym(22, 7, 1, "Bulb Mode Termination", "BULB_E", 0, 0));
                eventList.Add(new EventAcronym(23, 5, 1, "Controller Configuration Change", "", 0, 0));
                eventList.Add(new EventAcronym(23, 6, 1, "Controller Configuration Change", "", 0, 0));
                eventList.Add(new EventAcronym(23, 7, 1, "Controller Configuration Change", "", 0, 0));
                eventList.Add(new EventAcronym(24, 5, 1, "Pre-trip Termination", "PE", 0, 0));
                eventList.Add(new EventAcronym(24, 6, 1, "Pre-trip Termination", "PE", 0, 0));
                eventList.Add(new EventAcronym(24, 7, 1, "Pretrip Termination", "PE", 0, 0));
                // Events 25 to 27 have rows only for 5 and 6 here, with no 7 row. They come back
                // in the 12 and 13 blocks, so an event absent for one second value can still be
                // present for higher ones.
                eventList.Add(new EventAcronym(25, 5, 1, "Operating Mode Change", "", 0, 0));
                eventList.Add(new EventAcronym(25, 6, 1, "Operating Mode Change", "", 0, 0));
                eventList.Add(new EventAcronym(26, 5, 1, "Power Management Initiation", "", 0, 0));
                eventList.Add(new EventAcronym(26, 6, 1, "Power Management Initiation", "", 0, 0));
                eventList.Add(new EventAcronym(27, 5, 1, "Power Management Termination", "", 0, 0));
                eventList.Add(new EventAcronym(27, 6, 1, "Power Management Termination", "", 0, 0));
                // Event 28 is the one number whose description changes with the second value. It
                // is "Autofresh Position Change" with 5, and "Periodic Status" with 6, 12 and 13.
                // Both forms carry 1 in the last argument, which otherwise is set only on events
                // 71 and 122.
                eventList.Add(new EventAcronym(28, 5, 1, "Autofresh Position Change (event 28)", "", 0, 1));
                eventList.Add(new EventAcronym(28, 6, 0, "Periodic Status", "", 0, 1));
                // DataCorder alarm rows use third argument 0, while container alarm rows under
                // event 10 use 1 and controlled-atmosphere alarm rows under event 52 use 2.
                // Filtering on the third argument therefore separates these three alarm sources.
                eventList.Add(new EventAcronym(29, 5, 0, "DataCorder Alarm Activity", "dAL", 0, 0));
                eventList.Add(new EventAcronym(29, 6, 0, "DataCorder Alarm Activity", "dAL", 0, 0));
                eventList.Add(new EventAcronym(29, 7, 0, "Datacorder Alarm Activity", "dAL", 0, 0));
                // Power-loss and power-on rows come in pairs: 30 and 32 with the "wb" acronyms, 31
                // and 33 without. Only the 31 and 33 entries have a second value 0 row, so the
                // list for that value holds the plain forms only.
                eventList.Add(new EventAcronym(30, 5, 0, "Power Loss (w/Batt. Backup)", "OFFwb", 0, 0));
                eventList.Add(new EventAcronym(30, 6, 0, "Power Loss (w/Batt. Backup)", "OFFwb", 0, 0));
                eventList.Add(new EventAcronym(30, 7, 0, "Power Loss (w/ Battery Backup)", "OFFwb", 0, 0));
                eventList.Add(new EventAcronym(31, 0, 0, "Power Loss (w/o Battery Backup)", "OFF", 0, 0));
                eventList.Add(new EventAcronym(31, 5, 0, "Power Loss (w/o Batt. Backup)", "OFF", 0, 0));
                eventList.Add(new EventAcronym(31, 6, 0, "Power Loss (w/o Batt. Backup)", "OFF", 0, 0));
                eventList.Add(new EventAcronym(31, 7, 0, "Power Loss (w/o Battery Backup)", "OFF", 0, 0));
                eventList.Add(new EventAcronym(32, 5, 0, "Power On (w/ Batt. Backup)", "ONwb", 0, 0));
                eventList.Add(new EventAcronym(32, 6, 0, "Power On (w/ Batt. Backup)", "ONwb", 0, 0));
                eventList.Add(new EventAcronym(32, 7, 0, "Power ON (w/ Battery Backup)", "Onwb", 0, 0));
                eventList.Add(new EventAcronym(33, 0, 0, "Power ON (w/o Battery Backup)", "ON", 0, 0));
                eventList.Add(new EventAcronym(33, 5, 0, "Power On (w/o Batt. Backup)", "ON", 0, 0));
                eventList.Add(new EventAcronym(33, 6, 0, "Power On (w/o Batt. Backup)", "ON", 0, 0));
                eventList.Add(new EventAcronym(33, 7, 0, "Power ON (w/o Battery Backup)", "ON", 0, 0));
                // Events 34, 35 and 37 appear with 5, 6 and 7 and are carried into the 12 and 13
                // blocks. Event 36 on the next lines exists only with 7.
                eventList.Add(new EventAcronym(34, 5, 0, "Data Retrieval", "", 0, 0));
                eventList.Add(new EventAcronym(34, 6, 0, "Data Retrieval", "", 0, 0));
                eventList.Add(new EventAcronym(34, 7, 0, "Data Retrieval", "", 0, 0));
                eventList.Add(new EventAcronym(35, 5, 0, "RTC Modification", "", 0, 0));
                eventList.Add(new EventAcronym(35, 6, 0, "RTC Modification", "", 0, 0));
                eventList.Add(new EventAcronym(35, 7, 0, "RTC Modification", "", 0, 0));
                eventList.Add(new EventAcronym(36, 7, 0, "DataCorder Battery Low", "", 0, 0));
                eventList.Add(new EventAcronym(37, 5, 0, "RTC battery Replaced", "", 0, 0));
                eventList.Add(new EventAcronym(37, 6, 0, "RTC battery Replaced", "", 0, 0));
                eventList.Add(new EventAcronym(37, 7, 0, "RTC Battery Replaced", "", 0, 0));
                eventList.Add(new EventAcronym(38, 7, 0, "DataCorder Software Change", "", 0, 0));
                // Event 39 changes between its two rows. With 5 the third argument is 0 and the
                // description refers to a DataCorder-side failure. With 7 the third argument is 1
                // and the text refers to container control. Both share the acronym "NWF", and
                // event 40 follows the same split with "NWR".
                eventList.Add(new EventAcronym(39, 5, 0, "DC Communications Failure", "NWF", 0, 0));
                eventList.Add(new EventAcronym(39, 7, 1, "Container Control Communications Failure", "NWF", 0, 0));
                eventList.Add(new EventAcronym(40, 5, 0, "DC Regained Communications", "NWR", 0, 0));
                eventList.Add(new EventAcronym(40, 7, 1, "Container Control Communications Recovery", "NWR", 0, 0));
                // Event 41 is listed only with second value 5 and is absent from every other
                // block.
                eventList.Add(new EventAcronym(41, 5, 1, "Discrete Inputs Event", "", 0, 0));
                // Events 42 and 43 carry third argument 2 and are listed only with 5 and 7.
                // Neither has a row for 6, 12 or 13, so those lists contain no communications rows
                // for these events.
                eventList.Add(new EventAcronym(42, 5, 2, "CA Communications failure", "", 0, 0));
                eventList.Add(new EventAcronym(42, 7, 2, "CA Communications Failure", "", 0, 0));
                eventList.Add(new EventAcronym(43, 5, 2, "CA Communications Recovery", "", 0, 0));
                eventList.Add(new EventAcronym(43, 7, 2, "CA Communications Recovery", "", 0, 0));
                // Numbers 45 to 48 are not in the table, so a search for them always returns
                // nothing.
                eventList.Add(new EventAcronym(44, 5, 0, "Probe Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(44, 6, 0, "Probe Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(44, 7, 0, "Probe Calibration", "", 0, 0));
                // Event 49 carries third argument 2 with second values 5, 6, 12 and 13, but 0 with
                // 7 on the row below. The third argument is set per row, and a filter on it splits
                // event 49 across groups depending on the second value.
                eventList.Add(new EventAcronym(49, 5, 2, "Controlled Atmosphere 24 Volt", "", 0, 0));
                eventList.Add(new EventAcronym(49, 6, 2, "Controlled Atmosphere 24 Volt", "", 0, 0));
                eventList.Add(new EventAcronym(49, 7, 0, "Controlled Atmosphere 24 Volt", "", 0, 0));
                // Event 50 carries 1 in the sixth argument, as do the alarm rows of event 52
                // below. The other controlled-atmosphere rows from 51 to 69 carry 0.
                eventList.Add(new EventAcronym(50, 5, 2, "Controlled Atmosphere Setpoint Change", "CA_SP", 1, 0));
                eventList.Add(new EventAcronym(50, 7, 2, "Controlled Atmosphere Setpoint Change", "CA_SP", 1, 0));
                eventList.Add(new EventAcronym(51, 5, 2, "Controlled Atmosphere Alarm Reset", "", 0, 0));
                eventList.Add(new EventAcronym(51, 7, 2, "Controlled Atmosphere Alarm Reset", "", 0, 0));
                eventList.Add(new EventAcronym(52, 5, 2, "Controlled Atmosphere Alarm Activity", "CA_AL", 1, 0));
                eventList.Add(new EventAcronym(52, 7, 2, "Controlled Atmosphere Alarm Activity", "CA_AL", 1, 0));
                eventList.Add(new EventAcronym(53, 5, 2, "Controlled Atmosphere Pre-trip Initiation", "CA_PS", 0, 0));
                eventList.Add(new EventAcronym(53, 7, 2, "Controlled Atmosphere Pretrip Initiation", "CA_PS", 0, 0));
                eventList.Add(new EventAcronym(54, 5, 2, "Controlled Atmosphere Pre-trip Termination", "CA_PE", 0, 0));
                eventList.Add(new EventAcronym(54, 7, 2, "Controlled Atmosphere Pretrip Termination", "CA_PE", 0, 0));
                eventList.Add(new EventAcronym(55, 5, 2, "Controlled Atmosphere O2 Air Calibration Activity", "", 0, 0));
                eventList.Add(new EventAcronym(55, 7, 2, "Controlled Atmosphere O2 Air Calibration Activity", "", 0, 0));
                eventList.Add(new EventAcronym(56, 5, 2, "Controlled Atmosphere CO2 Zero Calibration Activitivity", "", 0, 0));
                eventList.Add(new EventAcronym(56, 7, 2, "Controlled Atmosphere CO2 Zero Calibration Activity", "", 0, 0));
                eventList.Add(new EventAcronym(57, 5, 2, "Controlled Atmosphere O2 Gas Calibration Activity", "", 0, 0));
                eventList.Add(new EventAcronym(57, 7, 2, "Controlled Atmosphere O2 Gas Calibration Activity", "", 0, 0));
                eventList.Add(new EventAcronym(58, 5, 2, "Controlled Atmosphere Lockout Initiation", "CA_LS", 0, 0));
                eventList.Add(new EventAcronym(58, 7, 2, "Controlled Atmosphere Lockout Initiation", "CA_LS", 0, 0));
                eventList.Add(new EventAcronym(59, 5, 2, "Controlled Atmosphere Lockout Termination", "CA_LE", 0, 0));
                eventList.Add(new EventAcronym(59, 7, 2, "Controlled Atmosphere Lockout Termination", "CA_LE", 0, 0));
                eventList.Add(new EventAcronym(60, 5, 2, "Controlled Atmosphere Configuration Change", "", 0, 0));
                eventList.Add(new EventAcronym(60, 7, 2, "Controlled Atmosphere Configuration Change", "", 0, 0));
                eventList.Add(new EventAcronym(61, 5, 2, "Controlled Atmosphere Nitrogen Test", "", 0, 0));
                eventList.Add(new EventAcronym(61, 7, 2, "Controlled Atmosphere Nitrogen Test", "", 0, 0));
                // Event 62 is the only number from 50 to 69 with a row for second value 6. It is
                // also the only number in that range, apart from 49 outside it, that is repeated
                // in the 12 and 13 blocks.
                eventList.Add(new EventAcronym(62, 5, 2, "Controlled Atmosphere Service Activity", "", 0, 0));
                eventList.Add(new EventAcronym(62, 6, 2, "Controlled Atmosphere Service Activity", "", 0, 0));
                eventList.Add(new EventAcronym(62, 7, 2, "Controlled Atmosphere Service Activity", "", 0, 0));
                eventList.Add(new EventAcronym(63, 5, 2, "Controlled Atmosphere S/W Upgrade", "CA_NEW_SW", 0, 0));
                eventList.Add(new EventAcronym(63, 7, 2, "Controlled Atmosphere S/W Upgrade", "CA_NEW_SW", 0, 0));
                eventList.Add(new EventAcronym(64, 5, 2, "Controlled Atmosphere Controller Replacement", "CA_NEW_SN", 0, 0));
                eventList.Add(new EventAcronym(64, 7, 2, "Controlled Atmosphere Controller Replacement", "CA_NEW_SN", 0, 0));
                eventList.Add(new EventAcronym(65, 5, 2, "CA Monitor Mode Start/Terminate", "", 0, 0));
                eventList.Add(new EventAcronym(65, 7, 2, "CA Monitor Mode Start/Terminate", "", 0, 0));
                eventList.Add(new EventAcronym(66, 5, 2, "Controlled Atmosphere Door Lock", "CA_DL", 0, 0));
                eventList.Add(new EventAcronym(66, 7, 2, "Controlled Atmosphere Door Lock", "CA_DL", 0, 0));
                eventList.Add(new EventAcronym(67, 5, 2, "Controlled Atmosphere Door Unlock", "CA_UL", 0, 0));
                eventList.Add(new EventAcronym(67, 7, 2, "Controlled Atmosphere Door Unlock", "CA_UL", 0, 0));
                eventList.Add(new EventAcronym(68, 5, 2, "Controlled Atmosphere Vent Initiate", "CA_VS", 0, 0));
                eventList.Add(new EventAcronym(68, 7, 2, "Controlled Atmosphere Vent Initiate", "CA_VS", 0, 0));
                eventList.Add(new EventAcronym(69, 5, 2, "Controlled Atmosphere Vent Termination", "CA_VE", 0, 0));
                eventList.Add(new EventAcronym(69, 7, 2, "Controlled Atmosphere Vent Terminate", "CA_VE", 0, 0));
                // Events 70 and 71 return to third argument 0. Event 71 carries 1 in the last
                // argument with every second value it appears under, including 12 and 13.
                eventList.Add(new EventAcronym(70, 5, 0, "Header Restored", "", 0, 0));
                eventList.Add(new EventAcronym(70, 6, 0, "Header Restored", "", 0, 0));
                eventList.Add(new EventAcronym(70, 7, 0, "Header Restored", "", 0, 0));
                eventList.Add(new EventAcronym(71, 5, 0, "DataCorder Information", "", 0, 1));
                eventList.Add(new EventAcronym(71, 6, 0, "DataCorder Information", "", 0, 1));
                eventList.Add(new EventAcronym(71, 7, 0, "DataCorder Information", "", 0, 1));
                // Event 72 has no row for 5 or 7, only for 6 and later for 12 and 13. Event 74 is
                // not listed at all.
                eventList.Add(new EventAcronym(72, 6, 1, "Phase Switching", "", 0, 0));
                eventList.Add(new EventAcronym(73, 5, 1, "Humidity Setpoint Change", "", 0, 0));
                eventList.Add(new EventAcronym(73, 6, 1, "Humidity Setpoint Change", "", 0, 0));
                // Events 75 to 79 come in pairs for 5 and 6 only. Events 77 and 78 carry 1 in the
                // sixth argument, and 78 shares the acronym "AL" with event 10.
                eventList.Add(new EventAcronym(75, 5, 1, "Autofresh Mode Change", "", 0, 0));
                eventList.Add(new EventAcronym(75, 6, 1, "Autofresh Mode Change", "", 0, 0));
                eventList.Add(new EventAcronym(76, 5, 1, "Fresh Air Vent Position", "", 0, 0));
                eventList.Add(new EventAcronym(76, 6, 1, "Fresh Air Vent Position", "", 0, 0));
                eventList.Add(new EventAcronym(77, 5, 1, "Autofresh Setpoint Change", "", 1, 0));
                eventList.Add(new EventAcronym(77, 6, 1, "Autofresh Setpoint Change", "", 1, 0));
                eventList.Add(new EventAcronym(78, 5, 1, "Container Alarm Activity (Event 78)", "AL", 1, 0));
                eventList.Add(new EventAcronym(78, 6, 1, "Container Alarm Activity (Event 78)", "AL", 1, 0));
                eventList.Add(new EventAcronym(79, 5, 1, "User Selectable Change", "", 0, 0));
                eventList.Add(new EventAcronym(79, 6, 1, "User Selectable Change", "", 0, 0));
                // Event 80 exists only with 5 and is not repeated in the 12 or 13 blocks.
                eventList.Add(new EventAcronym(80, 5, 1, "Air Compressor Pre-Trip", "", 0, 0));
                eventList.Add(new EventAcronym(81, 5, 1, "Automatic Cold Treatment", "", 0, 0));
                eventList.Add(new EventAcronym(81, 6, 1, "Automatic Cold Treatment", "", 0, 0));
                // Events 82 to 85 and 88 to 90 exist only with second value 5. The lists for every
                // other value therefore contain none of these remote entries.
                eventList.Add(new EventAcronym(82, 5, 1, "Remote Setpoint Change", "Rm_SP", 1, 0));
                eventList.Add(new EventAcronym(83, 5, 1, "Remote Defrost Initiation", "", 0, 0));
                eventList.Add(new EventAcronym(84, 5, 1, "Remote Defrost Termination", "", 0, 0));
                eventList.Add(new EventAcronym(85, 5, 1, "Remote User Selectable Change", "", 0, 0));
                eventList.Add(new EventAcronym(86, 5, 1, "Automatic Setpoint Change Initiated", "", 0, 0));
                eventList.Add(new EventAcronym(86, 6, 1, "Automatic Setpoint Change Initiated", "", 0, 0));
                eventList.Add(new EventAcronym(87, 5, 1, "Automatic Setpoint Change Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(87, 6, 1, "Automatic Setpoint Change Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(88, 5, 1, "Remote Evaporator Alarm Activity", "Rm_AL", 1, 0));
                eventList.Add(new EventAcronym(89, 5, 1, "Remote Evaporator Operation Enabled", "", 0, 0));
                eventList.Add(new EventAcronym(90, 5, 1, "Remote Evaporator Operation Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(91, 5, 1, "CCPC Operation Enabled", "", 0, 0));
                eventList.Add(new EventAcronym(91, 6, 1, "CCPC Operation Enabled", "", 0, 0));
                eventList.Add(new EventAcronym(92, 5, 1, "CCPC Operation Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(92, 6, 1, "CCPC Operation Disabled", "", 0, 0));
                // Numbers 93 to 95 and 97 are skipped, and after 99 the next entry is 110. Of the
                // numbers between, only 111 and 112 appear later, each in a single block, so most
                // numbers in that gap never match a lookup.
                eventList.Add(new EventAcronym(96, 5, 1, "Compressor & Unit Operating Hours", "", 0, 0));
                eventList.Add(new EventAcronym(96, 6, 1, "Compressor & Unit Operating Hours", "", 0, 0));
                eventList.Add(new EventAcronym(98, 5, 1, "Autofresh CO2 Zero Calibration Activity", "", 0, 0));
                eventList.Add(new EventAcronym(98, 6, 1, "Autofresh CO2 Zero Calibration Activity", "", 0, 0));
                eventList.Add(new EventAcronym(99, 5, 1, "High Speed Evaporator Fan Initiation", "", 0, 0));
                eventList.Add(new EventAcronym(99, 6, 1, "High Speed Evaporator Fan Initiation", "", 0, 0));
                eventList.Add(new EventAcronym(110, 5, 1, "High Speed Evaporator Fan Termination", "", 0, 0));
                eventList.Add(new EventAcronym(110, 6, 1, "High Speed Evaporator Fan Termination", "", 0, 0));
                eventList.Add(new EventAcronym(113, 5, 1, "Remote Reboot", "", 0, 0));
                eventList.Add(new EventAcronym(113, 6, 1, "Remote Reboot", "", 0, 0));
                eventList.Add(new EventAcronym(114, 5, 1, "Model Number/Database Change", "", 0, 0));
                eventList.Add(new EventAcronym(114, 6, 1, "Model Number/Database Change", "", 0, 0));
                eventList.Add(new EventAcronym(115, 5, 1, "Water Cooled Condensing", "", 0, 0));
                eventList.Add(new EventAcronym(115, 6, 1, "Water Cooled Condensing", "", 0, 0));
                eventList.Add(new EventAcronym(116, 5, 1, "Water Cooled Condensing Terminated", "", 0, 0));
                eventList.Add(new EventAcronym(116, 6, 1, "Water Cooled Condensing Terminated", "", 0, 0));
                // From event 118 onward, the rows for 5 and 6 again come in pairs. A few
                // descriptions differ slightly between the two rows of a pair, so exact text
                // comparisons between them can fail.
                eventList.Add(new EventAcronym(118, 5, 1, "XtendFresh", "", 0, 0));
                eventList.Add(new EventAcronym(118, 6, 1, "XtendFresh", "", 0, 0));
                eventList.Add(new EventAcronym(119, 5, 1, "XtendFRESH Status", "", 0, 0));
                eventList.Add(new EventAcronym(119, 6, 1, "XtendFRESH Status", "", 0, 0));
                eventList.Add(new EventAcronym(120, 5, 1, "FuelWise Enabled", "", 0, 0));
                eventList.Add(new EventAcronym(120, 6, 1, "FuelWise Enabled", "", 0, 0));
                eventList.Add(new EventAcronym(121, 5, 1, "FuelWise Disbaled", "", 0, 0));
                eventList.Add(new EventAcronym(121, 6, 1, "FuelWise Disabled", "", 0, 0));
                // Event 122 carries 1 in the last argument. It appears with 5, 6 and 13, but not
                // in the 12 block, so the list for second value 12 has no event 122 row.
                eventList.Add(new EventAcronym(122, 5, 1, "TripWise", "", 0, 1));
                eventList.Add(new EventAcronym(122, 6, 1, "TripWise", "", 0, 1));
                eventList.Add(new EventAcronym(123, 5, 1, "Frozen Economy Mode", "", 0, 0));
                eventList.Add(new EventAcronym(123, 6, 1, "Frozen Economy Mode", "", 0, 0));
                eventList.Add(new EventAcronym(124, 5, 1, "TripWise Deactivated", "", 0, 0));
                eventList.Add(new EventAcronym(124, 6, 1, "TripWise Deactivated", "", 0, 0));
                // Event 125 follows the same pattern as 122: present with 5, 6, 11 and 13, absent
                // from the 12 block.
                eventList.Add(new EventAcronym(125, 5, 1, "Controller Alarm List Cleared", "", 0, 0));
                eventList.Add(new EventAcronym(125, 6, 1, "Controller Alarm List Cleared", "", 0, 0));
                // Event numbers jump from 127 to 136 and then run to 138. Numbers 128 to 135 never
                // match.
                eventList.Add(new EventAcronym(127, 5, 1, "Supply Air Temperature Sensor Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(127, 6, 1, "Supply Air Temperature Sensor Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(136, 5, 1, "Return Air Temperature Sensor Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(136, 6, 1, "Return Air Temperature Sensor Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(137, 5, 1, "USDA/Cargo Temperature Probe Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(137, 6, 1, "USDA/Cargo Temperature Probe Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(138, 5, 1, "Calibration Comment", "", 0, 0));
                eventList.Add(new EventAcronym(138, 6, 1, "Calibration Comment", "", 0, 0));
                // Events 143 to 145 first appear only with second value 6 and carry 1 in the sixth
                // argument. They have no row for 5, unlike most entries in this stretch.
                eventList.Add(new EventAcronym(143, 6, 1, "XtendFRESH Mode change", "", 1, 0));
                eventList.Add(new EventAcronym(144, 6, 1, "XtendFRESH Scrubber Status", "", 1, 0));
                eventList.Add(new EventAcronym(145, 6, 1, "XtendFRESH/EverFRESH Fresh Air Solenoid Status", "", 1, 0));
                // Rows for second value 11 are interleaved with one more row for 6, so the table
                // is not grouped by second value. Event 123 carries 1 in the sixth argument here
                // but 0 with 5, 6, 12 and 13. The sixth argument can therefore differ for the same
                // event number.
                eventList.Add(new EventAcronym(123, 11, 1, "Frozen Economy Mode", "", 1, 0));
                eventList.Add(new EventAcronym(125, 11, 1, "Controller Alarm List Cleared", "", 1, 0));
                // Event 147 first appears with 11, then with 6 on the next line, and later with
                // 13. No row exists for 5 or 12.
                eventList.Add(new EventAcronym(147, 11, 1, "Temperature Set Point Lock", "", 1, 0));
                eventList.Add(new EventAcronym(147, 6, 1, "Temperature Set Point Lock", "", 1, 0));
                eventList.Add(new EventAcronym(143, 11, 1, "XtendFRESH Mode change", "", 1, 0));
                eventList.Add(new EventAcronym(144, 11, 1, "XtendFRESH Scrubber Status", "", 1, 0));
                eventList.Add(new EventAcronym(145, 11, 1, "XtendFRESH/EverFRESH Fresh Air Solenoid Status", "", 1, 0));
                // This block repeats, with second value 12, most event numbers already listed for
                // 5, 6 and 7. It leaves out 5, 12, 16, 36, 38 to 43, 50 to 61, 63 to 69, 122, 125
                // and those found only with 6, 7 or 11. The list for 12 is therefore its own set,
                // not a copy of another.
                eventList.Add(new EventAcronym(1, 12, 1, "Container Setpoint Change", "SP", 1, 0));
                eventList.Add(new EventAcronym(2, 12, 1, "Container Control Defrost Initiation", "DS", 0, 0));
                eventList.Add(new EventAcronym(3, 12, 1, "Container Control Defrost Termination", "DE", 0, 0));
                eventList.Add(new EventAcronym(4, 12, 1, "Container Control Pre-trip Initiation", "PS", 0, 0));
                eventList.Add(new EventAcronym(6, 12, 1, "Container Dehumidification Initiation", "DHS", 0, 0));
                eventList.Add(new EventAcronym(7, 12, 1, "Container Dehumidification Termination", "DHE", 0, 0));
                eventList.Add(new EventAcronym(8, 12, 1, "Container Humidification Initiation", "HS", 0, 0));
                eventList.Add(new EventAcronym(9, 12, 1, "Container Humidification Termination", "HE", 0, 0));
                eventList.Add(new EventAcronym(10, 12, 1, "Container Alarm Activity", "AL", 1, 0));
                eventList.Add(new EventAcronym(11, 12, 1, "Container Control S/W Upgrade", "NEW SW", 0, 0));
                eventList.Add(new EventAcronym(13, 12, 1, "Container Control Container ID Change", "NEW ID", 0, 0));
                eventList.Add(new EventAcronym(14, 12, 0, "Trip Start", "TS", 0, 0));
                eventList.Add(new EventAcronym(15, 12, 0, "USDA Trip Comment", "", 0, 0));
                eventList.Add(new EventAcronym(17, 12, 1, "Pre-trip Data Points Events", "", 0, 0));
                eventList.Add(new EventAcronym(18, 12, 1, "Economy Mode Initiation", "ECON_S", 0, 0));
                eventList.Add(new EventAcronym(19, 12, 1, "Economy Mode Termination", "ECON_E", 0, 0));
                eventList.Add(new EventAcronym(20, 12, 0, "ISO trip comment", "", 0, 0));
                eventList.Add(new EventAcronym(21, 12, 1, "Bulb Mode Initiation/Status Change", "BULB_S", 0, 0));
                eventList.Add(new EventAcronym(22, 12, 1, "Bulb Mode Termination", "BULB_E", 0, 0));
                eventList.Add(new EventAcronym(23, 12, 1, "Controller Configuration Change", "", 0, 0));
                eventList.Add(new EventAcronym(24, 12, 1, "Pre-trip Termination", "PE", 0, 0));
                eventList.Add(new EventAcronym(25, 12, 1, "Operating Mode Change", "", 0, 0));
                eventList.Add(new EventAcronym(26, 12, 1, "Power Management Initiation", "", 0, 0));
                eventList.Add(new EventAcronym(27, 12, 1, "Power Management Termination", "", 0, 0));
                // Event 28 here uses the "Periodic Status" text and third argument 0, matching its
                // row for 6 rather than the "Autofresh Position Change" row for 5.
                eventList.Add(new EventAcronym(28, 12, 0, "Periodic Status", "", 0, 1));
                eventList.Add(new EventAcronym(29, 12, 0, "DataCorder Alarm Activity", "dAL", 0, 0));
                eventList.Add(new EventAcronym(30, 12, 0, "Power Loss (w/Batt. Backup)", "OFFwb", 0, 0));
                eventList.Add(new EventAcronym(31, 12, 0, "Power Loss (w/o Batt. Backup)", "OFF", 0, 0));
                eventList.Add(new EventAcronym(32, 12, 0, "Power On (w/ Batt. Backup)", "ONwb", 0, 0));
                eventList.Add(new EventAcronym(33, 12, 0, "Power On (w/o Batt. Backup)", "ON", 0, 0));
                eventList.Add(new EventAcronym(34, 12, 0, "Data Retrieval", "", 0, 0));
                eventList.Add(new EventAcronym(35, 12, 0, "RTC Modification", "", 0, 0));
                eventList.Add(new EventAcronym(37, 12, 0, "RTC battery Replaced", "", 0, 0));
                eventList.Add(new EventAcronym(44, 12, 0, "Probe Calibration", "", 0, 0));
                // With second value 12, event 49 carries third argument 2, like its rows for 5 and
                // 6 and unlike its row for 7.
                eventList.Add(new EventAcronym(49, 12, 2, "Controlled Atmosphere 24 Volt", "", 0, 0));
                eventList.Add(new EventAcronym(62, 12, 2, "Controlled Atmosphere Service Activity", "", 0, 0));
                eventList.Add(new EventAcronym(70, 12, 0, "Header Restored", "", 0, 0));
                eventList.Add(new EventAcronym(71, 12, 0, "DataCorder Information", "", 0, 1));
                eventList.Add(new EventAcronym(72, 12, 1, "Phase Switching", "", 0, 0));
                eventList.Add(new EventAcronym(73, 12, 1, "Humidity Setpoint Change", "", 0, 0));
                eventList.Add(new EventAcronym(75, 12, 1, "Autofresh Mode Change", "", 0, 0));
                eventList.Add(new EventAcronym(76, 12, 1, "Fresh Air Vent Position", "", 0, 0));
                eventList.Add(new EventAcronym(77, 12, 1, "Autofresh Setpoint Change", "", 1, 0));
                eventList.Add(new EventAcronym(78, 12, 1, "Container Alarm Activity (Event 78)", "AL", 1, 0));
                eventList.Add(new EventAcronym(79, 12, 1, "User Selectable Change", "", 0, 0));
                eventList.Add(new EventAcronym(81, 12, 1, "Automatic Cold Treatment", "", 0, 0));
                eventList.Add(new EventAcronym(86, 12, 1, "Automatic Setpoint Change Initiated", "", 0, 0));
                eventList.Add(new EventAcronym(87, 12, 1, "Automatic Setpoint Change Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(91, 12, 1, "CCPC Operation Enabled", "", 0, 0));
                eventList.Add(new EventAcronym(92, 12, 1, "CCPC Operation Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(96, 12, 1, "Compressor & Unit Operating Hours", "", 0, 0));
                eventList.Add(new EventAcronym(98, 12, 1, "Autofresh CO2 Zero Calibration Activity", "", 0, 0));
                eventList.Add(new EventAcronym(99, 12, 1, "High Speed Evaporator Fan Initiation", "", 0, 0));
                eventList.Add(new EventAcronym(110, 12, 1, "High Speed Evaporator Fan Termination", "", 0, 0));
                // Event 111 appears only with second value 12. No other block lists it, including
                // the 13 block that follows.
                eventList.Add(new EventAcronym(111, 12, 1, "VFD Recovery Mode", "", 0, 0));
                eventList.Add(new EventAcronym(113, 12, 1, "Remote Reboot", "", 0, 0));
                eventList.Add(new EventAcronym(114, 12, 1, "Model Number/Database Change", "", 0, 0));
                eventList.Add(new EventAcronym(115, 12, 1, "Water Cooled Condensing", "", 0, 0));
                eventList.Add(new EventAcronym(116, 12, 1, "Water Cooled Condensing Terminated", "", 0, 0));
                eventList.Add(new EventAcronym(118, 12, 1, "XtendFresh", "", 0, 0));
                eventList.Add(new EventAcronym(119, 12, 1, "XtendFRESH Status", "", 0, 0));
                eventList.Add(new EventAcronym(120, 12, 1, "FuelWise Enabled", "", 0, 0));
                eventList.Add(new EventAcronym(121, 12, 1, "FuelWise Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(123, 12, 1, "Frozen Economy Mode", "", 0, 0));
                eventList.Add(new EventAcronym(124, 12, 1, "TripWise Deactivated", "", 0, 0));
                eventList.Add(new EventAcronym(127, 12, 1, "Supply Air Temperature Sensor Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(136, 12, 1, "Return Air Temperature Sensor Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(137, 12, 1, "USDA/Cargo Temperature Probe Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(138, 12, 1, "Calibration Comment", "", 0, 0));
                // This block repeats the 12 block for second value 13, without event 111. It adds
                // 112, 122, 125, 140, 141, 145 to 148, 151 and 152, making 13 the second value
                // with the most event numbers in the table.
                eventList.Add(new EventAcronym(1, 13, 1, "Container Setpoint Change", "SP", 1, 0));
                eventList.Add(new EventAcronym(2, 13, 1, "Container Control Defrost Initiation", "DS", 0, 0));
                eventList.Add(new EventAcronym(3, 13, 1, "Container Control Defrost Termination", "DE", 0, 0));
                eventList.Add(new EventAcronym(4, 13, 1, "Container Control Pre-trip Initiation", "PS", 0, 0));
                eventList.Add(new EventAcronym(6, 13, 1, "Container Dehumidification Initiation", "DHS", 0, 0));
                eventList.Add(new EventAcronym(7, 13, 1, "Container Dehumidification Termination", "DHE", 0, 0));
                eventList.Add(new EventAcronym(8, 13, 1, "Container Humidification Initiation", "HS", 0, 0));
                eventList.Add(new EventAcronym(9, 13, 1, "Container Humidification Termination", "HE", 0, 0));
                eventList.Add(new EventAcronym(10, 13, 1, "Container Alarm Activity", "AL", 1, 0));
                eventList.Add(new EventAcronym(11, 13, 1, "Container Control S/W Upgrade", "NEW SW", 0, 0));
                eventList.Add(new EventAcronym(13, 13, 1, "Container Control Container ID Change", "NEW ID", 0, 0));
                eventList.Add(new EventAcronym(14, 13, 0, "Trip Start", "TS", 0, 0));
                eventList.Add(new EventAcronym(15, 13, 0, "USDA Trip Comment", "", 0, 0));
                eventList.Add(new EventAcronym(17, 13, 1, "Pre-trip Data Points Events", "", 0, 0));
                eventList.Add(new EventAcronym(18, 13, 1, "Economy Mode Initiation", "ECON_S", 0, 0));
                eventList.Add(new EventAcronym(19, 13, 1, "Economy Mode Termination", "ECON_E", 0, 0));
                eventList.Add(new EventAcronym(20, 13, 0, "ISO trip comment", "", 0, 0));
                eventList.Add(new EventAcronym(21, 13, 1, "Bulb Mode Initiation/Status Change", "BULB_S", 0, 0));
                eventList.Add(new EventAcronym(22, 13, 1, "Bulb Mode Termination", "BULB_E", 0, 0));
                eventList.Add(new EventAcronym(23, 13, 1, "Controller Configuration Change", "", 0, 0));
                eventList.Add(new EventAcronym(24, 13, 1, "Pre-trip Termination", "PE", 0, 0));
                eventList.Add(new EventAcronym(25, 13, 1, "Operating Mode Change", "", 0, 0));
                eventList.Add(new EventAcronym(26, 13, 1, "Power Management Initiation", "", 0, 0));
                eventList.Add(new EventAcronym(27, 13, 1, "Power Management Termination", "", 0, 0));
                eventList.Add(new EventAcronym(28, 13, 0, "Periodic Status", "", 0, 1));
                eventList.Add(new EventAcronym(29, 13, 0, "DataCorder Alarm Activity", "dAL", 0, 0));
                eventList.Add(new EventAcronym(30, 13, 0, "Power Loss (w/Batt. Backup)", "OFFwb", 0, 0));
                eventList.Add(new EventAcronym(31, 13, 0, "Power Loss (w/o Batt. Backup)", "OFF", 0, 0));
                eventList.Add(new EventAcronym(32, 13, 0, "Power On (w/ Batt. Backup)", "ONwb", 0, 0));
                eventList.Add(new EventAcronym(33, 13, 0, "Power On (w/o Batt. Backup)", "ON", 0, 0));
                eventList.Add(new EventAcronym(34, 13, 0, "Data Retrieval", "", 0, 0));
                eventList.Add(new EventAcronym(35, 13, 0, "RTC Modification", "", 0, 0));
                eventList.Add(new EventAcronym(37, 13, 0, "RTC battery Replaced", "", 0, 0));
                eventList.Add(new EventAcronym(44, 13, 0, "Probe Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(49, 13, 2, "Controlled Atmosphere 24 Volt", "", 0, 0));
                eventList.Add(new EventAcronym(62, 13, 2, "Controlled Atmosphere Service Activity", "", 0, 0));
                eventList.Add(new EventAcronym(70, 13, 0, "Header Restored", "", 0, 0));
                eventList.Add(new EventAcronym(71, 13, 0, "DataCorder Information", "", 0, 1));
                eventList.Add(new EventAcronym(72, 13, 1, "Phase Switching", "", 0, 0));
                eventList.Add(new EventAcronym(73, 13, 1, "Humidity Setpoint Change", "", 0, 0));
                eventList.Add(new EventAcronym(75, 13, 1, "Autofresh Mode Change", "", 0, 0));
                eventList.Add(new EventAcronym(76, 13, 1, "Fresh Air Vent Position", "", 0, 0));
                eventList.Add(new EventAcronym(77, 13, 1, "Autofresh Setpoint Change", "", 1, 0));
                eventList.Add(new EventAcronym(78, 13, 1, "Container Alarm Activity (Event 78)", "AL", 1, 0));
                eventList.Add(new EventAcronym(79, 13, 1, "User Selectable Change", "", 0, 0));
                eventList.Add(new EventAcronym(81, 13, 1, "Automatic Cold Treatment", "", 0, 0));
                eventList.Add(new EventAcronym(86, 13, 1, "Automatic Setpoint Change Initiated", "", 0, 0));
                eventList.Add(new EventAcronym(87, 13, 1, "Automatic Setpoint Change Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(91, 13, 1, "CCPC Operation Enabled", "", 0, 0));
                eventList.Add(new EventAcronym(92, 13, 1, "CCPC Operation Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(96, 13, 1, "Compressor & Unit Operating Hours", "", 0, 0));
                eventList.Add(new EventAcronym(98, 13, 1, "Autofresh CO2 Zero Calibration Activity", "", 0, 0));
                eventList.Add(new EventAcronym(99, 13, 1, "High Speed Evaporator Fan Initiation", "", 0, 0));
                eventList.Add(new EventAcronym(110, 13, 1, "High Speed Evaporator Fan Termination", "", 0, 0));
                // Event 112 exists only with second value 13 and carries 1 in the sixth argument,
                // like the alarm rows of events 10 and 78 in the same block. The table only lists
                // it; nothing here combines or hides rows.
                eventList.Add(new EventAcronym(112, 13, 1, "Complete Alarm Report: Supersedes Events 10 & 78", "", 1, 0));
                eventList.Add(new EventAcronym(113, 13, 1, "Remote Reboot", "", 0, 0));
                eventList.Add(new EventAcronym(114, 13, 1, "Model Number/Database Change", "", 0, 0));
                eventList.Add(new EventAcronym(115, 13, 1, "Water Cooled Condensing", "", 0, 0));
                eventList.Add(new EventAcronym(116, 13, 1, "Water Cooled Condensing Terminated", "", 0, 0));
                eventList.Add(new EventAcronym(118, 13, 1, "XtendFresh", "", 0, 0));
                eventList.Add(new EventAcronym(119, 13, 1, "XtendFRESH Status", "", 0, 0));
                eventList.Add(new EventAcronym(120, 13, 1, "FuelWise Enabled", "", 0, 0));
                eventList.Add(new EventAcronym(121, 13, 1, "FuelWise Disabled", "", 0, 0));
                eventList.Add(new EventAcronym(122, 13, 1, "TripWise", "", 0, 1));
                eventList.Add(new EventAcronym(123, 13, 1, "Frozen Economy Mode", "", 0, 0));
                eventList.Add(new EventAcronym(124, 13, 1, "TripWise Deactivated", "", 0, 0));
                eventList.Add(new EventAcronym(125, 13, 1, "Controller Alarm List Cleared", "", 0, 0));
                eventList.Add(new EventAcronym(127, 13, 1, "Supply Air Temperature Sensor Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(136, 13, 1, "Return Air Temperature Sensor Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(137, 13, 1, "USDA/Cargo Temperature Probe Calibration", "", 0, 0));
                eventList.Add(new EventAcronym(138, 13, 1, "Calibration Comment", "", 0, 0));
                // These final rows are not in ascending event-number order: 147 is followed by
                // 141, and 148 by 145. Because FindAll keeps insertion order, callers that need
                // numeric order must sort the returned list themselves.
                eventList.Add(new EventAcronym(140, 13, 1, "Power State", "", 0, 0));
                // Event 146 uses the same description and "NEW SW" acronym as event 11. A lookup
                // by acronym with second value 13 therefore matches both numbers.
                eventList.Add(new EventAcronym(146, 13, 1, "Container Control S/W Upgrade", "NEW SW", 0, 0));
                eventList.Add(new EventAcronym(147, 13, 1, "Temperature Set Point Lock", "", 1, 0));
                eventList.Add(new EventAcronym(141, 13, 1, "EverFRESH Setpoint Change", "", 1, 0));
                eventList.Add(new EventAcronym(148, 13, 1, "EverFRESH N2 Control Mode Status Change", "", 1, 0));
                eventList.Add(new EventAcronym(145, 13, 1, "XtendFRESH/EverFRESH Fresh Air Solenoid Status", "", 1, 0));
                eventList.Add(new EventAcronym(151, 13, 1, "EverFRESH", "", 1, 0));
                eventList.Add(new EventAcronym(152, 13, 1, "CO2 injection", "", 1, 0));

                #endregion
            }

            // Any sysType whose integer value is -1, which includes the parameter default, returns
            // eventList itself rather than a copy. Any change a caller makes to that list is seen
            // by every later call. Any other value goes through FindAll, which builds a new list
            // of matching rows in table order. That list is empty when no row matches, never null.
            if ((int)sysType == -1)
                return eventList;
            else
                return eventList.FindAll(item => (item.SysType == sysType));
        }

    }
}
