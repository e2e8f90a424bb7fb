/*
 * Temperature unit choice between DegreeC, the default value 0, and DegreeF.
 */
namespace DravoVio.Model
{
    public enum TemperatureUnit
    {
        DegreeC,
        DegreeF,
    }
}
