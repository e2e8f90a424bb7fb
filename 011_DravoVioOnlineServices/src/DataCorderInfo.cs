/*
 * Reads five data-recorder attributes from the controller and exposes their values as bindable
 * nullable properties. InitializeDataCorderInfo builds the attribute list for the current software
 * revision and system type, and must run before Read. Read clears every property, reads the
 * attributes in list order and copies each successful value into the matching property. Each
 * assignment raises PropertyChanged, so bound views update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.DomainObjects;
using DravoVio.Utilities;

namespace DravoVio.OnlineServices
{
    public class DataCorderInfo : INotifyPropertyChanged
    {
        
        #region Properties
        
        /// <summary>
        /// Filled by InitializeDataCorderInfo; Read walks it in order, so an entry's position
        /// decides whether it is reached after a failure.
        /// </summary>
        public List<MLAttribute> Attributes { get; set; }
        private DateTime? _lastTripStart;
        private int? _numberOfRecords;
        private int? _numberOfSensors;
        private DateTime? _day1;
        private int? _logInterval;
        
        

        /// <summary>
        /// Like the other setters, this raises PropertyChanged on every assignment, even when the
        /// value is unchanged.
        /// </summary>
        public DateTime? LastTripStart
        {
            get { return _lastTripStart; }
            set
            {
                _lastTripStart = value;
                OnPropertyChanged("LastTripStart");
            }
        }
        
        public int? NumberOfRecords
        {
            get { return _numberOfRecords; }
            set
            {
                _numberOfRecords = value;
                OnPropertyChanged("NumberOfRecords");
            }
        }
        
        public int? NumberOfSensors
        {
            get { return _numberOfSensors; }
            set
            {
                _numberOfSensors = value;
                OnPropertyChanged("NumberOfSensors");
            }
        }
        
        public DateTime? Day1
        {
            get
            {
                return _day1;
            }
            set
            {
                _day1 = value;
                OnPropertyChanged("Day1");
            }
        }
        
        public int? LoggingInterval
        {
            get
            {
                return _logInterval;
            }
            set
            {
                _logInterval = value;
                OnPropertyChanged("LoggingInterval");
            }
        }


        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region PublicMethod
        public void InitializeDataCorderInfo()
        {
            Attributes = new List<MLAttribute>();

            // Each entry is looked up by attribute id for CommonData's current software revision
            // and system type, so those must be set before this call.
            Attributes.Add(MLControllerInfo.GetAttribute((int)DCInfoAttributes.LastTripStart, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute((int)DCInfoAttributes.TotalTripsOrDayOne, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute((int)DCInfoAttributes.NumberOfSensors, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute((int)DCInfoAttributes.LogInterval, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute((int)DCInfoAttributes.NumberOfRecordsOrTrips, CommonData.DatacorderSoftwareRev, CommonData.SysType));
        }

        /// <summary>
        /// Returns false only when not connected. A failed attribute read stops the loop but still
        /// returns true, leaving properties not yet reached null.
        /// </summary>
        public async Task<bool> Read()
        {
            if (Attributes != null)
            {
                MessageLogger.LogMessage(string.Format("DataCorderInfo Attribute Count - {0}", Attributes.Count));
            }
            // Cleared before the connection check so that a failed or partial read never leaves
            // values from an earlier read.
            LastTripStart = default(DateTime?);
            NumberOfRecords = default(int?);
            Day1 = default(DateTime?);
            NumberOfSensors = default(int?);
            LoggingInterval = default(int?);

            try
            {
                if (CommonData.ConnState != ConnectionState.Connected)
                {
                    MessageLogger.LogMessage("Currently not connected to the controller... returning from DCInfo.read...");
                    return false;
                }

                foreach (MLAttribute attr in Attributes)
                {
                    try
                    {
                        // Null and write-only attributes are logged and skipped rather than ending
                        // the loop.
                        if (attr == null || attr.ReadWrite == Accessbility.WriteOnly)
                        {
                            MessageLogger.LogMessage($"Unable to read Write-Only attribute ({attr?.AttributeName ?? string.Empty})");
                            continue;
                        }
                        StatusCodes readStatus = await attr.Read();
                        if (readStatus == StatusCodes.Success)
                        {

                            switch (attr.AttributeID)
                            {
                                case (byte)DCInfoAttributes.LastTripStart:
                                    // Each cast expects a fixed value type: DateTime for the two
                                    // dates, UInt16 for the record count and byte for sensors and
                                    // interval. A different type throws, and the inner catch skips
                                    // that attribute.
                                    LastTripStart = (DateTime)attr.AttributeValue;
                                    break;
                                case (byte)DCInfoAttributes.NumberOfRecordsOrTrips:
                                    NumberOfRecords = (UInt16)attr.AttributeValue;
                                    break;
                                case (byte)DCInfoAttributes.TotalTripsOrDayOne:
                                    Day1 = (DateTime)attr.AttributeValue;
                                    break;
                                case (byte)DCInfoAttributes.NumberOfSensors:
                                    NumberOfSensors = (byte)attr.AttributeValue;
                                    break;
                                case (byte)DCInfoAttributes.LogInterval:
                                    LoggingInterval = (byte)attr.AttributeValue;
                                    break;
                            }
                            MessageLogger.LogMessage(string.Format("DataCorderInfo - {0} : {1}", attr.AttributeName, attr.AttributeValue));
                        }
                        else
                        {
                            // The first failed read ends the loop, leaving later attributes
                            // unread.
                            break;
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-attribute try, such as an attribute list that
                // was never built; the method still returns true.
                MessageLogger.HandleException(ex);
            }
            return true;
        }
        #endregion



        public event PropertyChangedEventHandler PropertyChanged;
    }

}
