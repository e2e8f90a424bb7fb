/*
 * Keeps one shared strategy for connection checks and looks up attributes by ID and software
 * release in the active strategy's list. RefreshSystemType builds and initialises the shared
 * CommonStrategy on first use, asks it to try the connection, and turns any failure into a
 * CommunicationMessage and a false result. The GetAttribute overloads narrow the same
 * release-range search by system type and then by accessibility.
 */
using System;
using System.Threading.Tasks;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using DravoVio.Common;
using Resources = DravoVio.Common.Resources;

namespace DravoVio.OnlineServices
{
    public class MLControllerInfo : IDisposable
    {
        public static bool RefreshEnabled;
        private bool disposed;

        #region CommonHelpers

        /// <summary>
        /// Static, so one instance serves every caller, including each strategy's TryConnection.
        /// </summary>
        private static Strategy commonStrategy;

        /// <summary>
        /// Returns false instead of throwing, and each exception type, including one raised by
        /// Intialize, selects its own message resource.
        /// </summary>
        public static async Task<bool> RefreshSystemType()
        {
            try
            {
                if (commonStrategy == null)
                {
                    Strategy strategy = new CommonStrategy();
                    // The field is set only after Intialize completes, so a failed attempt
                    // initialises a new strategy on the next call.
                    strategy.Intialize();
                    commonStrategy = strategy;
                }

                return await commonStrategy.TryConnection();
            }
            catch (CCNException)
            {
                CommonData.CommunicationMessage = Resources.MessageResource.MLCNF_ErrorWhileConnectingToRefrigirationUnitMessage;
                return false;
            }
            catch (ConnectionLostException)
            {
                CommonData.CommunicationMessage = Resources.MessageResource.MLCNF_ConnectionLostWhileConnectingMessage;
                return false;
            }
            catch (Exception)
            {
                CommonData.CommunicationMessage = Resources.MessageResource.MLCNF_UnknownErrorMessage;
                return false;
            }
        }

        #endregion

        #region Attribute Helper

        public static MLAttribute GetAttribute(int attributeId, int softwareRev)
        {
            // Both release bounds are inclusive: softwareRev 5 matches an entry with FirstRelease
            // 3 and LastRelease 5, but not one with FirstRelease 6. The first match wins, and null
            // comes back when none fits.
            return ServiceFactory.ActiveStrategy.Attributes.Find(
                item => item.FirstRelease <= softwareRev &&
                item.LastRelease >= softwareRev &&
                item.AttributeID == attributeId);
        }

        public static MLAttribute GetAttribute(int attributeId, int softwareRev, SystemType sysType)
        {
            return ServiceFactory.ActiveStrategy.Attributes.Find(
                item => item.FirstRelease <= softwareRev &&
                item.LastRelease >= softwareRev &&
                item.AttributeID == attributeId &&
                item.SystemType == sysType);
        }

        public static MLAttribute GetAttribute(int attributeId, int softwareRev, SystemType sysType, Accessbility accessbility)
        {
            return ServiceFactory.ActiveStrategy.Attributes.Find(
                item => item.FirstRelease <= softwareRev &&
                item.LastRelease >= softwareRev &&
                item.AttributeID == attributeId &&
                item.SystemType == sysType &&
                item.ReadWrite == accessbility);
        }

        #endregion

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The class holds no resources, so the flag only makes repeated Dispose calls return
            // early.
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;
        }
        #endregion
    }
}
