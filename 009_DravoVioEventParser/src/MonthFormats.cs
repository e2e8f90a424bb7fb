/*
 * Holds twelve month abbreviations as compile-time string constants, one per month; being const,
 * their values are copied into each calling assembly at build time, so changing one needs those
 * callers rebuilt.
 */
namespace DravoVio.EventParser
{
    /// <summary>
    /// Month names that DataFormats.MMM appends for months 1 to 12.
    /// </summary>
    public static class MonthFormats
    {
        public const string Jan = "Jan";
        public const string Feb = "Feb";
        public const string Mar = "Mar";
        public const string Apr = "Apr";
        public const string May = "May";
        public const string Jun = "Jun";
        public const string July = "Jul";
        public const string Aug = "Aug";
        public const string Sep = "Sep";
        public const string Oct = "Oct";
        public const string Nov = "Nov";
        public const string Dec = "Dec";
    }
}
