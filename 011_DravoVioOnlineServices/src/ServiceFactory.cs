/*
 * Holds one strategy object shared by the whole process. If none is set when ActiveStrategy is
 * read, the getter builds one from CommonData.SysType. InitializeServiceFactory maps each
 * supported system type to its strategy class and then calls Intialize on the result, so callers
 * receive a strategy that is ready to use.
 */
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.OnlineServices
{
    public class ServiceFactory
    {
        private static Strategy _strategy;
        public static Strategy ActiveStrategy
        {
            get
            {
                if (_strategy == null)
                {
                    MessageLogger.LogMessage("Refreshing SystemType from ActiveStrategy");
                    InitializeServiceFactory(CommonData.SysType);

                }
                return _strategy;
            }
            set
            {
                // A strategy assigned here skips InitializeServiceFactory, so nothing in this
                // class calls Intialize on it.
                _strategy = value;
            }
        }

        public static void InitializeServiceFactory(SystemType sysType)
        {
            switch (sysType)
            {
                case SystemType.ML2_i:
                    _strategy = new ML2iRecipStrategy();
                    break;

                case SystemType.ML2_i_SCROLL:
                    _strategy = new ML2iScrollStrategy();
                    break;

                case SystemType.ML3_I_REC:
                    _strategy = new ML3RecipStrategy();
                    break;

                case SystemType.ML3_I_SCROLL:
                    _strategy = new ML3ScrollStrategy();
                    break;

                case SystemType.ML3_J_SCROLL:
                    _strategy = new ML3JanusStrategy();
                    break;

                case SystemType.ML5_SCROLL:
                    _strategy = new ML5ScrollStrategy();
                    break;
            }

            // Intialize runs after every switch, so each call re-initializes whatever _strategy
            // holds. A system type with no matching case leaves the previous strategy in place.
            _strategy.Intialize();
        }
    }
}
