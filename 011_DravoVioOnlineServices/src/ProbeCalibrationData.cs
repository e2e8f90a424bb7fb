/*
 * Reads the raw probe calibration bytes from the controller attribute with id 62, looked up for
 * the current datacorder software revision and system type, and returns them in a response that
 * pairs a status flag with the byte array.
 */
using System;
using System.Threading.Tasks;

using DravoVio.Common;
using DravoVio.DomainObjects;

namespace DravoVio.OnlineServices
{
    /// <summary>
    /// Implements methods for reading probe calibration info.
    /// </summary>
    public class ProbeCalibrationData
    {
        public static async Task<ProbeCalibrationDataResponse> ReadForInterrogation(byte[] probCalibDta)
        {
            ProbeCalibrationDataResponse _response = new ProbeCalibrationDataResponse();

            MLAttribute _attribute = MLControllerInfo.GetAttribute(62, CommonData.DatacorderSoftwareRev , CommonData.SysType);
            if (_attribute != null)
            {
                //Try to read calibration values of all available probes
                if (await _attribute.Read() == StatusCodes._OK)
                {
                    probCalibDta = (byte[])_attribute.AttributeValue;
                    _response.Status = true;
                    _response.CalibrationData = probCalibDta;
                }
            }
            else
            {
                // When the attribute exists but its read does not return OK, the flag also ends up
                // false, because nothing sets it and false is the default, and CalibrationData
                // stays null.
                _response.Status = false;
            }

            return _response;
        }
    }

    public class ProbeCalibrationDataResponse
    {
        public bool Status { get; set; }
        public byte[] CalibrationData { get; set; }
    }
}
