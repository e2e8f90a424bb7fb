/*
 * Hands out one shared connection, looked up through the Xamarin.Forms DependencyService by
 * CommonData.CommType: the serial interface for SERIAL and unlisted types, the TCP socket
 * interface for INTERNET and BT. The looked-up object is reused until the field is null or the
 * type differs from the one seen on the previous get.
 */
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.Utilities;
using Xamarin.Forms;

namespace DravoVio.CommEngine
{
    public class ConnectionManager
    {
        static IConnection _connection;
        static CommunicationType _previousConnection;

        public static IConnection GetConnection
        {
            get
            {
                switch (CommonData.CommType)
                {
                    case CommunicationType.SERIAL:
                        if (_connection == null || _previousConnection != CommonData.CommType)
                        {
                            _connection = DependencyService.Get<ISerialConnection>();
                        }
                        break;

                    case CommunicationType.INTERNET:
                        if (_connection == null || _previousConnection != CommonData.CommType)
                        {
                            _connection = DependencyService.Get<ITCPSocketConnection>();
                        }
                        break;

                    case CommunicationType.BT:
                        if (_connection == null || _previousConnection != CommonData.CommType)
                        {
                            _connection = DependencyService.Get<ITCPSocketConnection>();
                        }
                        break;

                    default:
                        if (_connection == null || _previousConnection != CommonData.CommType)
                        {
                            _connection = DependencyService.Get<ISerialConnection>();
                        }
                        break;
                }
                // Stored after the switch, so a later type change triggers a fresh lookup.
                _previousConnection = CommonData.CommType;
                return _connection;
            }
            // Replaces the cached connection without touching the stored type, so later gets of
            // the same type keep returning it.
            set { _connection = value; }
        }
    }
}
