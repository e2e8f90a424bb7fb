/*
 * Declares the program's custom exception types. Each carries a LoggingType, and most add an
 * ErrorNumber or a StatusCode; CommunicationException has both. Every type declares its own
 * Message property, which hides Exception.Message. The constructors never pass the text to the
 * base class, so code that catches a plain Exception and reads Message gets the framework's
 * default text. Catch the specific type to read the stored message.
 */
using System;

namespace DravoVio.Common
{
    /// <summary>
    /// Carries a StatusCodes value; the parameterless constructor leaves it at that enum's zero
    /// value and leaves Message null.
    /// </summary>
    public class CCNException : Exception
    {
        public StatusCodes StatusCode { get; set; }
        public string Message { get; set; }
        public LoggingType MsgType { get; set; }

        public CCNException()
        {
        }

        public CCNException(StatusCodes statusCode, string message, LoggingType msgType)
        {
            Message = message;
            StatusCode = statusCode;
            MsgType = msgType;
        }

    }

    /// <summary>
    /// Has no code field, only a message and a logging type.
    /// </summary>
    public class ConnectionLostException : Exception
    {
        public ConnectionLostException()
        {
        }

        public ConnectionLostException(string message, LoggingType msgType)
        {
            Message = message;
            MsgType = msgType;
        }
        public String Message { get; set; }
        public LoggingType MsgType { get; set; }
    }

    /// <summary>
    /// The only type here with both a numeric ErrorNumber and a StatusCode.
    /// </summary>
    public class CommunicationException : Exception
    {
        public StatusCodes StatusCode { get; set; }
        public int ErrorNumber { get; set; }
        public string Message { get; set; }
        public LoggingType MsgType { get; set; }

        public CommunicationException()
        {
        }


        /// <summary>
        /// The argument order differs from the other types: error number, message, status code,
        /// then logging type.
        /// </summary>
        public CommunicationException(int errNumber, string message, StatusCodes statusCode, LoggingType msgType)
        {
            this.ErrorNumber = errNumber;
            this.Message = message;
            this.StatusCode = statusCode;
            MsgType = msgType;
        }
    }

    /// <summary>
    /// This type and the next five share one shape: ErrorNumber, Message and MsgType, set by the
    /// three-argument constructor and left at their defaults by the parameterless one.
    /// </summary>
    public class DCXConversionException : Exception
    {
        public int ErrorNumber { get; set; }
        public string Message { get; set; }
        public LoggingType MsgType { get; set; }

        public DCXConversionException()
        {
        }

        public DCXConversionException(int errNumber, string message, LoggingType msgType)
        {
            ErrorNumber = errNumber;
            Message = message;
            MsgType = msgType;
        }
    }

    public class DCXParsingException : Exception
    {
        public int ErrorNumber { get; set; }
        public string Message { get; set; }
        public LoggingType MsgType { get; set; }

        public DCXParsingException()
        {
        }

        public DCXParsingException(int errNumber, string message, LoggingType msgType)
        {
            ErrorNumber = errNumber;
            Message = message;
            MsgType = msgType;
        }
    }

    public class InterrogationException : Exception
    {
        public int ErrorNumber { get; set; }
        public string Message { get; set; }
        public LoggingType MsgType { get; set; }

        public InterrogationException()
        {
        }

        public InterrogationException(int errNumber, string message, LoggingType msgType)
        {
            ErrorNumber = errNumber;
            Message = message;
            MsgType = msgType;
        }
    }

    public class OffLineDataProcessingException : Exception
    {
        public int ErrorNumber { get; set; }
        public string Message { get; set; }
        public LoggingType MsgType { get; set; }

        public OffLineDataProcessingException()
        {
        }

        public OffLineDataProcessingException(int errNumber, string message, LoggingType msgType)
        {
            ErrorNumber = errNumber;
            Message = message;
            MsgType = msgType;
        }
    }

    public class OnLineProcessingException : Exception
    {
        public int ErrorNumber { get; set; }
        public string Message { get; set; }
        public LoggingType MsgType { get; set; }

        public OnLineProcessingException()
        {
        }

        public OnLineProcessingException(int errNumber, string message, LoggingType msgType)
        {
            ErrorNumber = errNumber;
            Message = message;
            MsgType = msgType;
        }
    }

    public class ReportingException : Exception
    {
        public int ErrorNumber { get; set; }
        public string Message { get; set; }
        public LoggingType MsgType { get; set; }


        public ReportingException()
        {
        }

        public ReportingException(int errNumber, string message, LoggingType msgType) 
        {
            ErrorNumber = errNumber;
            Message = message;
            MsgType = msgType;
        }
    }

    /// <summary>
    /// Like ConnectionLostException, it carries only a message and a logging type.
    /// </summary>
    public class CalibrationCancelledException : Exception
    {
        public string Message { get; set; }
        public LoggingType MsgType { get; set; }

        public CalibrationCancelledException()
        {
        }

        public CalibrationCancelledException(string message, LoggingType msgType)
        {
            Message = message;
            MsgType = msgType;
        }
    }
}
