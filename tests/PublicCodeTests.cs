/*
 * Calls two public parts of the main form directly, without showing it: the parsing of search
 * replies into the form's fields and lists, and the tables that turn codes into text.
 */
using System.Text;
using Xunit;

namespace iSN71xMRTUUtility.Tests
{
    /// <summary>
    /// Public code that nothing in the program calls yet; these keep it complete.
    /// </summary>
    public class PublicCodeTests
    {
        [Fact]
        public void ReceiveUDPSearchParsesDeviceAndNetworkListReplies()
        {
            MainForm main = new MainForm();

            // A type-80 reply fills nine fields from its key=value pairs, with the last value
            // ending before the line break, and returns 1.
            Assert.Equal(1, main.ReceiveUDPSearch(Encoding.ASCII.GetBytes(
                "LANNOTRA7188E,80,NAME=WF-2571,ALIAS=Pump 2,LOCK=0,DHCP=1,IP=ip-a,MASK=mask-b,GATEWAY=gw-c,MAC=00:0D:E0:01:02:03,MBID=7\r\n")));
            Assert.Equal(new[] { "WF-2571", "Pump 2", "0", "1", "ip-a", "mask-b", "gw-c", "00:0D:E0:01:02:03", "7" },
                new[] { main.NAME, main.ALIAS, main.LOCK, main.DHCP, main.IP, main.MASK, main.GATEWAY, main.MAC, main.MBID });

            // A type-60 reply returns 2 for its two networks. Each semicolon list is split so that
            // index i in the SSID, RSSI and SECU arrays describes the same network.
            Assert.Equal(2, main.ReceiveUDPSearch(Encoding.ASCII.GetBytes("LANNOTRA7188E,60,SSIDNum=2;SSID=Home;Lab;RSSI=-40;-70;SECU=WPA2;OPEN;")));
            Assert.Equal(new[] { "Home", "Lab" }, new[] { main.tmpSSID[0], main.tmpSSID[1] });
            Assert.Equal(new[] { "-40", "-70" }, new[] { main.tmpRSSI[0], main.tmpRSSI[1] });
            Assert.Equal(new[] { "WPA2", "OPEN" }, new[] { main.tmpSECU[0], main.tmpSECU[1] });

            // This shorter type-80 reply, with a different NAME and only two fields, returns 0.
            Assert.Equal(0, main.ReceiveUDPSearch(Encoding.ASCII.GetBytes("LANNOTRA7188E,80,NAME=ET-7000,ALIAS=x\r\n")));
        }

        [Fact]
        public void LannotraTablesNameListedCodesAndSayNAOtherwise()
        {
            // Listed codes give their text. Codes beyond the lists, 30 and 16 here, give "N/A"
            // instead of throwing.
            Assert.Equal("+4 ~ +20 mA", new LANNOTRA_TypeCodeString()[7]);
            Assert.Equal("N/A", new LANNOTRA_TypeCodeString()[30]);
            Assert.Equal("1.0 V/Sec", new LANNOTRA_SlewRateVString()[5]);
            Assert.Equal("N/A", new LANNOTRA_SlewRateVString()[16]);
            Assert.Equal("1.0 mA/Sec", new LANNOTRA_SlewRateIString()[4]);
            Assert.Equal("N/A", new LANNOTRA_SlewRateIString()[16]);
        }
    }
}
