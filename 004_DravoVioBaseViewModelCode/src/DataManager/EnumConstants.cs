namespace DravoVio.BaseViewModelCode.DataManager
{
    /// <summary>
    /// Direction for each key of the custom sort in FileInformationViewModelBase.
    /// </summary>
    public enum ListSortDirection
    {
        Ascending,
        Descending
    }

    /// <summary>
    /// Numeric values are explicit so stored or compared codes stay stable.
    /// </summary>
    public enum ImportStatus
    {
        UnKnownError = 0,
        NotADCXFile = 1,
        UnableToLocateFile = 2,
        CancelledByUser = 3,
        SuccessFullyImported = 4,
        SuccessFullyDeleted = 5,
        // Names the Data Manager import and delete use for the same results.
        ParsingFailed = NotADCXFile, UserCanceled = CancelledByUser, ImportSuccessful = SuccessFullyImported,
        FileRemoved = SuccessFullyDeleted
    }
}
