using System;
using System.Linq;
using System.Threading.Tasks;

using DravoVio.CommEngine;
using DravoVio.Common;
using DravoVio.DomainObjects;
using DravoVio.Utilities;

namespace DravoVio.OnlineServices
{
    public class Trip : ViewModelBase
    {
        //Internal Values
        //Holds start date
        private DateTime _mdtStart;
        //Holds end date
        private DateTime _mdtEnd;
        //Holds current RTC date
        private DateTime _mdtCurrRTC;
        private bool _mbIsUptoNow;

        //Date Time as string which will be shown in the list view
        private string _startDateFormat;
        //Date Time as string which will be shown in the list view
        public string _endDateFormat;

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>The start date.</value>
        public DateTime StartDate
        {
            get { return _mdtStart; }
            set { _mdtStart = value; }
        }
        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        /// <value>The end date.</value>
        public DateTime EndDate
        {
            get { return _mdtEnd; }
            set { _mdtEnd = value; }
        }
        /// <summary>
        /// Gets or sets the current RTC date.
        /// </summary>
        /// <value>The current RTC date.</value>
        public DateTime CurrentRTCDate
        {
            get { return _mdtCurrRTC; }
            set { _mdtCurrRTC = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is upto now.
        /// </summary>
        /// <value><c>true</c> if this instance is upto now; otherwise, <c>false</c>.</value>
        public bool IsUptoNow
        {
            get { return _mbIsUptoNow; }
            set { _mbIsUptoNow = value; }
        }

        public string StartDateFormat
        {
            get
            {
                string sStartDate = string.Empty;

                // Any format other than DD_MMM_YY_HH_MM_SS falls back to the US layout.
                if (ApplicationOptions.SelectedDateFormat == DateFormat.DD_MMM_YY_HH_MM_SS)
                {
                    DateTimeHelper.FormatDateTime(DateTimeConstants.DATE_TIME_MEDIUM, _mdtStart, ref sStartDate);
                }
                else
                {
                    DateTimeHelper.FormatDateTime(DateTimeConstants.US_DATE_TIME, _mdtStart, ref sStartDate);
                }
                return sStartDate;
            }

            // The stored value is never read back; the getter always formats _mdtStart. The setter
            // only raises the change notice so bindings refresh.
            set
            {
                _startDateFormat = value;
                NotifyPropertyChanged("StartDateFormat");
            }
        }
        public string EndDateFormat
        {
            get
            {
                // An open-ended trip shows "Present" instead of a date, whatever _mdtEnd holds.
                if (IsUptoNow)
                {
                    return "Present";
                }

                string sEndDate = string.Empty;

                if (ApplicationOptions.SelectedDateFormat == DateFormat.DD_MMM_YY_HH_MM_SS)
                {
                    DateTimeHelper.FormatDateTime(DateTimeConstants.DATE_TIME_MEDIUM, _mdtEnd, ref sEndDate);
                }
                else
                {
                    DateTimeHelper.FormatDateTime(DateTimeConstants.US_DATE_TIME, _mdtEnd, ref sEndDate);
                }
                return sEndDate;
            }
            // As with StartDateFormat, the assigned string is ignored by the getter and only
            // triggers a refresh.
            set
            {
                _endDateFormat = value;
                NotifyPropertyChanged("EndDateFormat");
            }
        }
    }

    public class TripFunctions
    {
        /// <summary>
        /// Writes the trip-start attribute (id 101), then, if asked, the comment attribute (id
        /// 102). The comment is attempted only after the start succeeds, so COMMENTS_FAILED always
        /// means the trip itself started.
        /// </summary>
        public async Task<NewTripStartStatus> StartNewTrip(bool withComment, string comment = "")
        {
            NewTripStartStatus status = NewTripStartStatus.TRIPSTART_BOTH_FAILED;

            MLAttribute _tripStart = MLControllerInfo.GetAttribute(101, CommonData.DatacorderSoftwareRev , CommonData.SysType);
            if (_tripStart != null)
            {
                byte[] data = new byte[] { 14, 2, 2 };
                _tripStart.AttributeValue = data;
                StatusCodes status1 = await _tripStart.Write(true);

                // An event-id conflict is counted as success, the same as OK.
                if (status1 == StatusCodes._OK || status1 == StatusCodes._MESSAGE_EVENT_ID_CONFLICT)
                {
                    status = NewTripStartStatus.TRIPSTART_BOTH_SUCCESS;
                }
                else
                {
                    return status;
                }

            }
            else
            {
                return status;
            }

            if (withComment)
            {
                MLAttribute _dcComment = MLControllerInfo.GetAttribute(102, CommonData.DatacorderSoftwareRev , CommonData.SysType);
                if (_dcComment != null)
                {
                    if (comment == null)
                        comment = string.Empty;

                    //As the dc comment attribute taken from the mapping file, the length will 
                    //be 77. So the client will not be able to write it. It results in an exception.so 
                    //copy the comment to another byte array of length 77, then write it.
                    byte[] commentBytes = new byte[82];
                    // Redundant with array default zeroing, but it keeps trailing bytes zero so
                    // short comments are null-padded.
                    for (int i = 0; i < commentBytes.Length; i++)
                    {
                        commentBytes[i] = 0x00;
                    }
                    commentBytes[0] = 15;
                    // Length byte counts everything after itself: 82 - 1 = 81.
                    commentBytes[1] = (byte)(commentBytes.Length - 1);

                    //Copy the value into the relevant attribute fields.
                    int index = 2;
                    // Each char is truncated to its low byte, so non-Latin-1 characters are
                    // mangled. At most 80 characters fit (indices 2 to 81); the rest are dropped.
                    foreach (char c in comment.ToCharArray())
                    {
                        if (index >= commentBytes.Length)
                            break;
                        commentBytes[index] = (byte)c;
                        index++;
                    }

                    _dcComment.AttributeValue = commentBytes;
                    StatusCodes status2 = await _dcComment.Write(true);

                    if (status2 == StatusCodes._OK || status2 == StatusCodes._MESSAGE_EVENT_ID_CONFLICT)
                    {
                        status = NewTripStartStatus.TRIPSTART_BOTH_SUCCESS;
                    }
                    else
                    {
                        status = NewTripStartStatus.TRIPSTART_COMMENTS_FAILED;
                    }
                }
                else
                {
                    // A missing comment attribute is reported the same way as a failed comment
                    // write.
                    status = NewTripStartStatus.TRIPSTART_COMMENTS_FAILED;
                }
            }

            return status;
        }
    }
}
