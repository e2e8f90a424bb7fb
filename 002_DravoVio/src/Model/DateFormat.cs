/*
 * Date order choices, month first or day first, with MMDDYY as 0.
 */
namespace DravoVio.Model
{
    public enum DateFormat
    {
        MMDDYY,
        DDMMYY
    }
}
