/*
 * Detects and connects to a unit by reading a few fixed attributes, then publishes the result
 * through shared CommonData state. TryConnection resets the attribute descriptors and probes the
 * datacorder revision, with the 893 probe as a fallback. It then classifies the platform from
 * attributes 858 and 893, rebuilding the revision descriptors for the ML5 layout when needed. A
 * revision above 9000 is mapped to a release either by range or through a two-step command
 * exchange on the connection. When the system type or revision differs from the previous attempt,
 * the service factory is rebuilt, and the change event is raised only if the unit is connected.
 */
using System;
using System.Threading.Tasks;
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.Common.Resources;
using System.Collections.Generic;
using DravoVio.Utilities;
using DravoVio.CommEngine;
using Xamarin.Forms;
using DravoVio.DomainObjects;

namespace DravoVio.OnlineServices
{
    /// <summary>
    /// Read-only connection strategy whose only state between calls is the four attribute
    /// descriptors and the fields that remember the previous attempt; the descriptors are null
    /// until Intialize runs, which TryConnection does on every attempt.
    /// </summary>
    public class CommonStrategy : Strategy
    {
        /// <summary>
        /// Built by Intialize; TryConnection may replace the two revision descriptors with
        /// ML5-layout instances, which ReadAttribute then uses until the next attempt.
        /// </summary>
        MLAttribute attributePlatform, datacorderAttributeSoftwareRevision, controllerAttributeSoftwareRevision, ml5PlatformAttribute;
        /// <summary>
        /// Set true on the first successful connection and never cleared in this class, so after
        /// any success a later failure keeps the last known revision instead of the fixed fallback.
        /// </summary>
        bool _previousDataCorderConnectionStatus = false;
        /// <summary>
        /// Revision recorded at the end of the previous attempt and compared with the new one; it
        /// starts at 0, so the first attempt rebuilds the factory unless the new revision is also 0
        /// and the system type is unchanged.
        /// </summary>
        int _previouslyConnectedDatacorderSoftwareRevison = 0;
        /// <summary>
        /// Last CA release found by ReadCArelease, or the highest supported release when the read
        /// fails or returns one that is not supported.
        /// </summary>
        ushort _caRelease = 0x00;
        /// <summary>
        /// Resets all four descriptors to the general layout, discarding any ML5-layout descriptors
        /// left by a previous attempt.
        /// </summary>
        public override void Intialize()
        {
            //isML5Platform attribute is used to read 893 offset in all ML4 + Datalink system cards
            ml5PlatformAttribute = new MLAttribute(893, SystemType.ML191, 6301, 6399, Accessbility.ReadOnly, AttrSRC.Both, 18, 22, 0, 1, 1, false, false, false, 6301, "IsML5 Platform", -1, AttributeDataSourceType.PresentValue);
            attributePlatform = new MLAttribute(858, SystemType.General, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Both, 18, 14, 14, 1, 1, false, false, false, 5296, "Custom Config Identifier", -1, AttributeDataSourceType.PresentValue);
            datacorderAttributeSoftwareRevision = new MLAttribute(27, SystemType.General, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Both, 5, 1, 8, 2, 4, false, false, false, 201, "DataCorder Software Rev (DC desc Block)", -1, AttributeDataSourceType.PresentValue);
            controllerAttributeSoftwareRevision = new MLAttribute(44, SystemType.General, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Both, 5, 1, 8, 2, 4, false, false, false, 219, "Controller Software Rev (DC desc Block)", -1, AttributeDataSourceType.PresentValue);
        }

