/*
 * Declares UnitConversion, whose only member is an empty public constructor.
 */
namespace Utilities
{
    public class UnitConversion
    {
        public UnitConversion()
        {
        }
    }
}
