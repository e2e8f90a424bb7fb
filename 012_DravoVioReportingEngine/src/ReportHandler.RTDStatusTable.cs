/*
 * Builds the static RTD test catalog in RTDSTATUSLIST, with one set of rows for each unit variant:
 * NGenV, ChillerH and ChillerM. The last rows of each set depend on DCXUtils.DCXSysType at the
 * moment the catalog is built. Each row ties a TestId to a display name, a PTIId label and a
 * ReportOrder value. Nothing here sorts the rows, so they stay in the order they are added.
 * Alongside the catalog sit three private property-bag types, a helper that appends one "invalid"
 * line to both the text and the grid trip-wise collections, and two fixed fifty-entry numeric
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using DravoVio.DataPlugin;
using DravoVio.DomainObjects;
using DravoVio.OfflineServicesBase;
using DravoVio.OnlineServices;
using DravoVio.EventParser;
using DravoVio.Common;
using DravoVio.Common.ReportClass;
using DravoVio.Common.Resources;
using DravoVio.Utilities;
using System.Resources;

namespace DravoVio.ReportingEngine
{
    public partial class ReportHandler
    {
        #region RTD Initialization

        /// <summary>
        /// Replaces RTDSTATUSLIST instead of appending to it, so calling it again rebuilds the
        /// catalog without duplicating rows. The result reflects only the DCXSysType current at
        /// that call, and a later system-type change is not picked up until it runs again. Within
        /// one variant the TestIds are unique and the ReportOrder values form the run 1..N with no
        /// gaps. For NGenV and ChillerM, N is 26 on Reefer or Propack and 23 otherwise. For
        /// ChillerH it is 25 or 22, because ChillerH has no TestId 5.
        /// </summary>
        private static void InitRTDStatusDetails()
        {
            // The method is static, so RTDSTATUSLIST must be a static member and the rebuilt list
            // is shared by every ReportHandler instance. A caller that kept a reference to the
            // previous list keeps the old rows; only fresh reads of RTDSTATUSLIST see the new
            // ones.
            RTDSTATUSLIST = new List<RTDStatusDetails>();

            #region RTD Test Using UnitVariant

            #region RTD Test Using NGenV 

            #region RM Unit Details

            // NGenV rows start here. Insertion order is not report order: this first row has
            // ReportOrder 1, but the next row added has ReportOrder 6. List position alone
            // therefore does not give the ReportOrder sequence.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 1,
                TestName = "Remote Monitoring Unit",
                ReportOrder = 1,
                PTIId = "P0"
            });

            #endregion

            #region High Speed Evap Fans

            // ReportOrder 6 places the high-speed evaporator row after the low-speed one at 5, the
            // reverse of the order in which the two are added.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 2,
                TestName = "High Speed Evap Fans",
                ReportOrder = 6,
                PTIId = "P4"
            });

            #endregion 

            #region Low speed Evap Fans

            // The low-speed evaporator row gets its own label, "P3", while the two condenser-fan
            // rows below share a single label.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 3,
                TestName = "Low Speed Evap Fans",
                ReportOrder = 5,
                PTIId = "P3"
            });

            #endregion

            #region High Speed Condenser Fans

            // Both condenser-fan speed rows carry PTIId "P2", so PTIId does not identify a row.
            // Within a variant, only TestId does.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 4,
                TestName = "High Speed Cond Fan",
                ReportOrder = 4,
                PTIId = "P2"
            });

            #endregion

            #region Low Speed Condenser Fans

            // Low speed takes ReportOrder 3, one ahead of high speed at 4. The evaporator pair
            // uses the same low-before-high order.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 5,
                TestName = "Low Speed Cond Fan",
                ReportOrder = 3,
                PTIId = "P2"
            });

            #endregion

            #region Compressor Unit Details

            // Compressor Current is added sixth but has ReportOrder 17, after the four discharge
            // and suction sensor rows at 13 to 16. Inserting a new row anywhere means renumbering
            // the rows after it to keep the 1..N run intact.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 6,
                TestName = "Compressor Current",
                ReportOrder = 17,
                PTIId = "P6"
            });

            #endregion
            
            #region Heater Test

            // Heaters are added seventh yet hold ReportOrder 2, directly after the Remote
            // Monitoring Unit row.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 7,
                TestName = "Heaters",
                ReportOrder = 2,
                PTIId = "P1"
            });
            #endregion

            #region Supply Thermistor Temp Test

            // The Supply and Return probe rows keep ReportOrders 8 and 9 in TestId order. The
            // combined Sup/Rtn/Defrost row added after them takes 7, ahead of both.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 8,
                TestName = "Supply Temp Probes",
                ReportOrder = 8,
                PTIId = "P5"
            });
            #endregion

            #region Return Thermistor Temp Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 9,
                TestName = "Return Temp Probes",
                ReportOrder = 9,
                PTIId = "P5"
            });
            #endregion

            #region Sup/Rtn/Defrost Temp Test

            // Added after Supply and Return but sorted before them. It shares PTIId "P5" with its
            // neighbours.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 10,
                TestName = "Sup/Rtn/Defrost Temp",
                ReportOrder = 7,
                PTIId = "P5"
            });

            #endregion

            #region Temperature Sensors Test

            // ReportOrders 10 through 16 follow TestIds 11 through 17 one for one, so in this
            // stretch insertion order and ReportOrder agree.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 11,
                TestName = "Evap Temp Sensors",
                ReportOrder = 10,
                PTIId = "P5"
            });
            #endregion

            #region Pressure Sensors Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 12,
                TestName = "Evap/Suct Press Sensors",
                ReportOrder = 11,
                PTIId = "P5"
            });
            #endregion

            #region Humidity Sensors Test

            // Six rows, TestIds 8 to 13, share PTIId "P5"; the compressor-side sensor rows that
            // follow switch to "P6".
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 13,
                TestName = "Humidity Sensor",
                ReportOrder = 12,
                PTIId = "P5"
            });
            #endregion

            #region Discharge Thermistor Test

            // "P6" is also the label of Compressor Current and of the valve rows added after the
            // system-type branch.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 14,
                TestName = "Discharge Thermistor",
                ReportOrder = 13,
                PTIId = "P6"
            });
            #endregion

            #region Suction Thermistor Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 15,
                TestName = "Suction Thermistor",
                ReportOrder = 14,
                PTIId = "P6"
            });
            #endregion

            #region Discharge Pressure Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 16,
                TestName = "Discharge Press Sensor",
                ReportOrder = 15,
                PTIId = "P6"
            });
            #endregion

            #region Suction Pressure Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 17,
                TestName = "Suction Press Sensor",
                ReportOrder = 16,
                PTIId = "P6"
            });
            #endregion

            #region Recip compressor Test

            // The system type decides both which rows exist and their ReportOrders. On Reefer or
            // Propack, the two recip rows take 22 and 23, the in-range check splits into
            // Perishable (TestId 19, "P8") and Frozen (TestId 26, "P10") at 24 and 25, and Alarm
            // Activity moves to 26. Any other system type gets only Alarm Activity at 23 and one
            // combined in-range row at 22, labelled "P8/P10". TestId 19 therefore has a different
            // TestName and PTIId depending on the branch.
            if (DCXUtils.DCXSysType == SystemType.Reefer || DCXUtils.DCXSysType == SystemType.Propack)
            {
                //Show Reciprocating Test--LIN-1052
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.NGenV,
                    TestId = 24,
                    TestName = "Recip Compressor Test",
                    ReportOrder = 22,
                    PTIId = "P6"
                });

                // TestIds 24 and 25 exist only on Reefer or Propack systems. Their ReportOrders,
                // 22 and 23, are the same two values the other branch gives to its in-range and
                // Alarm Activity rows.
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.NGenV,
                    TestId = 25,
                    TestName = "Recip SMV Test",
                    ReportOrder = 23,
                    PTIId = "P6"
                });

                // TestId 19 is reused here under the Perishable name. Code matching on TestId 19
                // sees this row on Reefer or Propack and the combined row otherwise.
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.NGenV,
                    TestId = 19,
                    TestName = "Temp In-Range(Perishable)",
                    ReportOrder = 24,
                    PTIId = "P8"
                });

                // TestId 26 exists only in this branch; on other system types no NGenV row has it.
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.NGenV,
                    TestId = 26,
                    TestName = "Temp In-Range(Frozen)",
                    ReportOrder = 25,
                    PTIId = "P10"
                });

                // Alarm Activity is added last in this branch and also has the highest
                // ReportOrder, 26.
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.NGenV,
                    TestId = 18,
                    TestName = "Alarm Activity Test",
                    ReportOrder = 26,
                    PTIId = "TW"
                });
            }
            else
            {
                // Added before the in-range row but given the higher ReportOrder, 23 against 22.
                // Alarm Activity therefore holds the last NGenV ReportOrder on every system type.
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.NGenV,
                    TestId = 18,
                    TestName = "Alarm Activity Test",
                    ReportOrder = 23,
                    PTIId = "TW"
                });

                // One row covers both in-range checks here, so its PTIId joins the two labels that
                // the other branch uses separately.
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.NGenV,
                    TestId = 19,
                    TestName = "Temperature In-Range",
                    ReportOrder = 22,
                    PTIId = "P8/P10"
                });
            }
            #endregion

            #region Unit Not Off

            // These four rows are added after the branch yet take ReportOrders 18 to 21. That is
            // why both branches start numbering at 22; these values stay the same whichever branch
            // ran.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 20,
                TestName = "Compressor Leak",
                ReportOrder = 18,
                PTIId = "P6"
            });
            #endregion

            #region Economizer Details

            // The economizer, unloader and expansion-valve rows reuse "P6" and keep TestId order
            // in their ReportOrders: 19, 20 and 21.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 21,
                TestName = "Economizer Valve",
                ReportOrder = 19,
                PTIId = "P6"
            });
            #endregion

            #region Unloader/Loadre Valve

            // NGenV names TestId 22 "Unloader/Loader Valves". The ChillerH and ChillerM rows with
            // the same TestId use "Unloader Valve".
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 22,
                TestName = "Unloader/Loader Valves",
                ReportOrder = 20,
                PTIId = "P6"
            });
            #endregion
            
            #region Suction module EXV

            // Last NGenV row. The variant now holds TestIds 1 to 17 and 20 to 23, plus the branch
            // rows.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.NGenV,
                TestId = 23,
                TestName = "Evap Expansion Valve",
                ReportOrder = 21,
                PTIId = "P6"
            });

            #endregion
            
            #endregion

            #region RTD Test Using ChillerH

            #region RM Unit Details

            // ChillerH rows follow the NGenV layout minus one condenser-fan row. As a result,
            // every ReportOrder above 3 is one lower than in the matching NGenV row; for example,
            // Compressor Current is 16 here against 17.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 1,
                TestName = "Remote Monitoring Unit",
                ReportOrder = 1,
                PTIId = "P0"
            });

            #endregion

            #region High Speed Evap Fans

            // High Speed Evap Fans is 5 for ChillerH against 6 for NGenV, the first visible effect
            // of the single condenser row.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 2,
                TestName = "High Speed Evap Fans",
                ReportOrder = 5,
                PTIId = "P4"
            });

            #endregion 

            #region Low speed Evap Fans

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 3,
                TestName = "Low Speed Evap Fans",
                ReportOrder = 4,
                PTIId = "P3"
            });

            #endregion

            #region Condenser Fans

            // ChillerH has one Condenser Fan row, with TestId 4. TestId 5 is never added for this
            // variant, so a lookup of TestId 5 with VariantType ChillerH finds no row.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 4,
                TestName = "Condenser Fan",
                ReportOrder = 3,
                PTIId = "P2"
            });

            #endregion

            #region Compressor Unit Details

            // ReportOrder 16 here, because the absent low-speed condenser row frees one slot.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 6,
                TestName = "Compressor Current",
                ReportOrder = 16,
                PTIId = "P6"
            });

            #endregion
            
            #region Heater Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 7,
                TestName = "Heaters",
                ReportOrder = 2,
                PTIId = "P1"
            });
            #endregion
  
            #region Supply Thermistor Temp Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 8,
                TestName = "Supply Temp Probes",
                ReportOrder = 7,
                PTIId = "P5"
            });
            #endregion

            #region Return Thermistor Temp Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 9,
                TestName = "Return Temp Probes",
                ReportOrder = 8,
                PTIId = "P5"
            });
            #endregion

            #region Sup/Rtn/Defrost Temp Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 10,
                TestName = "Sup/Rtn/Defrost Temp",
                ReportOrder = 6,
                PTIId = "P5"
            });

            #endregion

            #region Temperature Sensors Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 11,
                TestName = "Evap Temp Sensors",
                ReportOrder = 9,
                PTIId = "P5"
            });
            #endregion

            #region Pressure Sensors Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 12,
                TestName = "Evap/Suct Press Sensors",
                ReportOrder = 10,
                PTIId = "P5"
            });
            #endregion

            #region Humidity Sensors Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 13,
                TestName = "Humidity Sensor",
                ReportOrder = 11,
                PTIId = "P5"
            });
            #endregion

            #region Discharge Thermistor Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 14,
                TestName = "Discharge Thermistor",
                ReportOrder = 12,
                PTIId = "P6"
            });
            #endregion

            #region Suction Thermistor Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 15,
                TestName = "Suction Thermistor",
                ReportOrder = 13,
                PTIId = "P6"
            });
            #endregion

            #region Discharge Pressure Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 16,
                TestName = "Discharge Press Sensor",
                ReportOrder = 14,
                PTIId = "P6"
            });
            #endregion

            #region Suction Pressure Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 17,
                TestName = "Suction Press Sensor",
                ReportOrder = 15,
                PTIId = "P6"
            });
            #endregion

            #region Recip compressor Test

            // Same system-type split as for NGenV, shifted down by one. Reefer or Propack gives
            // the recip rows 21 and 22, Perishable and Frozen 23 and 24, and Alarm Activity 25.
            // Otherwise the combined in-range row is 21 and Alarm Activity is 22.
            if (DCXUtils.DCXSysType == SystemType.Reefer || DCXUtils.DCXSysType == SystemType.Propack)
            {
                //Show Reciprocating Test--LIN-1052
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerH,
                    TestId = 24,
                    TestName = "Recip Compressor Test",
                    ReportOrder = 21,
                    PTIId = "P6"
                });

                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerH,
                    TestId = 25,
                    TestName = "Recip SMV Test",
                    ReportOrder = 22,
                    PTIId = "P6"
                });

                // TestId 19 carries the Perishable name and "P8" only in this branch.
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerH,
                    TestId = 19,
                    TestName = "Temp In-Range(Perishable)",
                    ReportOrder = 23,
                    PTIId = "P8"
                });

                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerH,
                    TestId = 26,
                    TestName = "Temp In-Range(Frozen)",
                    ReportOrder = 24,
                    PTIId = "P10"
                });

                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerH,
                    TestId = 18,
                    TestName = "Alarm Activity Test",
                    ReportOrder = 25,
                    PTIId = "TW"
                });
            }
            else
            {
                // Alarm Activity is 22, one above the combined in-range row at 21, so it holds the
                // last ChillerH ReportOrder on non-Reefer systems too.
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerH,
                    TestId = 18,
                    TestName = "Alarm Activity Test",
                    ReportOrder = 22,
                    PTIId = "TW"
                });

                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerH,
                    TestId = 19,
                    TestName = "Temperature In-Range",
                    ReportOrder = 21,
                    PTIId = "P8/P10"
                });
            }
            #endregion

            #region Unit Not Off

            // Rows 17 to 20 come after the branch in code but before it in ReportOrder, leaving 21
            // onward for the branch rows.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 20,
                TestName = "Compressor Leak",
                ReportOrder = 17,
                PTIId = "P6"
            });
            #endregion

            #region Economizer Details

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 21,
                TestName = "Economizer Valve",
                ReportOrder = 18,
                PTIId = "P6"
            });
            #endregion

            #region Unloader Valve

            // Named "Unloader Valve" as in ChillerM, unlike the NGenV row with the same TestId.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 22,
                TestName = "Unloader Valve",
                ReportOrder = 19,
                PTIId = "P6"
            });
            #endregion
            
            #region Suction module EXV

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerH,
                TestId = 23,
                TestName = "Evap Expansion Valve",
                ReportOrder = 20,
                PTIId = "P6"
            });

            #endregion
            
            #endregion

            #region RTD Test Using ChillerM

            #region RM Unit Details

            // ChillerM rows repeat the NGenV TestIds, PTIIds and ReportOrders one for one,
            // including both condenser-fan speeds; only the TestId 22 name differs. Each row is
            // written out separately, so editing one of these two variants leaves the other
            // unchanged.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 1,
                TestName = "Remote Monitoring Unit",
                ReportOrder = 1,
                PTIId = "P0"
            });

            #endregion

            #region High Speed Evap Fans

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 2,
                TestName = "High Speed Evap Fans",
                ReportOrder = 6,
                PTIId = "P4"
            });

            #endregion 

            #region Low speed Evap Fans

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 3,
                TestName = "Low Speed Evap Fans",
                ReportOrder = 5,
                PTIId = "P3"
            });

            #endregion

            #region High Speed Condenser Fans

            // Unlike ChillerH, ChillerM keeps separate high- and low-speed condenser rows, TestIds
            // 4 and 5, both labelled "P2".
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 4,
                TestName = "High Speed Cond Fan",
                ReportOrder = 4,
                PTIId = "P2"
            });

            #endregion

            #region Low Speed Condenser Fans

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 5,
                TestName = "Low Speed Cond Fan",
                ReportOrder = 3,
                PTIId = "P2"
            });

            #endregion

            #region Compressor Unit Details

            // Back to 17, the same as NGenV, because ChillerM keeps TestId 5.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 6,
                TestName = "Compressor Current",
                ReportOrder = 17,
                PTIId = "P6"
            });

            #endregion
            
            #region Heater Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 7,
                TestName = "Heaters",
                ReportOrder = 2,
                PTIId = "P1"
            });
            #endregion

            #region Supply Thermistor Temp Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 8,
                TestName = "Supply Temp Probes",
                ReportOrder = 8,
                PTIId = "P5"
            });
            #endregion

            #region Return Thermistor Temp Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 9,
                TestName = "Return Temp Probes",
                ReportOrder = 9,
                PTIId = "P5"
            });
            #endregion

            #region Sup/Rtn/Defrost Temp Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 10,
                TestName = "Sup/Rtn/Defrost Temp",
                ReportOrder = 7,
                PTIId = "P5"
            });

            #endregion

            #region Temperature Sensors Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 11,
                TestName = "Evap Temp Sensors",
                ReportOrder = 10,
                PTIId = "P5"
            });
            #endregion

            #region Pressure Sensors Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 12,
                TestName = "Evap/Suct Press Sensors",
                ReportOrder = 11,
                PTIId = "P5"
            });
            #endregion

            #region Humidity Sensors Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 13,
                TestName = "Humidity Sensor",
                ReportOrder = 12,
                PTIId = "P5"
            });
            #endregion

            #region Discharge Thermistor Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 14,
                TestName = "Discharge Thermistor",
                ReportOrder = 13,
                PTIId = "P6"
            });
            #endregion

            #region Suction Thermistor Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 15,
                TestName = "Suction Thermistor",
                ReportOrder = 14,
                PTIId = "P6"
            });
            #endregion

            #region Discharge Pressure Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 16,
                TestName = "Discharge Press Sensor",
                ReportOrder = 15,
                PTIId = "P6"
            });
            #endregion

            #region Suction Pressure Test

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 17,
                TestName = "Suction Press Sensor",
                ReportOrder = 16,
                PTIId = "P6"
            });
            #endregion

            #region Recip compressor Test

            // Same split and numbers as the NGenV branch: 22 to 26 on Reefer or Propack, 22 and 23
            // otherwise.
            if (DCXUtils.DCXSysType == SystemType.Reefer || DCXUtils.DCXSysType == SystemType.Propack)
            {
                //Show Reciprocating Test--LIN-1052
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerM,
                    TestId = 24,
                    TestName = "Recip Compressor Test",
                    ReportOrder = 22,
                    PTIId = "P6"
                });

                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerM,
                    TestId = 25,
                    TestName = "Recip SMV Test",
                    ReportOrder = 23,
                    PTIId = "P6"
                });

                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerM,
                    TestId = 19,
                    TestName = "Temp In-Range(Perishable)",
                    ReportOrder = 24,
                    PTIId = "P8"
                });

                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerM,
                    TestId = 26,
                    TestName = "Temp In-Range(Frozen)",
                    ReportOrder = 25,
                    PTIId = "P10"
                });

                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerM,
                    TestId = 18,
                    TestName = "Alarm Activity Test",
                    ReportOrder = 26,
                    PTIId = "TW"
                });
            }
            else
            {
                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerM,
                    TestId = 18,
                    TestName = "Alarm Activity Test",
                    ReportOrder = 23,
                    PTIId = "TW"
                });

                RTDSTATUSLIST.Add(new RTDStatusDetails()
                {
                    VariantType = UnitVariant.ChillerM,
                    TestId = 19,
                    TestName = "Temperature In-Range",
                    ReportOrder = 22,
                    PTIId = "P8/P10"
                });
            }
            #endregion

            #region Unit Not Off

            // ReportOrders 18 to 21, again placed in code after the branch that numbers from 22.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 20,
                TestName = "Compressor Leak",
                ReportOrder = 18,
                PTIId = "P6"
            });
            #endregion

            #region Economizer Details

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 21,
                TestName = "Economizer Valve",
                ReportOrder = 19,
                PTIId = "P6"
            });
            #endregion

            #region Unloader Valve

            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 22,
                TestName = "Unloader Valve",
                ReportOrder = 20,
                PTIId = "P6"
            });
            #endregion
            
            #region Suction module EXV

            // Final catalog row. On a Reefer or Propack system the whole list now holds 26 + 25 +
            // 26 = 77 rows; otherwise it holds 23 + 22 + 23 = 68.
            RTDSTATUSLIST.Add(new RTDStatusDetails()
            {
                VariantType = UnitVariant.ChillerM,
                TestId = 23,
                TestName = "Evap Expansion Valve",
                ReportOrder = 21,
                PTIId = "P6"
            });

            #endregion
            #endregion
            
            #endregion
        }
        #endregion

        /// <summary>
        /// Plain settable holder with no logic. An instance whose values are never set has AlarmId
        /// and AlamCount at 0 and both dates at DateTime.MinValue.
        /// </summary>
        private class AlarmSummary
        {
            public int AlarmId { get; set; }
            public string Alamtext { get; set; }
            public int AlamCount { get; set; }
            /// <summary>
            /// FirstDate and LastDate are independent settable values; the class does not check
            /// that FirstDate is not after LastDate.
            /// </summary>
            public DateTime FirstDate { get; set; }
            public DateTime LastDate { get; set; }
            /// <summary>
            /// Uses the same SystemType enum that InitRTDStatusDetails compares against Reefer and
            /// Propack.
            /// </summary>
            public SystemType AlmSysType { get; set; }
            public AttrSRC Component { get; set; }
        }
        /// <summary>
        /// Mutable state holder with no logic. Every member is an auto-property, so the bools start
        /// false, the numbers start at 0 and every DateTime starts at DateTime.MinValue until
        /// assigned.
        /// </summary>
        private class ColdTreatment
        {
            public double TempValue { get; set; }
            /// <summary>
            /// SpanMinutes and MaxSpanMinutes are float while TempValue is double. Arithmetic that
            /// mixes them is done in double, and storing a double result back into a float property
            /// needs an explicit cast.
            /// </summary>
            public float SpanMinutes { get; set; }
            public float MaxSpanMinutes { get; set; }
            public bool IsInColdTreatment { get; set; }
            public bool IsFirstTime { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime LastDate { get; set; }
            public DateTime MaxStartDate { get; set; }
            public DateTime MaxEndDate { get; set; }
        }
        /// <summary>
        /// Pairs a PTIRef string with an IsPrinted flag that starts false. The class itself does
        /// not enforce unique PTIRef values.
        /// </summary>
        private class PTIPrinted
        {
            public string PTIRef { get; set; }
            public bool IsPrinted { get; set; }
        }
        /// <summary>
        /// Appends one identical line to two collections: to _TripWiseCollection as a SensorList
        /// ReportLine, and to _TripWisegridCollection as ReportTextViewObjects StringData with
        /// Style set to the text of StyleType.None. This keeps the text and grid views row-for-row
        /// aligned. When isFirstInvalid is true, the first four columns hold emptyString; when
        /// false, they hold the PTIId, TestName, formatted TestTime and result. Either way, the
        /// last column reads the msgResource text followed by a space and "invalid".
        /// </summary>
        private void AddCase10String(RTDStatusDetails detailsRTD, bool isFirstInvalid, TestResult InstanceResult,
           TripWiseTest rtdInstance, string msgResource)
        {

            // The format widths are left-aligned minimums of 9, 26, 21 and 9 characters, and the
            // final column is unpadded. Longer values are not cut: "Temp In-Range(Perishable)" at
            // 25 characters fits, but a name over 26 pushes the later columns right. Because ?:
            // evaluates only the chosen branch, none of detailsRTD, rtdInstance or InstanceResult
            // is read when isFirstInvalid is true.
            _TripWiseCollection.Add(new SensorList()
            {
                ReportLine = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}",
                                            isFirstInvalid ? emptyString : detailsRTD.PTIId,
                                            isFirstInvalid ? emptyString : detailsRTD.TestName,
                                            isFirstInvalid ? emptyString : rtdInstance.TestTime.ToString(
                                            MessageResource.ViewData_TripWise_DateFormat),
                                            isFirstInvalid ? emptyString : InstanceResult.ToString(),
                                            string.Format("{0} {1}", msgResource, "invalid"))
            });

            // Repeats the same format and arguments as the line above instead of reusing that
            // string. Any change to the columns or wording must be made in both places, or the
            // grid row will differ from the text row. A null msgResource formats as empty, leaving
            // " invalid" with its leading space.
            _TripWisegridCollection.Add(new ReportTextViewObjects
            {
                StringData = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}",
                                            isFirstInvalid ? emptyString : detailsRTD.PTIId,
                                            isFirstInvalid ? emptyString : detailsRTD.TestName,
                                            isFirstInvalid ? emptyString : rtdInstance.TestTime.ToString(
                                            MessageResource.ViewData_TripWise_DateFormat),
                                            isFirstInvalid ? emptyString : InstanceResult.ToString(),
                                            string.Format("{0} {1}", msgResource, "invalid")),
                Style = StyleType.None.ToString()
            });

        }

        //temp data taken from DCXLogger code
        private static double[] coldTrtmnt_C_Vals = new double[] { -2.0, -1.89, -1.78, -1.67, -1.56, -1.44, -1.33, -1.22,
                                                -1.11,  -1.0, -0.89, -0.78, -0.67, -0.56, -0.44, -0.33, -0.22, -0.11,
                                                 0.00,  0.11,  0.22,  0.33,  0.44,  0.56,  0.67,  0.78,  0.89,  1.00,
                                                 1.11,  1.22,  1.33,  1.44,  1.56,  1.67,  1.78,  1.89,  2.00,  2.11,
                                                 2.22,  2.33,  2.44,  2.56,  2.67,  2.78,  2.89,  3.00,  3.11,  3.22,
                                                 3.33,  3.44 };

        /// <summary>
        /// Holds fifty ascending values spaced evenly by 0.2, the same count as coldTrtmnt_C_Vals
        /// above. An index that is in range for one table is therefore in range for the other.
        /// </summary>
        private static double[] coldTrtmnt_F_Vals = new double[] { 28.4, 28.6, 28.8, 29.0, 29.2, 29.4, 29.6, 29.8, 30.0,
                                                  30.2, 30.4, 30.6, 30.8, 31.0, 31.2, 31.4, 31.6, 31.8, 32.0, 32.2,
                                                  32.4, 32.6, 32.8, 33.0, 33.2, 33.4, 33.6, 33.8, 34.0, 34.2, 34.4,
                                                  34.6, 34.8, 35.0, 35.2, 35.4, 35.6, 35.8, 36.0, 36.2, 36.4, 36.6,
                                                  36.8, 37.0, 37.2, 37.4, 37.6, 37.8, 38.0, 38.2 };
    }
}
