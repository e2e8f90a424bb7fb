/*
 * Defines the argument types for CommonData's static events, with one base each for a connection
 * state, a software version string, a communication message and a system type. The derived
 * controller, datacorder and CA classes add no members; they give each event its own argument type
 * while the base constructor stores the shared payload. Every payload property has a public
 * setter, so a handler can change the value that later handlers see on the same instance.
 */
using System;

namespace DravoVio.Common
{
    //*****************************Connection States**********************************
    public class ConnectionStateEventArgs : EventArgs
    {
        /// <summary>
        /// Shared by the three connection-state argument types.
        /// </summary>
        public ConnectionStateEventArgs(ConnectionState connectionState)
        {
            ConnectionState = connectionState;
        }
        public ConnectionState ConnectionState
        { get; set; }
    }

    public class ControllerConnectionStateEventArgs : ConnectionStateEventArgs
    {
        public ControllerConnectionStateEventArgs(ConnectionState connectionState) : base(connectionState)
        {

        }
    }

    public class DatacorderConnectionStateEventArgs : ConnectionStateEventArgs
    {
        public DatacorderConnectionStateEventArgs(ConnectionState connectionState) : base(connectionState)
        {

        }
    }

    public class CAControllerConnectionStateEventArgs : ConnectionStateEventArgs
    {
        public CAControllerConnectionStateEventArgs(ConnectionState connectionState) : base(connectionState)
        {

        }
    }
    //*********************************SoftwareVersion*********************
    public class SofwareVersionChangeEventArgs : EventArgs
    {
        /// <summary>
        /// CommonData passes revisions as decimal text, for example "5350", so handlers must parse
        /// the value before numeric use.
        /// </summary>
        public SofwareVersionChangeEventArgs(string softwareVersion)
        {
            SoftwareVersion = softwareVersion;
        }
        public string SoftwareVersion
        { get; set; }
    }

    public class ControllerSofwareVersionChangeEventArgs : SofwareVersionChangeEventArgs
    {
        public ControllerSofwareVersionChangeEventArgs(string softwareVersion) : base(softwareVersion)
        {
        }
    }

    public class DatacorderSofwareVersionChangeEventArgs : SofwareVersionChangeEventArgs
    {
        public DatacorderSofwareVersionChangeEventArgs(string softwareVersion) : base(softwareVersion)
        {
        }
    }

    public class CAControllerSofwareVersionChangeEventArgs : SofwareVersionChangeEventArgs
    {
        public CAControllerSofwareVersionChangeEventArgs(string softwareVersion) : base(softwareVersion)
        {
        }
    }

    //**********************Comunication Message*****************
    public class CommunicationMessageChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Carries whatever CommonData.CommunicationMessage was assigned, null included.
        /// </summary>
        public CommunicationMessageChangeEventArgs(string message)
        {
            Message = message;
        }
        public string Message
        {
            get;
            set;
        }
    }

    public class SystemTypeChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Raised by CommonData.OnSystemTypeChanged.
        /// </summary>
        public SystemTypeChangeEventArgs(SystemType sysType)
        {
            SysType = sysType;
        }
        public SystemType SysType
        {
            get;
            set;
        }
    }


}