        /// <summary>
        /// Ids 858, 27, 44 and 893 each select one field, and the checks never overlap because the
        /// ids are distinct; if Intialize has not run yet, every field is null and the response
        /// reports failure.
        /// </summary>
        public override async Task<ReadAttrubuteResponse> ReadAttribute(int attributeId, MLAttribute attribute)
        {
            ReadAttrubuteResponse response = new ReadAttrubuteResponse() { Status = true };
            // Assigning the parameter does not reach the caller; the attribute read comes back in
            // the response, and Status reflects the read. An unmatched id leaves attribute null and
            // reports failure.
            attribute = null;
            if (attributeId == 858)
            {
                attribute = attributePlatform;
            }
            if (attributeId == 27)
            {
                attribute = datacorderAttributeSoftwareRevision;
            }
            if (attributeId == 44)
            {
                attribute = controllerAttributeSoftwareRevision;
            }
            if (attributeId == 893)
            {
                attribute = ml5PlatformAttribute;
            }
            if (attribute == null)
            {
                response.Status = false;
                return response;
            }
            // The descriptor is attached even when the read fails, so callers must check Status
            // before using its value.
            response.Status = await attribute.Read() == StatusCodes.Successful;
            response.Attribute = attribute;
            return response;
        }

        /// <summary>
        /// Uses the same id lookup as the override, but errors are logged and turned into false
        /// instead of reaching the caller.
        /// </summary>
        public async Task<Boolean> ReadAttribute(Int32 attributeId, object attributeValue)
        {
            // attributeValue is a by-value parameter, so the caller never sees the value read.
            // Only the success flag is returned: true when the read succeeds. An unmatched id
            // throws inside the try and returns false.
            attributeValue = null;
            MLAttribute attributeToRead = null;
            try
            {
                if (attributeId == 858)
                {
                    attributeToRead = attributePlatform;
                }
                if (attributeId == 27)
                {
                    attributeToRead = datacorderAttributeSoftwareRevision;
                }
                if (attributeId == 44)
                {
                    attributeToRead = controllerAttributeSoftwareRevision;
                }
                if (attributeId == 893)
                {
                    attributeToRead = ml5PlatformAttribute;
                }
                StatusCodes status = await attributeToRead.Read();
                attributeValue = attributeToRead.AttributeValue;
                return status == StatusCodes.Successful;
            }
            catch (Exception e)
            {
                MessageLogger.HandleException(e, LoggingType.All);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when a probe succeeded and no exception escaped; on an exception, any
        /// shared state already written stays as it was set.
        /// </summary>
        public override async Task<bool> TryConnection()
        {

            bool isConnected = false;
            try
            {
                SystemType oldSysType = CommonData.SysType;

                // Outside UWP the state drops to Disconnected before probing, so it reads
                // Disconnected for the duration of an attempt that later connects.
                if (Device.RuntimePlatform != "UWP")
                    CommonData.ConnState = ConnectionState.Disconnected;
                MessageLogger.LogMessage(".... Trying to Connect....");

                // Cleared on each attempt and set again only when a connected attempt changed the
                // type or revision.
                CommonData.IsSystemTypeModified = false;
                // Each attempt starts from the general layout, as the unit may not be the last one.
                Intialize();
                var i = await datacorderAttributeSoftwareRevision.Read(true);
                // A failed revision read falls back to the 893 probe, and success of either one
                // counts as contact with the unit.
                if (i != StatusCodes.Successful)
                    i = await ml5PlatformAttribute.Read();
                if (i != StatusCodes.Successful)
                {
                    MessageLogger.LogMessage(String.Format("Unable to Connect to the Unit.."));

                    //In Offline mode, If previous communication failed then Datacorder software revision is set to ML4 connectivity failure case.
                    if (!_previousDataCorderConnectionStatus)
                        CommonData.DatacorderSoftwareRev = 5199;
                    else
                        CommonData.DatacorderSoftwareRev = CommonData.DatacorderSoftwareRev;

                    CommonData.CommunicationMessage = MessageResource.Status_UnableToConnected;
                    CommonData.ConnState = ConnectionState.Disconnected;
                    CommonData.DatacorderTestSoftwareRev = null;
                    CommonData.CACTRLConnState = ConnectionState.Disconnected;
                    // The CA controller revision falls back to the highest release listed for the
                    // current system type; if that type is missing from SystemTypeInfo this
                    // throws, and the catch below returns false.
                    CommonData.CAControllerSoftwareRev = (int)GetMaxReleaseSupportedForCA(CommonData.SysType);
                }
                else
                {
                    CommonData.IsML3Platform = false;
                    i = await attributePlatform.Read();

                    CommonData.CommunicationMessage = MessageResource.Status_TestingDevices;
                    // The status code of the 858 read, not its value, decides ML3: any result
                    // other than -1301 marks it, including failures that return other codes.
                    if ((Int32)i != -1301)
                        CommonData.IsML3Platform = true;

                    //Read ml5 platform attribute. Attribute_893 returns 2 for ML5 and 1 for ML4 platform
                    await ml5PlatformAttribute.Read();
                    // Offset 893 returns 2 for ML5. The revision attributes are then rebuilt with
                    // the ML5 offsets and ranges and replace the fields for this attempt.
                    if (ml5PlatformAttribute.AttributeValue != null && Convert.ToString(ml5PlatformAttribute.AttributeValue) == "2")
                    {
                        CommonData.IsML5Platform = true;
                        CommonData.SysType = SystemType.ML191;

                        //Get DC software rev for ML5 platform.
                        datacorderAttributeSoftwareRevision = new MLAttribute(27, SystemType.ML191, 6301, 6399, Accessbility.ReadOnly, AttrSRC.Both, 5, 12, 6, 2, 4, false, false, false, 201, "DataCorder Software Rev (DC desc Block)", -1, AttributeDataSourceType.PresentValue);
                        controllerAttributeSoftwareRevision = new MLAttribute(44, SystemType.ML191, 6301, 6399, Accessbility.ReadOnly, AttrSRC.Both, 5, 12, 6, 2, 4, false, false, false, 219, "Controller Software Rev (DC desc Block)", -1, AttributeDataSourceType.PresentValue);

                        i = await datacorderAttributeSoftwareRevision.Read(true);
                    }
                    else if (ml5PlatformAttribute.AttributeValue != null && Convert.ToString(ml5PlatformAttribute.AttributeValue) == "1")
                    {
                        CommonData.IsML3Platform = true;
                    }

                    // This is the value from the last successful revision read. On ML5 that is the
                    // re-read with the new layout. Otherwise it is the first read, or 0 when only
                    // the fallback answered.
                    int iTestVersion = Convert.ToInt32(datacorderAttributeSoftwareRevision.AttributeValue);
                    // Stores the raw value before mapping, so ControllerVersion can hold a test
                    // revision such as 9650 while DatacorderSoftwareRev receives the mapped
                    // release.
                    ApplicationOptions.ControllerVersion = iTestVersion;

                    // Only values above 9000 are treated as test builds, so 9000 itself is kept.
                    // On ML5, 9650 becomes 6301 while 9700 stays unchanged because it falls
                    // outside the range; on other platforms the value goes through the device
                    // exchange.
                    if (iTestVersion > 9000)
                    {
                        CommonData.DatacorderTestSoftwareRev = iTestVersion;

                        if (CommonData.IsML5Platform)
                        {
                            //if Release version betn 9601-9699 then put it in release 6301
                            if (iTestVersion >= 9601 && iTestVersion < 9700)
                                iTestVersion = 6301;
                        }
                        else
                            iTestVersion = await TryParseTestRelease(iTestVersion);
                    }
                    CommonData.DatacorderSoftwareRev = iTestVersion;

                    MessageLogger.LogMessage(String.Format("TryConnection(): Before invoke Connected Event: {0}", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
                    // Connected is set only after DatacorderSoftwareRev already holds its final
                    // value for this attempt.
                    CommonData.ConnState = ConnectionState.Connected;
                    MessageLogger.LogMessage(String.Format("TryConnection(): After invoke Connected Event: {0}", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
                    CommonData.CommunicationMessage = MessageResource.Status_SuccessfullyConnected;
                    isConnected = true;
                    _previousDataCorderConnectionStatus = true;
                }

                MessageLogger.LogMessage(String.Format(".... Software Rev : {0} ....", CommonData.DatacorderSoftwareRev));

                // Either difference rebuilds the factory even when the attempt failed. For
                // example, a first failed attempt sets 5199, which differs from the initial 0, so
                // the factory is rebuilt for the current type without raising the change event.
                if (oldSysType != CommonData.SysType || _previouslyConnectedDatacorderSoftwareRevison != CommonData.DatacorderSoftwareRev)
                {
                    MessageLogger.LogMessage(String.Format("SystemType Changed from {0} to {1}", oldSysType, CommonData.SysType));

                    ServiceFactory.InitializeServiceFactory(CommonData.SysType);

                    if (isConnected)
                    {
                        CommonData.OnSystemTypeChanged(CommonData.SysType);
                        CommonData.IsSystemTypeModified = true;
                    }
                }
                // Recorded after every attempt that reaches this point, failed or not, so the next
                // comparison is always against this attempt's result.
                _previouslyConnectedDatacorderSoftwareRevison = CommonData.DatacorderSoftwareRev;
            }
            catch (CCNException ccnex)
            {
                // Both handlers log and return false, so an exception from a nested read, the
                // release exchange or the CA lookup never reaches the caller.
                MessageLogger.HandleException(ccnex, LoggingType.All);
                return false;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.All);
                return false;
            }
            return isConnected;
        }

        /// <summary>
        /// Calls an asynchronous method to retry parsing the release version.
        /// </summary>
        /// <param name="iTestVersion"></param>
        /// <returns></returns>
        private async Task<Int32> TryParseTestRelease(Int32 iTestVersion)
        {
            // With input 9550, a returned 9550 means no conversion and triggers a retry. The
            // do-while makes at most four calls (retryCount 0 to 3) and stops as soon as the
            // result differs. A real release equal to the input cannot be told apart from a
            // failure, so it uses all four calls; exceptions from ParseTestRelease are not caught
            // here.
            int retryCount = 0;
            Int32 result = iTestVersion;

            do
            {
                result = await ParseTestRelease(iTestVersion, iTestVersion);
                retryCount++;
            }
            while (retryCount <= 3 && iTestVersion == result);

            return result;
        }

        /// <summary>
        /// Converts a test software version into its equivalent release number.
        /// </summary>
        /// <param name="iTestVersion"></param>
        /// <param name="iRelease"></param>
        /// <returns></returns>
        private async Task<Int32> ParseTestRelease(Int32 iTestVersion, Int32 iRelease)
        {
            int iCommand = 0x0408;
            byte[] data = new byte[51];
            Int16 uiMajorMinorCacVal = 0;
            byte uiDataBufLength = 0;

            try
            {
                // Byte 0 stays zero and bytes 1 to 4 hold the command in BitConverter's machine
                // byte order; the remaining bytes of the 51-byte request stay zero.
                data[0] = 0x00;
                Buffer.BlockCopy(BitConverter.GetBytes(iCommand), 0, data, 1, 4);

                // "try to read device name of the unit and parse the same in to equivalent version"
                uiDataBufLength = 15; //Device name will be in the "DataBuffer[5] ------" , So the size is specified as 15
                var connection = ConnectionManager.GetConnection;
                var ccnRes = await connection.WriteAndReadData(
                    (byte)NetOperations.COMMANDID,
                    (byte)SubOperation.WRITE,
                    Convert.ToByte(MLComponents.GeneralMaxrelBlock),
                    data,
                    uiDataBufLength);
                // A non-success status or a missing marker skips the conversion and returns
                // iRelease unchanged, which TryParseTestRelease treats as a reason to retry.
                if (ccnRes.StatusCode == StatusCodes.Successful)
                {
                    data = ccnRes.ResponseData;
                    // The marker must sit at bytes 4 to 11 of the response; a response shorter
                    // than 12 bytes makes GetString throw, and the exception is logged and
                    // rethrown below.
                    if (System.Text.Encoding.UTF8.GetString(data, 4, "TELVOVEL".Length) == "TELVOVEL")
                    {
                        // Bytes 0 to 3 of the first response are sent back at bytes 1 to 4 of the
                        // second request. Array.Resize keeps the first 8 bytes, so bytes 5 to 7
                        // still hold what the first response had there.
                        int iCheckTestRel = BitConverter.ToInt32(data, 0);

                        data[0] = 0x00;
                        
                        Buffer.BlockCopy(BitConverter.GetBytes(iCheckTestRel), 0, data, 1, 4);
                        uiDataBufLength = 8;
                        Array.Resize(ref data, uiDataBufLength);
                        

                        var ccnRes1 = await connection.WriteAndReadData(
                        (byte)NetOperations.COMMANDID,
                        (byte)SubOperation.WRITE,
                        Convert.ToByte(MLComponents.GeneralMaxrelBlock),
                        data,
                        uiDataBufLength);

                        if (ccnRes1.StatusCode == StatusCodes.Successful)
                        {
                            data = ccnRes1.ResponseData;
                            // The release is read from bytes 2 and 3 of the second response as a
                            // 16-bit value; the only adjustment is 5132 becoming 5133 for inputs
                            // from 9500 to 9599.
                            uiMajorMinorCacVal = BitConverter.ToInt16(data, 2);

                            if (iTestVersion >= 9500 & iTestVersion < 9600 & uiMajorMinorCacVal == 5132)       // for CV3000 only
                                uiMajorMinorCacVal = 5133;
                            iCheckTestRel = uiMajorMinorCacVal;
                            iRelease = iCheckTestRel;
                        }
                    }
                }
            }
            catch (CCNException CCNEx)
            {
                MessageLogger.HandleException(CCNEx, LoggingType.All);
                // Rethrowing sends the exception out through TryParseTestRelease to TryConnection,
                // which logs it again and returns false.
                throw;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.All);
                throw;
            }
            return iRelease;
        }

        public override List<MLAttribute> Attributes { get; set; }

        public override Task<bool> WriteAttribute(MLAttribute attribute)
        {
            // Every write path throws, so this strategy can only read.
            throw new NotSupportedException();
        }

        public override Task<bool> CommitCache()
        {
            throw new NotSupportedException();
        }

        public override Task<bool> WriteAttribute(List<MLAttribute> attributes)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns true whenever the license read succeeds, even if the release is then replaced by
        /// the maximum; it returns false on a failed read or an exception, and after an exception
        /// _caRelease keeps its previous value.
        /// </summary>
        async Task<bool> ReadCArelease(SystemType systemType, UInt16 caRelease)
        {
            bool isSuccessful = false;
            Byte[] licensedData = new Byte[50];
            try
            {
                CCNResponse ccnRes = await ConnectionManager.GetConnection.ReadData(
                                        (Byte)NetOperations.GETLICENSE,
                                        (Byte)SubOperation.READ,
                                        (Byte)MLComponents.CADestBlock,
                                        licensedData,
                                        CommonConstants.CCNReadBufferLength, 3, 50);

                if (ccnRes.StatusCode != StatusCodes.Successful)
                {
                    _caRelease = GetMaxReleaseSupportedForCA(systemType);
                }
                else
                {
                    licensedData = ccnRes.ResponseData;

                    // The first two bytes of the license response are read as the release; if
                    // GetMaxrelSupported rejects it for this system type, the highest supported
                    // release replaces it.
                    _caRelease = BitConverter.ToUInt16(licensedData, 0);

                    if (false == CommonData.GetMaxrelSupported((Int32)systemType, MLComponents.CADestBlock, _caRelease))
                    {
                        _caRelease = GetMaxReleaseSupportedForCA(systemType);
                    }
                    isSuccessful = true;
                }
                caRelease = _caRelease;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.All);
            }

            return isSuccessful;
        }

        /// <summary>
        /// Builds SystemTypeInfo on first use, then returns LastSuppRel from the CA entry of the
        /// first item with this type; if no item matches, Find returns null and the member access
        /// throws.
        /// </summary>
        ushort GetMaxReleaseSupportedForCA(SystemType systemType)
        {
            if (SystemTypeInfo.SystemTypes == null)
                SystemTypeInfo.InitializeSystemTypeInfo();
            return SystemTypeInfo.SystemTypes.Find(item => (item.SysType == systemType)).CA.LastSuppRel;
        }
    }
}
