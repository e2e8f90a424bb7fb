/*
 * Looks up one connection through the Xamarin.Forms DependencyService, choosing by
 * CommonData.CommType the serial interface for SERIAL and unlisted types and the TCP socket
 * interface for INTERNET and BT. Once a non-null connection is held, every later get returns it.
 */
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.Utilities;
using Xamarin.Forms;

namespace DravoVio.CommEngine
{
    public class ConnectionPool
    {
        static IConnection _connection;

        public static IConnection GetConnection
        {
            get
            {
                switch (CommonData.CommType)
                {
                    case CommunicationType.SERIAL:
                        // Only null is checked, so a CommType change after the first lookup does
                        // not replace the connection; for example, a first get under SERIAL and a
                        // later one under INTERNET both return the serial connection.
                        if (_connection == null)
                        {
                            _connection = DependencyService.Get<ISerialConnection>();
                        }
                        break;

                    case CommunicationType.INTERNET:
                        if (_connection == null)
                        {
                            _connection = DependencyService.Get<ITCPSocketConnection>();
                        }
                        break;

                    case CommunicationType.BT:
                        if (_connection == null)
                        {
                            _connection = DependencyService.Get<ITCPSocketConnection>();
                        }
                        break;

                    default:
                        if (_connection == null)
                        {
                            _connection = DependencyService.Get<ISerialConnection>();
                        }
                        break;
                }
                return _connection;
            }
        }
    }
}
