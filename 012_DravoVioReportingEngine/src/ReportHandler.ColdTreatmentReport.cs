/*
 * Builds the cold treatment section of a report and turns logged device events into readable text.
 * GetColdTreatmentDataSource writes the headers, calls InitializeColdTreatment to create one
 * ColdTreatment entry per temperature threshold, then walks the daily records after the last trip
 * start. It reduces each sensor event to one highest reading and feeds that to SetUSDAToTempRange,
 * which tracks the longest unbroken run at or below each threshold; the runs are then printed as
 * two side-by-side columns. GetEventText dispatches an event by ID to GetEvent23Text,
 * GetEvent24Text or a reflected Event{ID}.ParseEvent, sending alarm events through GetAlarmText
 * and event 20 through GetEvent20Text. Results land in shared fields: _coldtrmntlist and
 * _ColdTrtmntCollection for the report, _eventText for event views, and the revision and system
 * type that event 11 sets for later event 23 and 24 decoding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DravoVio.Common;
using DravoVio.DataPlugin;
using DravoVio.DomainObjects;
using DravoVio.OfflineServicesBase;
using DravoVio.OnlineServices.Configuration;
using DravoVio.Utilities;
using Resource = DravoVio.Common.Resources.MessageResource;
using static DravoVio.EventParser.CommonEventParsing;
using System.Globalization;
using System.Threading.Tasks;
using System.Linq;
using DravoVio.Common.ReportClass;

namespace DravoVio.ReportingEngine
{
    public partial class ReportHandler
    {
        #region Get the CoolTreatment Sensor Data

        /// <summary>
        /// Fills _ColdTrtmntCollection and gridDataCollection with the same lines, one styled for
        /// the grid. It returns false when any step throws (the exception is logged) and true
        /// otherwise. _coldtrmntlist must start empty, because InitializeColdTreatment appends to
        /// it and the rest indexes it from zero.
        /// </summary>
        private async Task<bool> GetColdTreatmentDataSource(List<HeaderRecord> recordsList, DateTime startrecord, DateTime endrecord, DateTime Lasttrip, List<DCXSensorCfg> ColdtrmntSenList, List<SensorList> datacollection, ReportHeader repheader, List<ReportTextViewObjects> gridDataCollection)
		{
			float MaxUSDA = 0F;
			float usda;
			DateTime dt; DateTime currentdt;
			// Lasttrip serves two purposes: it selects daily records by date, and it is the time a
			// sample must come after to be counted.
			DateTime EndDateTime = Lasttrip;
			List<EventInstance> eventlist;
			List<DCXSensorCfg> sensorCfgs;
			float offValue = 0F;
			float outRngVal = 0F;
			bool isOffValue = false;
			try
			{
				// String Adding for Cold Treatment Report
				_ColdTrtmntCollection.Add(new SensorList { ReportLine = Resource.Report_DAILY_REC_SEPARATOR });
				gridDataCollection.Add(new ReportTextViewObjects { StringData = Resource.VD_Report_DAILY_REC_SEPARATOR, Style = StyleType.NewRecord.ToString() });

				// The heading variant follows the unit, because the thresholds and readings below
				// are also in that unit.
				if ((ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit))
				{
					_ColdTrtmntCollection.Add(new SensorList { ReportLine = Resource.Report_COLD_TRTMNT_HDR3 });
					gridDataCollection.Add(new ReportTextViewObjects { StringData = Resource.Report_COLD_TRTMNT_HDR3, Style = StyleType.EventHeading.ToString() });
				}
				else
				{
					_ColdTrtmntCollection.Add(new SensorList { ReportLine = Resource.Report_COLD_TRTMNT_HDR1 });
					gridDataCollection.Add(new ReportTextViewObjects { StringData = Resource.Report_COLD_TRTMNT_HDR1, Style = StyleType.EventHeading.ToString() });
				}
				_ColdTrtmntCollection.Add(new SensorList { ReportLine = Resource.Report_COLD_TRTMNT_HDR2 });
				gridDataCollection.Add(new ReportTextViewObjects { StringData = Resource.Report_COLD_TRTMNT_HDR2, Style = StyleType.EventHeading.ToString() });

				// String Adding completed for Cold Treatment Report
				InitializeColdTreatment();

				foreach (HeaderRecord rec in recordsList)
				{
					if (rec.RecordType == RecTypes.DailyRec)
					{
						DailyRecordDCX dailyRecord = (DailyRecordDCX)rec;
						// A record is used only if its date falls between Lasttrip and the
						// _enddaterecord field, both bounds included.
						if (rec.RecordDate >= Lasttrip && rec.RecordDate <= _enddaterecord)
						{

							// The logging interval of the record's configuration sets the gap
							// SetUSDAToTempRange accepts as continuous, so it is refreshed for
							// every daily record.
							ColdtrmntLoggingInterval = dailyRecord.AssociatedConfigRecord.LoggingInterval;
							eventlist = dailyRecord.SensorEventList;
							sensorCfgs = dailyRecord.AssociatedConfigRecord.SensorConfigs;
							if (eventlist.Count > 0)
							{
								foreach (EventInstance eventinstance in eventlist)
								{
									isOffValue = false;
									int DataOffset = 0;
									// MaxUSDA restarts at MIN_USDA for each event. isOffValue is
									// reset per event, not per sensor, so once one sensor is off,
									// every later sensor in the same event also sets MAX_USDA.
									MaxUSDA = MIN_USDA;

									currentdt = eventinstance.TimeStamp;
									string ts = eventinstance.TimeStamp.ToString("hh:mm tt", CultureInfo.InvariantCulture);
									string recordate = rec.RecordDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
									// A sample whose time reads 00:00 is placed at 23:59:59 on the
									// record's date, so it counts as the end of that daily record.
									// Any other sample is rebuilt from the record date plus its
									// hh:mm tt time, which drops the seconds.
									if (currentdt.ToString(Resource.ViewData_HOURFORMAT) == "00:00")
										dt = DateTime.Parse(recordate + " " + "23:59:59", CultureInfo.InvariantCulture);
									else
										dt = DateTime.Parse(recordate + " " + ts, CultureInfo.InvariantCulture);

									// Only samples strictly after EndDateTime feed the threshold
									// tracking.
									if (dt > EndDateTime)
									{
										for (int k = 0; k < ColdtrmntSenList.Count; k++)
										{
											// The sensor is looked up in this daily record's
											// configuration, so a sensor missing from that
											// configuration takes the else-if branch below.
											DCXSensorCfg item = sensorCfgs.Find(s => s.SensorID == ColdtrmntSenList[k].SensorID);

											if (item != null)
											{
												// DataOffset is passed by ref, so the read position
												// carries over from one sensor to the next in the
												// order of ColdtrmntSenList. item.SensorValue is
												// then used as this sensor's reading.
												DataOffset++;
												GetSensorValue(eventinstance.Data, item, ref DataOffset);

												// A configured off or out-of-range value equal to
												// these sentinels is swapped for OFF_VALUEN or -50.
												// A reading equal to either the raw or the swapped
												// value marks the sample as off and is zeroed.
												offValue = item.OffVal == -5555 ? OFF_VALUEN : item.OffVal;
												outRngVal = item.OutRngVal == -5000 ? -50 : item.OutRngVal;
												if (item.SensorValue == item.OffVal || item.SensorValue == item.OutRngVal || item.SensorValue == offValue || item.SensorValue == outRngVal)
												{
													isOffValue = true;
													item.SensorValue = 0;
												}
												// Only temperature sensors are converted, so the
												// comparison against thresholds happens in the same
												// unit as the table.
												if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit && item.IsTemp)
												{
													item.SensorValue = (float)DataConversion.ConvertCtoF(item.SensorValue);
												}

												usda = item.SensorValue;

												// A valid reading raises MaxUSDA when it is higher.
												// An off reading forces MAX_USDA, which keeps the
												// event from counting toward runs at or below
												// thresholds under that value.
												if (!isOffValue)
												{
													if (usda > MaxUSDA)
														MaxUSDA = usda;
												}
												else if (isOffValue)
												{
													MaxUSDA = MAX_USDA;
												}
											}
											else if (ColdtrmntSenList[k].SensorID == 202 || ColdtrmntSenList[k].SensorID == 203 || ColdtrmntSenList[k].SensorID == 204 || ColdtrmntSenList[k].SensorID == 209)
											{
												MaxUSDA = MAX_USDA;
											}
										}
										// The event's single highest value is applied to every
										// threshold at the adjusted timestamp dt.
										SetUSDAToTempRange(MaxUSDA, dt, ref _coldtrmntlist);
									}
								}
							}

						}
					}
				}
				string eventrec = string.Empty;
				string eventrecFinal = string.Empty;
				#region Cold Treatment Report Data Filling

				// Each output line pairs entry i with entry i + 25, giving two columns. When the
				// list holds 50 entries, the left column shows 0–24 and the right column shows
				// 25–49.
				for (int i = 0; i < _coldtrmntlist.Count / 2; i++)
				{
					eventrec = string.Empty; eventrecFinal = string.Empty;
					if (_coldtrmntlist[i].MaxSpanMinutes != 0)
					{
						int DD, hh;
						float _rsd, mm;
						// The span in minutes is split into days, hours and minutes. For example,
						// 1530.0 gives DD = 1 with 90 left over, hh = 1 and mm = 30, printed as
						// "01:01:30". Fractional minutes are rounded by the "00" format.
						DD = (int)(_coldtrmntlist[i].MaxSpanMinutes / 1440f);
						_rsd = _coldtrmntlist[i].MaxSpanMinutes % 1440f;
						hh = (int)(_rsd / 60f);
						mm = _rsd % 60f;
						string AAA = string.Format("{0}{1}{2}{3}{4}", string.Format("{0:00}", DD), ":", string.Format("{0:00}", hh), ":", string.Format("{0:00}", mm));

						string valText1 = AddBlankSpaceToString(string.Format("{0}", string.Format("{0:0.00}", _coldtrmntlist[i].TempValue)), 4);
						string valText3 = AddBlankSpaceToString(string.Format("{0}", AAA), 4);
						string valText4 = AddBlankSpaceToString(string.Format("{0}", _coldtrmntlist[i].MaxStartDate.ToString(Resource.ViewData_COLDTRMNT_DATEFRMT)), 4);
						string valText5 = AddBlankSpaceToString(string.Format("{0}", _coldtrmntlist[i].MaxEndDate.ToString(Resource.ViewData_COLDTRMNT_DATEFRMT)), 4);

						// The fields are left-aligned into widths 6, 9, 12 and 11 so that rows
						// line up under the header lines.
						string valcomp = string.Format("{0,-6}{1,-9}{2,-12}{3,-11}", valText1, valText3, valText4, valText5);

						eventrec = string.Format("{0}", valcomp);
					}
					else
					{
						// A threshold that never had a counted run shows "00:00:00" and blank
						// start and end columns.
						string valText1 = AddBlankSpaceToString(string.Format("{0}", string.Format("{0:0.00}", _coldtrmntlist[i].TempValue)), 4);
						string valText3 = AddBlankSpaceToString(string.Format("{0}", "00:00:00"), 4);
						string valText4 = AddBlankSpaceToString(string.Format("{0}", "           "), 4);
						string valText5 = AddBlankSpaceToString(string.Format("{0}", "           "), 4);

						string valcomp = string.Format("{0,-6}{1,-9}{2,-12}{3,-11}", valText1, valText3, valText4, valText5);

						eventrec = string.Format("{0}", valcomp);
					}
					if (_coldtrmntlist[i + 25].MaxSpanMinutes != 0)
					{
						int DD, hh;
						float _rsd, mm;
						DD = (int)(_coldtrmntlist[i + 25].MaxSpanMinutes / 1440f);
						_rsd = _coldtrmntlist[i + 25].MaxSpanMinutes % 1440f;
						hh = (int)(_rsd / 60f);
						mm = _rsd % 60f;
						string AAA = string.Format("{0}{1}{2}{3}{4}", string.Format("{0:00}", DD), ":", string.Format("{0:00}", hh), ":", string.Format("{0:00}", mm));

						string valText1 = AddBlankSpaceToString(string.Format("{0}", string.Format("{0:0.00}", _coldtrmntlist[i + 25].TempValue)), 4);
						string valText3 = AddBlankSpaceToString(string.Format("{0}", AAA), 4);
						string valText4 = AddBlankSpaceToString(string.Format("{0}", _coldtrmntlist[i + 25].MaxStartDate.ToString(Resource.ViewData_COLDTRMNT_DATEFRMT)), 4);
						string valText5 = AddBlankSpaceToString(string.Format("{0}", _coldtrmntlist[i + 25].MaxEndDate.ToString(Resource.ViewData_COLDTRMNT_DATEFRMT)), 4);

						string valcomp = string.Format("{0,-6}{1,-9}{2,-12}{3,-11}", valText1, valText3, valText4, valText5);

						// The left entry's text comes first, and a tab separates it from the right
						// entry.
						eventrecFinal = string.Format("{1}\t{0}", valcomp, eventrec);
					}
					else
					{
						string valText1 = AddBlankSpaceToString(string.Format("{0}", string.Format("{0:0.00}", _coldtrmntlist[i + 25].TempValue)), 4);
						string valText3 = AddBlankSpaceToString(string.Format("{0}", "00:00:00"), 4);
						string valText4 = AddBlankSpaceToString(string.Format("{0}", "           "), 4);
						string valText5 = AddBlankSpaceToString(string.Format("{0}", "           "), 4);

						string valcomp = string.Format("{0,-6}{1,-9}{2,-12}{3,-11}", valText1, valText3, valText4, valText5);

						eventrecFinal = string.Format("{1}\t{0}", valcomp, eventrec);
					}
					// Add Report Line For Report Editor
					_ColdTrtmntCollection.Add(new SensorList { ReportLine = eventrecFinal });
					// raise function event for UI display Text
					gridDataCollection.Add(new ReportTextViewObjects { StringData = eventrecFinal, Style = StyleType.None.ToString() });
				}
				// The header records EndDateTime as the point after which samples were counted.
				repheader.ColdTreatmentDate = string.Format("{0}{1}", EndDateTime.ToString(Resource.ViewData_DATETIMEFORMAT), Resource.ViewData_ColdTrmntIntialized);
				_ColdTrtmntCollection.Add(new SensorList { ReportLine = Resource.Report_DAILY_REC_SEPARATOR });
				gridDataCollection.Add(new ReportTextViewObjects { StringData = Resource.VD_Report_DAILY_REC_SEPARATOR, Style = StyleType.NewRecord.ToString() });
				datacollection = _ColdTrtmntCollection;
				#endregion
			}
			catch (Exception ex)
			{
				MessageLogger.HandleException(ex, LoggingType.GeneralRecord);
				return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Initializes the cold treatment.
		/// </summary>
		private void InitializeColdTreatment()
		{
			try
			{
				ColdTreatment coldtrmnt = new ColdTreatment();
                // Creates one entry per threshold value from the list for the current unit, each
                // marked first-time with zero spans. The list order becomes both the index used by
                // SetUSDAToTempRange and the print order.
                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius)
                {
                    foreach (var item in coldTrtmnt_C_Vals)
                    {
                        coldtrmnt = new ColdTreatment();
                        coldtrmnt.TempValue = item;
                        coldtrmnt.IsFirstTime = true;
                        coldtrmnt.IsInColdTreatment = false;
                        coldtrmnt.SpanMinutes = 0;
                        coldtrmnt.MaxSpanMinutes = 0;
                        _coldtrmntlist.Add(coldtrmnt);
                    }
                }
                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                {
                    foreach (var item in coldTrtmnt_F_Vals)
                    {
                        coldtrmnt = new ColdTreatment();
                        coldtrmnt.TempValue = item;
                        coldtrmnt.IsFirstTime = true;
                        coldtrmnt.IsInColdTreatment = false;
                        coldtrmnt.SpanMinutes = 0;
                        coldtrmnt.MaxSpanMinutes = 0;
                        _coldtrmntlist.Add(coldtrmnt);
                    }
                }
			}
			catch (Exception ex)
			{ MessageLogger.HandleException(ex, LoggingType.GeneralRecord); }
		}

		/// <summary>
		/// Sets the USDA to temperature range.
		/// </summary>
		/// <param name="MaxUSDAValue">The maximum usda value.</param>
		/// <param name="currentdt">The currentdt.</param>
		/// <param name="_coldtrmntlist">The _coldtrmntlist.</param>
		private void SetUSDAToTempRange(float MaxUSDAValue, DateTime currentdt, ref List<ColdTreatment> _coldtrmntlist)
		{
			int usdatmpidx;
			float timesecs = 0;
			try
			{
				// Walks a fixed 50 entries, so _coldtrmntlist must hold at least 50; with fewer,
				// the indexer throws and the exception is logged.
				for (usdatmpidx = 0; usdatmpidx < 50; usdatmpidx++)
				{
					// A value at or below the threshold extends or starts a run. A value above it
					// ends the run, shown by the else branch below.
					if (MaxUSDAValue <= _coldtrmntlist[usdatmpidx].TempValue)
					{
						// ts is the gap since this threshold's last qualifying sample; it matters
						// only once the entry has passed its first sample.
						TimeSpan ts = currentdt - _coldtrmntlist[usdatmpidx].LastDate;
						if (!_coldtrmntlist[usdatmpidx].IsFirstTime)
						{
							ts = currentdt - _coldtrmntlist[usdatmpidx].LastDate;
						}
						// The first qualifying sample opens a run with a zero span, so a run of
						// three samples one interval apart covers two intervals.
						if (_coldtrmntlist[usdatmpidx].IsFirstTime)
						{
							_coldtrmntlist[usdatmpidx].IsFirstTime = false;
							_coldtrmntlist[usdatmpidx].IsInColdTreatment = true;
							_coldtrmntlist[usdatmpidx].LastDate = currentdt;
							_coldtrmntlist[usdatmpidx].StartDate = currentdt;
							_coldtrmntlist[usdatmpidx].SpanMinutes = 0;
						}
						else if ((_coldtrmntlist[usdatmpidx].IsInColdTreatment) && (ts.TotalMinutes >= ColdtrmntLoggingInterval - 1) && (ts.TotalMinutes <= ColdtrmntLoggingInterval + 1))
						{
							// The gap plus 0.1 seconds is added in minutes. With an interval of 60
							// and samples 60 minutes apart, 3600.1 / 60 ≈ 60.0017 minutes are
							// added. The best run's span, start and end are kept whenever the
							// current span beats it.
							timesecs = (float)(0.1 + ts.TotalSeconds) / 60;
							_coldtrmntlist[usdatmpidx].SpanMinutes += timesecs;
							_coldtrmntlist[usdatmpidx].IsInColdTreatment = true;
							_coldtrmntlist[usdatmpidx].LastDate = currentdt;
							if (_coldtrmntlist[usdatmpidx].SpanMinutes > _coldtrmntlist[usdatmpidx].MaxSpanMinutes)
							{
								_coldtrmntlist[usdatmpidx].MaxSpanMinutes = _coldtrmntlist[usdatmpidx].SpanMinutes;
								_coldtrmntlist[usdatmpidx].MaxStartDate = _coldtrmntlist[usdatmpidx].StartDate;
								_coldtrmntlist[usdatmpidx].MaxEndDate = _coldtrmntlist[usdatmpidx].LastDate;
							}
						}
						else
						{
							// A gap outside interval ± 1 minute (for example 75 minutes when the
							// interval is 60) restarts the run at this sample with a zero span.
							// The earlier maximum is kept.
							_coldtrmntlist[usdatmpidx].IsFirstTime = false;
							_coldtrmntlist[usdatmpidx].IsInColdTreatment = true;
							_coldtrmntlist[usdatmpidx].LastDate = currentdt;
							_coldtrmntlist[usdatmpidx].StartDate = currentdt;
							_coldtrmntlist[usdatmpidx].SpanMinutes = 0;
						}
					}
					else
					{
						// Crossing above the threshold resets the entry, so the next qualifying
						// sample opens a fresh run through the first-time branch.
						_coldtrmntlist[usdatmpidx].IsInColdTreatment = false;
						_coldtrmntlist[usdatmpidx].IsFirstTime = true;
					}

				}
			}
			catch (Exception ex)
			{ MessageLogger.HandleException(ex, LoggingType.GeneralRecord); }
		}

		#region Event View Data
		/// <summary>
		/// Gets the event20 text.
		/// </summary>
		public void GetEvent20Text(string ParsedMessage)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(Resource.ViewData_Event20Text);
				stringBuilder.Append(string.Format("{0}{1}", Environment.NewLine, "        "));
				string[] strTokens = null;
				string[] strName = null;
				// Added To map label with component for Event 20
				strName = new[] { "Container ID: ", "Vessel Voyage: ",
									  "Origin: ", "Shipper: ",
									  "Temperature Setpoint: ", "Air Exchange Setpoint: ",
									  "Humidity Setpoint: ",
									  "Operator: ", "Date: ",
									  "Time: ", "Product: ",
									 "Intermediate Destination: ", "Final Destination: ",
									 "Booking: ", "Comment: ", "ISO Trip Comment Entered"};
				// Completed To map label with component for Event 20
				for (int iStrCounter = 0; iStrCounter <= 14; iStrCounter++)
				{
					// Fifteen delimiters are appended so the split always yields at least 16
					// tokens, which keeps indices 0–14 in range however many fields the message
					// carries.
					ParsedMessage = string.Format("{0}{1}", ParsedMessage, Convert.ToChar(ISO_FIELD_DELIMITER_VAL));
				}
				strTokens = ParsedMessage.Split(Convert.ToChar(ISO_FIELD_DELIMITER_VAL));
				for (int x = 0; x <= 14; x++)
				{
					if (x == 0)
					{
						if (!string.IsNullOrEmpty(strTokens[x]))
						{
							// The first token has its first four characters removed before
							// display. An empty first token prints nothing, and one shorter than
							// four characters throws, which sets the fallback text.
							stringBuilder.Append(string.Format("{0}{1}", strName[x], strTokens[x].Remove(0, 4)));
						}
					}
					else
					{
						// Tokens 1–14 print with their labels even when empty, so every label line
						// always appears.
						stringBuilder.Append(string.Format("{0}{1}", strName[x], strTokens[x]));

					}
					stringBuilder.Append(string.Format("{0}{1}", Environment.NewLine, "        "));
				}
				_eventText=stringBuilder.ToString();
			}
			catch (Exception ex)
			{ MessageLogger.HandleException(ex, LoggingType.GeneralRecord);
			// On any failure the view shows this fixed message instead of partial text.
			_eventText = "Unable to Parse Event 20";
			}
		}

		/// <summary>
		/// Gets the event24 text.
		/// </summary>
		/// <param name="EventID">The event identifier.</param>
		/// <param name="eventData">The event data.</param>
		public void GetEvent24Text(int EventID, byte[] eventData)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Added static string text because this event is only generated by DataCorder.
			stringBuilder.Append("Pre-Trip Test Termination");
			stringBuilder.Append(string.Format("{0}{1}", Environment.NewLine, "      "));
			Int32 TempVal = 0;
			Int32 Counter = 0;
			Int32 BitOffset = 0;
			string Result = string.Empty;
			try
			{
				// The leading 8-bit value is the field count. Each field then has an 8-bit length
				// at positions 1 through FieldCount, and the 2-bit values start at position
				// FieldCount + 1 (NumData).
				Int32 FieldCount = Convert.ToInt32(GetValue(eventData, Counter, BitOffset, 8));
				Int32 NumData = FieldCount + 1;
				Int32 DataOffset1 = 0, DataOffset2 = 0;
				Int32 BitPos = 0;
				Int32 P_Num = 0;
				Int32 FieldLength;
				// For counts 6, 8 and 10 the loop runs i = 1..FieldCount with Counter = i.
				// Otherwise it runs i = 0..FieldCount − 1 with Counter = i + 1. Both layouts read
				// the lengths from positions 1..FieldCount.
				if (FieldCount == 6 || FieldCount == 8 || FieldCount == 10)
				{
					// for 00 value of field, no need to check availablity
					DataOffset1 = 1; DataOffset2 = 0;
				}
				else
				{
					// Adjustment for first field, where 1=empty or 0=inuse
					DataOffset1 = 0; DataOffset2 = 1;
				}

				for (int i = DataOffset1; i <= FieldCount - DataOffset2; i++)
				{
					if (DataOffset1 == 0)
						Counter = i + 1;
					else
						Counter = i;
					// A length of 255 is read as one value.
					FieldLength = Convert.ToInt32(GetValue(eventData, Counter, BitOffset, 8));

					// If Field Length is FF, then I represent 1
					// For example: P - 20-0: FF could be considered as 1, then Values of variable are 1, 2, 3, 4
					if (FieldLength == 255)
						FieldLength = 1;

					P_Num = 0;
					for (int n = 0; n <= FieldLength - 1; n++)
					{
						// Four 2-bit values share one position at bit offsets 0, 2, 4 and 6. After
						// offset 6, reading moves to the next position and restarts at offset 0.
						if (BitPos > 6)
						{
							NumData++;
							BitPos = 0;
						}
						Counter = NumData;
						BitOffset = BitPos;
						TempVal = Convert.ToInt32(GetValue(eventData, Counter, BitOffset, 2));
						// The value is turned into text through _arstrResult. If no entry matches,
						// Result keeps the text of the previous value.
						for (int BCounter = 0; BCounter < this._arstrResult.Length; BCounter++)
						{
							if (this._arstrResult[BCounter].iValue == TempVal)
							{
								Result = this._arstrResult[BCounter].strResult;
								break;
							}
						}
						// In the zero-based layout, field 0 is shown as presence only, with value
						// 1 meaning not present.
						if (!(FieldCount == 6 || FieldCount == 8 || FieldCount == 10) && i == 0)
						{
							Result = (TempVal == 1) ? "Not Present" : "Present";
						}
						// The first line holds five values. After that, each wrap starts a new
						// indented line and sets P_Num to 2, so each later line holds four values.
						// Labels read P{field}-{value index}, except field 11 on DX systems, which
						// is labeled P20.
						if (P_Num > 4)
						{
							// For DX Code Version 18-01, event 24 Score field and Datacorder Type field got merged , which results in problem in reading the values 
							// Fixed for DX single Type.

							if (DCXUtils.DCXSysType == SystemType.DX && i==11)
							{
								_evt24Message = string.Format("{0}{1}{2}", Environment.NewLine, "        ", "      ");
								_evt24Message = string.Format("{0}{1}{2}{3}{4}{5} {6}{7}", _evt24Message, "P", 20, "-", n, ":", Result, "  ");
								P_Num = 2;
							}
							else
							{
								_evt24Message = string.Format("{0}{1}{2}", Environment.NewLine, "        ", "      ");
								_evt24Message = string.Format("{0}{1}{2}{3}{4}{5} {6}{7}", _evt24Message, "P", i, "-", n, ":", Result, "  ");
								P_Num = 2;
							}
						}
						else
						{
							if (i == 0)
							{
								_evt24Message = string.Format("{0}{1}{2}{3}{4} {5}{6}", "P", i, "-", n, ":", Result, " ");

								P_Num++;
							}
							else
							{
								if (DCXUtils.DCXSysType == SystemType.DX && i==11)
								{
									_evt24Message = string.Format("{0}{1}{2}{3}{4} {5}{6}", "P", "20", "-", n, ":", Result, " ");

									P_Num++;
								}
								else
								{
									_evt24Message = string.Format("{0}{1}{2}{3}{4} {5}{6}", "P", i, "-", n, ":", Result, " ");

									P_Num++;
								}
							}
						}
						// The bit position advances after every value, even across fields, so
						// fields are packed back to back.
						BitPos += 2;
						stringBuilder.Append(_evt24Message);
					}
					// No break follows field FieldCount. Because the zero-based layout stops at
					// FieldCount − 1, its output ends with a line break.
					if (i != FieldCount)
					{
						_evt24Message = string.Format("{0}{1}", Environment.NewLine, "      ");
						stringBuilder.Append(_evt24Message);
					}
				}
				_eventText=stringBuilder.ToString();
			}
			catch (Exception ex)
			{ MessageLogger.HandleException(ex, LoggingType.GeneralRecord);
			// Any read past the end of eventData, or any other failure, replaces the whole text
			// with this message.
			_eventText = "Unable to parse Event 24";
			}
		}

		/// <summary>
		/// Gets the event23 text.
		/// </summary>
		/// <param name="EventId">The event identifier.</param>
		/// <param name="eventdata">The eventdata.</param>
		/// <param name="sys">The sys.</param>
		/// <param name="dcrevno">The dcrevno.</param>
		public void GetEvent23Text(int EventId, byte[] eventdata, SystemType sys, int dcrevno)
		{
			try
			{
				List<ConfigOption> listcongif;
				ConfigurationData configData = new ConfigurationData();
				// The event bytes are read as words and decoded against the given revision and
				// system type. GetEventText passes the values last set from event 11.
				listcongif = configData.GetOptions(dcrevno, DataConversion.GetWordsFromBytes(eventdata), sys);
				StringBuilder sb = new StringBuilder();
				sb.Append(string.Format("{0}{1}", Resource.ViewData_Event23Text, Environment.NewLine));
				sb.Append(string.Format("{0}{1}{2}", "      ", Resource.ViewData_Event23FixedVarText, Environment.NewLine));
				// Fixed options are listed only when visible. The selectable options below are all
				// listed.
				List<ConfigOption> collist = listcongif.FindAll(item => item.IsSelectable == false);
				foreach (ConfigOption configop in collist)
				{
					if (configop.IsVisible)
					{
						sb.Append(string.Format("{0}{1}{2}{3}{4}{5}", "        ", "        ", configop.Desc, ": ", configop.SelectedSetting.SettingDesc, Environment.NewLine));
					}
				}
				sb.Append(string.Format("{0}{1}{2}", "        ", Resource.ViewData_Event23SelctecdText, Environment.NewLine));
				collist = listcongif.FindAll(item => item.IsSelectable == true);
				foreach (ConfigOption configop in collist)
				{
					sb.Append(string.Format("{0}{1}{2}{3}{4}{5}", "        ", "        ", configop.Desc, ": ", configop.SelectedSetting.SettingDesc, Environment.NewLine));
				}
				_eventText=sb.ToString();
			}
			catch (Exception ex)
			{ MessageLogger.HandleException(ex, LoggingType.GeneralRecord);
			_eventText = "Unable to Parse Event23";
			}
		}

		/// <summary>
		/// Reads the first two bytes of event 11 as a 16-bit software revision in machine byte
		/// order, then maps the revision to a system type. The result is stored both locally and in
		/// DCXUtils.DCXSysType, which GetEvent24Text reads for its labels, so event 11 must be
		/// handled before the events that depend on it.
		/// </summary>
		private void CheckForSysTypeChange(byte[] evt11Bytes, AttrSRC source)
		{
			// Starts as −1 cast to SystemType; whatever the mapping call leaves here is stored.
			SystemType systemtype = unchecked((SystemType)(-1));
			int modulenumber = 0;
			_currentSWRev = BitConverter.ToInt16(evt11Bytes, 0);
			CommonData.GetVerToSysTypeAndRel(source, _currentSWRev, ref systemtype, ref modulenumber);
			_currentSysType = systemtype;
			DCXUtils.DCXSysType = _currentSysType;
		}

		private void GetEventText(int EventID, int eventlength, byte[] eventData, DateTime time, SystemType systype, int revisonno, ref bool isPostingEvent)
		{
			try
			{
				// Events default to being posted. Only an unknown class, or the two cases checked
				// at the end, clear the flag; an exception leaves it set.
				isPostingEvent = true;
				switch(EventID)
				{
					case 24:
						GetEvent24Text(EventID, eventData);
						break;
					case 23:
						GetEvent23Text(EventID, eventData, _currentSysType, _currentSWRev);
                        break;
                    // Event 88 produces no new text, so _eventText keeps its previous value.
                    case 88:
                        break;
                    default:
                        // Other events are parsed by reflection, using a type named Event plus the
                        // ID that has a ParseEvent method.
                        string sClassName = string.Format("{0}{1}", "Event", EventID);
                        string Method = "ParseEvent";
                        if (assembly.DefinedTypes.FirstOrDefault(item => item.Name == sClassName) != null)
                        {
                            string sTxt = string.Empty;
                            // The parsed text is read back from the third slot of this argument
                            // array after the call. If MethodInvoke returns false, _eventText is
                            // left unchanged.
                            object[] objParam = { eventlength, eventData, sTxt };
                            if (MethodInvoke(assembly, sClassName, Method, objParam))
                            {
                                // Alarm events have their numeric IDs expanded into descriptions
                                // using _eventSysType.
                                if (_alarmEvents.Contains(EventID))
                                {
                                    string alarmtext = string.Empty;
                                    GetAlarmText(objParam[2].ToString(), time, time, _eventSysType, ref alarmtext);
                                    // Event 11 also refreshes the revision and system type, and it
                                    // shows the raw parsed text rather than the alarm text.
                                    if (EventID == 11)
                                    {
                                        CheckForSysTypeChange(eventData, AttrSRC.ReportEditor);
                                        _eventText = objParam[2].ToString();
                                    }
                                    else
                                    {
                                        _eventText = alarmtext;
                                    }
                                }
                                else if (EventID == 20)
                                {
                                    GetEvent20Text(objParam[2].ToString());
                                }
                                else
                                {
                                    _eventText = objParam[2].ToString();
                                }
                            }
                        }
                        else
                        {
                            // An ID with no matching parser class is not posted, and its text
                            // names the missing class.
                            isPostingEvent = false;
                            _eventText = string.Format("{0}{1}", "UnKown", sClassName);
                        }
                        break;
                }
                // This event will come in both cases. (To verify this we need to check prtform message and prestart/runtest message).
                // So Due to this event we are seeing 79:08 message and its to be stopped from its entry.
                if (EventID == 79 && GetValue(eventData, 0, 0, 8) == 8)
                    isPostingEvent = false;
                // Event 91 is also kept from being posted when its first 8-bit value is 3.
                if (EventID == 91 && GetValue(eventData, 0, 0, 8) == 3)
                    isPostingEvent = false;

            }
            catch (Exception ex)
			{ MessageLogger.HandleException(ex, LoggingType.GeneralRecord); 
				// After an exception, the event text is cleared.
				_eventText = string.Empty;
			}
		}

		/// <summary>
		/// Gets the alarm text.
		/// </summary>
		/// <param name="text">The text.</param>
		public void GetAlarmText(string text, DateTime eventTime, DateTime recdate, SystemType type, ref string txt)
		{
			try
			{
				List<DCXAlarm> DXAlarmList = new List<DCXAlarm>();
				StringBuilder stringBuilder = new StringBuilder();
				// The alarm catalog is loaded for the given system type on every call.
				DXAlarmList = DCXDataPlugin.GetAlarmList(type);
				string strres = text.ToString();
				// The text is split at colons. Only the part before the first colon and the part
				// after it are used.
				string[] Strarr = strres.Trim().Split(':');
				// Text without a colon is returned unchanged.
				if (Strarr.Length > 1)
				{
					string[] AlarmsId = Strarr[1].Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					int counter = 0;
					foreach (string strId in AlarmsId)
					{
						counter++;
						if (!string.IsNullOrEmpty(strId))
						{
							string strStrId = strId.Replace(",", "").Trim();
							// Commas are stripped and each ID is parsed as a 16-bit number. A
							// non-numeric or out-of-range ID throws, which is logged and leaves
							// txt as it was on entry.
							int lastid = Convert.ToInt16(strStrId);
							DCXAlarm objnewevent = DXAlarmList.Find(item => item.AlarmID == lastid);
							if (objnewevent != null)
							{
								// Every entry but the last is followed by a line break and indent.
								// IDs missing from the catalog are skipped silently.
								if (AlarmsId.Count() != counter)
								{
									stringBuilder.Append(string.Format("{0}{1}{2}{3}", objnewevent.AlarmID, "-", objnewevent.Desc, ","));
									stringBuilder.Append(string.Format("{0}{1}", Environment.NewLine, "        "));
								}
								else
								{
									stringBuilder.Append(string.Format("{0}{1}{2}{3}", objnewevent.AlarmID, "-", objnewevent.Desc, ","));
								}
							}
						}
					}
                    // For example, "Alarms: 15, 22" with both IDs known becomes "Alarms:
                    // 15-<desc>," followed by a break, then "22-<desc>". The final comma is
                    // trimmed.
                    txt = string.Format("{0}{1} {2}", Strarr[0], ":", stringBuilder.ToString().TrimEnd(','));
                }
                else
                {
                    txt = strres;
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.GeneralRecord);
            }
        }
        #endregion
    }
}
