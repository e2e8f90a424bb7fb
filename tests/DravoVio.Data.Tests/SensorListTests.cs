using System.Linq;
using DravoVio.Common;
using DravoVio.DataPlugin;
using Xunit;

namespace DravoVio.Data.Tests
{
    public class SensorListTests
    {
        [Fact]
        public void EachDcxSystemTypeListsEverySensorOnceWithItsKind()
        {
            var sensors = DCXDataPlugin.GetSensorList();

            foreach (var sysType in new[] { SystemType.ML2iRecip, SystemType.ML2, SystemType.ML3Recip, SystemType.ML5Scroll })
            {
                var ofType = sensors.Where(s => s.SysType == sysType).ToList();
                // A duplicate SensorID inside one system type makes the distinct count smaller
                // than the list count, so no sensor may be listed twice.
                Assert.Equal(ofType.Count, ofType.Select(s => s.SensorID).Distinct().Count());

                // Single throws when sensor 200 is missing or listed twice, so this also checks
                // that it is present.
                var supply = ofType.Single(s => s.SensorID == 200);
                Assert.Equal("SupAir", supply.Acronym);
                Assert.True(supply.IsLocal && supply.IsTemp);
                Assert.True(ofType.Single(s => s.SensorID == 32).IsPressure);
                Assert.True(ofType.Single(s => s.SensorID == 100).IsCASensor);
            }
        }
    }
}
