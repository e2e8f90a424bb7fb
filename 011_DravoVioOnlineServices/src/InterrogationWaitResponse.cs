/*
 * Two plain result holders, each pairing a StatusCodes value with the bytes read or written by an
 * interrogation call.
 */
using DravoVio.Common;

namespace DravoVio.OnlineServices
{
    public class InterrogationWaitResponse
    {
        public StatusCodes Status { get; set; }
        public byte[] Data { get; set; }
    }

    public class ReadBlockResponse 
    {
        public StatusCodes Status { get; set; }
        public byte[] Data { get; set; }
    }
}
