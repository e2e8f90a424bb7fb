using DravoVio.Common;
using Xunit;

namespace DravoVio.Common.Tests
{
    public class CommonDataTests
    {
        [Fact]
        public void Ml5JanusRevisionIsTakenWithItsSystemType()
        {
            CommonData.IsML3Platform = false;
            CommonData.IsML5Platform = true;
            // These are process-wide statics, so the values stay set for any test that runs after
            // this one.
            CommonData.DatacorderSoftwareRev = 6712;

            Assert.Equal(6712, CommonData.DatacorderSoftwareRev);
            Assert.Equal(SystemType.ML5Janus, CommonData.SysType);
        }
    }
}
