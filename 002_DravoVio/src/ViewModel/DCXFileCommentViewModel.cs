/*
 * Collects bill-of-lading, origin, destination, date and comment fields from a modal form and
 * builds one fixed-width comment string of exactly 230 characters. Each field follows its caption
 * and is right-padded with spaces to a minimum width. Rows are joined by a reversed
 * Environment.NewLine, whose '\n' is then turned into a space. OK formats the text, closes the
 * modal page and only then hands the text to CommentEntered, while Cancel just closes the page.
 */
using DravoVio.Common;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace DravoVio.ViewModel
{
    public class DCXFileCommentViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These are minimum widths only: PadSpace pads shorter values but never cuts longer ones.
        /// An over-long field shifts everything after it, and only the final 230-character cut
        /// limits it.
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
        static DCXFileCommentViewModel instance;
        string strNewLine = Environment.NewLine;

        string _billOfLading;
        string _origin;
        string _originDate;
        string _destination;
        string _destinationDate;
        string _comment;
        string _formatedCommentString;

        public DCXFileCommentViewModel()
        {
        }

        public static DCXFileCommentViewModel GetInstance()
        {
            if (instance == null)
            {
                instance = new DCXFileCommentViewModel();
            }

            return instance;
        }

        public string BillOfLading
        {
            get { return _billOfLading; }
            set
            {
                _billOfLading = value;
                this.OnPropertyChanged("BillOfLading");
            }
        }

        public string Origin
        {
            get { return _origin; }
            set
            {
                _origin = value;
                this.OnPropertyChanged("Origin");
            }
        }

        public string OriginDate
        {
            get { return _originDate; }
            set
            {
                _originDate = value;
                this.OnPropertyChanged("OriginDate");
            }
        }

        public string Destination
        {
            get { return _destination; }
            set
            {
                this._destination = value;
                this.OnPropertyChanged("Destination");
            }
        }

        public string DestinationDate
        {
            get { return _destinationDate; }
            set
            {
                this._destinationDate = value;
                this.OnPropertyChanged("DestinationDate");
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                this._comment = value;
                this.OnPropertyChanged("Comment");
            }
        }

        public string FormatedCommentString
        {
            get { return _formatedCommentString; }
            set { this._formatedCommentString = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Both commands are expression-bodied, so each read builds a new DelegateCommand.
        /// </summary>
        public ICommand OkCommand => new DelegateCommand(new Action<object>(OnBtnOkclick));

        public ICommand CancelCommand => new DelegateCommand(new Action<object>(OnBtnCancelClick));

        /// <summary>
        /// Called with the formatted comment when OK closes the form.
        /// </summary>
        public Action<string> CommentEntered { get; set; }

        public async void OnBtnOkclick(object context)
        {
            // Passing false uses the field values; if all of them are null or empty,
            // FormateComment still falls back to the blank template.
            _formatedCommentString = FormateComment(false);
            await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync();
            // Runs after the modal pop has completed, so the callback sees the form already
            // closed; with no callback set, the text is only kept in FormatedCommentString.
            CommentEntered?.Invoke(_formatedCommentString);
        }

        private async void OnBtnCancelClick(object context)
        {
            await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync();
        }

        /// <summary>
        /// Writes the backing fields directly, so no PropertyChanged is raised and bound views are
        /// not told of the reset. FormatedCommentString is left as it was.
        /// </summary>
        public void ResetCommentStrings()
        {
            _billOfLading = string.Empty;
            _origin = string.Empty;
            _originDate = string.Empty;
            _destination = string.Empty;
            _destinationDate = string.Empty;
            _comment = string.Empty;
        }

        public string FormateComment(bool isBlank)
        {
            string strComment = string.Empty;


            // Both branches give the same text when every field is null or empty, because PadSpace
            // treats null as an empty string; isBlank true forces that template whatever the
            // fields hold.
            if (isBlank || (string.IsNullOrEmpty(_billOfLading) && string.IsNullOrEmpty(_origin) && string.IsNullOrEmpty(_originDate) &&
                string.IsNullOrEmpty(_destination) && string.IsNullOrEmpty(_destinationDate) && string.IsNullOrEmpty(_comment)))
            {
                strComment = strCapBillOfLading + PadSpace("", PADDED_BOL_LEN) + ReverseString(strNewLine);
                strComment += strCapOrigin + PadSpace("", PADDED_ORIGIN_LEN);
                strComment += strCapOriginDate + PadSpace("", PADDED_ORIGINDATE_LEN) + ReverseString(strNewLine);
                strComment += strCapDestination + PadSpace("", PADDED_DEST_LEN);
                strComment += strCapDestinationDate + PadSpace("", PADDED_DESTDATE_LEN) + ReverseString(strNewLine);
                strComment += strCapComment + PadSpace("", PADDED_COMMENT_LEN);
            }
            else
            {
                strComment = strCapBillOfLading + PadSpace(_billOfLading, PADDED_BOL_LEN) + ReverseString(strNewLine);
                strComment += strCapOrigin + PadSpace(_origin, PADDED_ORIGIN_LEN);
                strComment += strCapOriginDate + PadSpace(_originDate, PADDED_ORIGINDATE_LEN) + ReverseString(strNewLine);
                strComment += strCapDestination + PadSpace(_destination, PADDED_DEST_LEN);
                strComment += strCapDestinationDate + PadSpace(_destinationDate, PADDED_DESTDATE_LEN) + ReverseString(strNewLine);
                strComment += strCapComment + PadSpace(_comment, PADDED_COMMENT_LEN);
            }

            // This also turns any line break typed into a field into a space. Where NewLine is
            // "\n", each row separator becomes one space; where it is "\r\n", the reversed "\n\r"
            // becomes " \r".
            strComment = strComment.Replace('\n', ' ');
            // Example, the blank template with a one-character newline: 38+1+20+23+1+17+26+1+101 =
            // 228 characters. The loop adds 3 spaces to reach 231, and Substring cuts the result
            // to 230. Any shorter text also ends at 231 and is cut, so the result is always 230
            // characters.
            if (strComment.Length < 230)
            {
                for (int i = strComment.Length; i <= 230; i++)
                {
                    strComment += " ";
                }
            }


            if (strComment.Length <= 230)
                return strComment;
            else
                return strComment.Substring(0, 230);
        }

        /// <summary>
        /// Returns the input unchanged when it already reaches iAllowedMaxLength; for example,
        /// "ABC" with width 4 becomes "ABC ".
        /// </summary>
        private string PadSpace(string strPadded, int iAllowedMaxLength)
        {
            if (strPadded == null)
                strPadded = "";

            for (int i = strPadded.Length; i < iAllowedMaxLength; i++)
            {
                strPadded += " ";
            }

            return strPadded;
        }

        /// <summary>
        /// Reverses the character order, so "\r\n" becomes "\n\r", while a one-character string
        /// comes back unchanged.
        /// </summary>
        static string ReverseString(string s)
        {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
    }
}
