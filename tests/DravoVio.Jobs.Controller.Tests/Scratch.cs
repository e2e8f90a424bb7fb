using System.Linq;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.OnlineServices;
using Xunit;
using Xunit.Abstractions;
namespace DravoVio.Jobs.Controller.Tests
{
    public class Scratch : System.IDisposable
    {
        readonly Stand stand = new Stand(); readonly ITestOutputHelper o;
        public Scratch(ITestOutputHelper o) { this.o = o; stand.Controller.Log = x => { try { o.WriteLine(x); } catch { } }; }
        public void Dispose() => stand.Dispose();
        [Fact]
        public async Task Debug()
        {
            await MLControllerInfo.RefreshSystemType();
            var ci = new ContainerInfo(); ci.InitializeContainerInfo(false); await ci.Read();
            foreach (var a in ci.Attributes.Where(a => a != null)) o.WriteLine($"{a.AttributeID} {a.ReadWrite} {a.TableNo}/{a.BlockNo}");
            foreach (var a in ServiceFactory.ActiveStrategy.Attributes.Where(a => a.AttributeID == 1 || a.AttributeID == 5)) o.WriteLine($"S {a.AttributeID} {a.ReadWrite} {a.TableNo}/{a.BlockNo}");
            var twin = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeID == 1 && item.ReadWrite == Accessbility.Write);
            o.WriteLine($"twin {twin?.TableNo}/{twin?.BlockNo} {(int)Accessbility.Write} {(int)twin.ReadWrite}");
            twin.AttributeValue = -20.5f;
            o.WriteLine("twin write " + await twin.Write());
            ci.Setpoint = -20.5f;
            o.WriteLine("write " + await ci.Write());
        }
    }
}
