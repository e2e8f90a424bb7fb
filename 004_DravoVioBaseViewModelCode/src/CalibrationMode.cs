/*
 * Holds the chosen calibration type as a settable string.
 */
namespace DravoVio.BaseViewModelCode
{
    public class CalibrationMode
    {
        public string CalibrationType { get; set; }

        public CalibrationMode()
        {

        }
    }
}
