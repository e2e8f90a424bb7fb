namespace DravoVio.Common
{
    /// <summary>
    /// These match the CCN_ values in StatusCodes except for DVWCCN_ERR_UNKNOWN, which is -1 here
    /// and -4 there.
    /// </summary>
    public enum CCNErrors
    {
        DVWCCN_SUCCESS = 0,
        /// <summary>
        /// Communication link between the Comm DLL and the COM port has failed
        /// </summary>
        DVWCCN_COMMFAILED = -1300, // windows serial connectivity error.

        /// <summary>
        /// Neither an ACK nor a NAK was received
        /// </summary>
        DVWCCN_NAK = -1301, // bad dada packet

        /// <summary>
        /// The addressed ML has acknowledged the specified Packet
        /// </summary>
        DVWCCN_ACK = -1302,

        /// <summary>
        /// There was no open connection when attempting to send a message.
        /// </summary>
        DVWCCN_NOCONNECTION = -1303,

        /// <summary>
        /// A connection exists, but a previous request is being serviced.
        /// </summary>		
        DVWCCN_COMMINPROGRESS = -1304,

        /// <summary>
        /// Attempt was made to open a COM port, but one was already open.
        /// </summary>
        DVWCCN_PORTOPEN = -1305,

        /// <summary>
        /// Attempt was made to open a COM port, but connection already exists.
        /// </summary>
        DVWCCN_CONNECTION_EXISTS = -1306,

        /// <summary>
        /// Unknown Error
        /// </summary>
        DVWCCN_ERR_UNKNOWN = -1,
    }
}
