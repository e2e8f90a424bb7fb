/*
 * Collects shipping fields from the comment dialog and packs them into one fixed-width string for
 * the download. AcceptClicked formats the fields, closes the modal and passes the text to
 * CommentEntered, which DataDownloadViewModel sets to continue its download.
 */
using System;
using System.Windows.Input;

using Xamarin.Forms;
using DravoVio.Common;

namespace Telvovel.DataLinePhone.ViewModels
{
    class FileCommentViewModel : BaseViewModel
    {
        /// <summary>
        /// Minimum widths for each field. PadSpace never truncates, so a longer value shifts later
        /// fields, and the final cut at 230 characters drops the excess from the end.
        /// </summary>
        const byte PADDED_BOL_LEN = 20;
        const byte PADDED_ORIGIN_LEN = 12;
        const byte PADDED_ORIGINDATE_LEN = 10;
        const byte PADDED_DEST_LEN = 4;
        const byte PADDED_DESTDATE_LEN = 10;
        const byte PADDED_COMMENT_LEN = 92;

        const string strCapBillOfLading = "Bill of Lading #: ";
        const string strCapOrigin = "Origin: ";
        const string strCapOriginDate = "Origin Date: ";
        const string strCapDestination = "Destination: ";
        const string strCapDestinationDate = "Discharge Date: ";
        const string strCapComment = "Comment: ";
        const string strEmpty = "         ";

        #region "Binding Veriables"
        string _billOfLading;
        string _origin;
        string _originDate;
        string _destination;
        string _destinationDate;
        string _comment;
        #endregion
        INavigation _navigation;
        #region "Binding"
        public string BillOfLading
        {
            get
            {
                return _billOfLading;
            }
            set
            {
                _billOfLading = value;
                RaisePropertyChanged("BillOfLading");
            }
        }
        public string Origin
        {
            get
            {
                return _origin;
            }
            set
            {
                _origin = value;
                RaisePropertyChanged("Origin");
            }
        }

        public string OriginDate
        {
            get
            {
                return _originDate;
            }
            set
            {
                _originDate = value;
                RaisePropertyChanged("OriginDate");
            }
        }
        public string Destination
        {
            get
            {
                return _destination;
            }
            set
            {
                _destination = value;
                RaisePropertyChanged("Destination");
            }
        }
        public string DestinationDate
        {
            get
            {
                return _destinationDate;
            }
            set
            {
                _destinationDate = value;
                RaisePropertyChanged("DestinationDate");
            }
        }
        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                _comment = value;
                RaisePropertyChanged("Comment");
            }
        }
        #endregion
        #region "Command"
        public ICommand AcceptCommand { get; }
        public Action<string> CommentEntered { get; set; }
        #endregion
        string strNewLine = System.Environment.NewLine;

        public FileCommentViewModel(INavigation navigation)
        {
            _navigation = navigation;
            AcceptCommand = new DelegateCommand(AcceptClicked);
        }
        public string FormatComment(bool isBlank)
        {
            string strOutput = string.Empty;

            // Blank output is forced when asked for or when every field is null or empty; it keeps
            // the same captions and widths, filled with spaces.
            if (isBlank ||
                (string.IsNullOrEmpty(_billOfLading) &&
                string.IsNullOrEmpty(_origin) &&
                string.IsNullOrEmpty(_originDate) &&
                string.IsNullOrEmpty(_destination) &&
                string.IsNullOrEmpty(_destinationDate) &&
                string.IsNullOrEmpty(_comment)))
            {
                // The newline is reversed and then every '\n' is replaced by a space. Where
                // NewLine is "\n", each separator becomes one space, so the result is a single
                // line.
                strOutput = strCapBillOfLading + PadSpace("", PADDED_BOL_LEN) + ReverseString(strNewLine);

                strOutput = strOutput + strCapOrigin + PadSpace("", PADDED_ORIGIN_LEN);
                strOutput = strOutput + strCapOriginDate + PadSpace("", PADDED_ORIGINDATE_LEN) + ReverseString(strNewLine);

                strOutput = strOutput + strCapDestination + PadSpace("", PADDED_DEST_LEN);
                strOutput = strOutput + strCapDestinationDate + PadSpace("", PADDED_DESTDATE_LEN) + ReverseString(strNewLine);

                strOutput = strOutput + strCapComment + PadSpace("", PADDED_COMMENT_LEN);

            }
            else
            {
                strOutput = strCapBillOfLading + PadSpace(_billOfLading, PADDED_BOL_LEN) + ReverseString(strNewLine);

                strOutput = strOutput + strCapOrigin + PadSpace(_origin, PADDED_ORIGIN_LEN);
                strOutput = strOutput + strCapOriginDate + PadSpace(_originDate, PADDED_ORIGINDATE_LEN) + ReverseString(strNewLine);

                strOutput = strOutput + strCapDestination + PadSpace(_destination, PADDED_DEST_LEN);
                strOutput = strOutput + strCapDestinationDate + PadSpace(_destinationDate, PADDED_DESTDATE_LEN) + ReverseString(strNewLine);

                strOutput = strOutput + strCapComment + PadSpace(_comment, PADDED_COMMENT_LEN);
            }

            //Replace all the new line characters
            strOutput = strOutput.Replace('\n', ' ');

            // With an empty form, and NewLine as "\n", the text is 39+20+24+17+27+101 = 228
            // characters. This loop runs up to 230 inclusive and adds three spaces (231), and the
            // cut below brings it to exactly 230.
            if (strOutput.Length < 230)
            {
                for (int padIndex = strOutput.Length; padIndex <= 230; padIndex++)
                    strOutput += " ";
            }
            return (strOutput.Length > 230 ? strOutput.Substring(0, 230) : strOutput);
        }

        /// <summary>
        /// Treats null as empty and right-pads with spaces up to the given length. Longer input is
        /// returned unchanged.
        /// </summary>
        private string PadSpace(string strPadded, int iAllowedMaxLength)
        {
            if (strPadded == null) strPadded = "";

            for (int i = strPadded.Length; i < iAllowedMaxLength; i++)
                strPadded += " ";

            return strPadded;
        }

        //A simple function to reverse the string.
        private string ReverseString(string s)
        {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
        /// <summary>
        /// The modal is closed before the callback runs, so the download continues after the dialog
        /// is gone. With no callback set, the formatted text is dropped.
        /// </summary>
        async void AcceptClicked(object state)
        {
            string strOutput = FormatComment(false);
            await _navigation.PopModalAsync();
            if (CommentEntered != null)
                CommentEntered(strOutput);

        }
    }
}
