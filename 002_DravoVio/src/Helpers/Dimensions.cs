namespace DravoVio.Helpers
{
    /// <summary>
    /// Sizes and spacings the status screen names through x:Static.
    /// </summary>
    public static class Dimensions
    {
        public const double ZeroSpacing = 0;
        public const double HeaderFontSize = 18;
        public const double AlarmSubTextFontSize = 14;
        public const double HeaderImageHeight = 30;
        public const double HeaderImageWidth = 30;
    }
}
