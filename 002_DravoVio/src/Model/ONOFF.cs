/*
 * Two-state enum in which OFF has value 0 and ON value 1.
 */
namespace DravoVio.Model
{
    public enum ONOFF
    {
        OFF,
        ON
    }
}
