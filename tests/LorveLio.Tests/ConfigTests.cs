/*
 * Checks that the XML config loaders fill the program's static settings objects. The first test
 * reads what Fixture.Configs loaded from the shipped files. The second points MyServerConfig at a
 * one-tag file and then reloads the shipped file, because every later test reads the same static
 * object. The third traces the byte-order reversal of a card ID.
 */
using System.IO;
using LorveLio;
using Xunit;

namespace LorveLio.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void ShippedConfigsLoadEveryField()
        {
            Fixture.Configs();
            var s = MyServerConfig.serverConfigObj;
            Assert.Equal("127.0.0.1", s.ServerAdd);
            Assert.Equal("1920x1080", s.Resolution);
            Assert.NotEqual("", s.Local); // LOCAL is the last tag read: every tag before it loaded
            Assert.Equal(8, CamConfig.camObj.camlist.Count);
            Assert.Equal("127.0.0.1", ReaderIP.readerobj.IP);
            Assert.Equal(2, ReaderIP.readerobj.Barrier2);
            Assert.Equal(12, PorttableConfig.PorttableObj.Key.Length);
        }

        [Fact]
        public void ServerConfigMissingTagKeepsDefaults()
        {
            string file = Path.Combine(Fixture.Dir, "broken.xml");
            File.WriteAllText(file, "<c><TICKETTYPE>1</TICKETTYPE></c>");
            MyServerConfig.InitServer(file);
            Assert.Equal("1", MyServerConfig.serverConfigObj.TicketType);
            // TILE is absent from the one-tag file, so it keeps its default of "0" instead of
            // being cleared.
            Assert.Equal("0", MyServerConfig.serverConfigObj.TILE);
            Assert.NotNull(MyServerConfig.serverConfigObj.Resolution);
            // Reloads the shipped file so the static serverConfigObj no longer holds the one-tag
            // values when other tests read it.
            MyServerConfig.InitServer(Path.Combine(Fixture.Dir, "ServerConfig.xml"));
        }

        [Fact]
        public void ReverseIdSwapsTheFourBytes()
        {
            // The ID splits into the byte pairs 00 12 AB 34, and reversing their order gives 34 AB
            // 12 00.
            Assert.Equal("34AB1200", CarProcess.ReverseID("0012AB34"));
        }
    }
}
