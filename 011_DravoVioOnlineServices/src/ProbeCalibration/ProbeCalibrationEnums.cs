/*
 * Probe calibration enumerations: ProbePosition numbers probe slots from one, with CARGO sharing
 * Cargo's value 4, and CalibrationType lists calibration modes numbered from zero.
 */
namespace DravoVio.OnlineServices.ProbeCalibration
{
    public enum ProbePosition
    {
        USDA1 = 1,
        USDA2 = 2,
        USDA3 = 3,
        Cargo = 4,
        STS = 5,
        SRS = 6,
        RTS = 7,
        RRS = 8,
        // Name the probe calibration page filters on.
        CARGO = Cargo,
    }

    public enum CalibrationType
    {
        Auto,
        Internal,
        External,
        CalibrateSupply,
        CalibrateReturn
    }

}
