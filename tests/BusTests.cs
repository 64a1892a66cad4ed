/*
 * xUnit tests that drive CDALIControl and CCmdList over the serial link to the simulated DALI bus.
 * Each test resets the bus, opens the port and builds a command list on it. The tests then check
 * answers, collisions, the closed-port results, log lines and command-table lookups. Dispose
 * closes the port again after every test.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DALI.Tests
{
    // CCmdListとCDALIControlをスタンドインに対して使う
    public class BusTests : IDisposable
    {
        CDALIControl dali = new CDALIControl();
        CCmdList cmd;

        public BusTests()
        {
            Ui.ResetBus();
            dali.Start("/tmp/ttyDALI");
            cmd = new CCmdList(dali);
        }

        public void Dispose()
        {
            dali.Stop();
        }

        [Fact]
        public void ConfigurationCommandIsSentTwiceAndTakesEffect()
        {
            // CWrite_ManCmd returns the answer, -1 for none or -2 for differing answers; 257 loads
            // DTR with 100, then 42 stores it as MAX of address byte 0x01, short address 0.
            cmd.CWrite_ManCmd(257, 0, 100);
            cmd.CWrite_ManCmd(42, 0x01, 42);
            // The simulated gear acts only on the second of two identical configuration frames, so
            // MAX = 100 shows the command went out twice, while short address 1 keeps 254.
            Assert.Equal(100, cmd.CWrite_ManCmd(161, 0x01, 0));
            Assert.Equal(254, cmd.CWrite_ManCmd(161, 0x03, 0));
        }

        [Fact]
        public void DapcLevelReadsBack()
        {
            // 999 is direct arc power control, as LookupRules shows; the third argument is the
            // level.
            cmd.CWrite_ManCmd(999, 0x0B, 120);
            Assert.Equal(120, cmd.CWrite_ManCmd(160, 0x0B, 0));
        }

        [Fact]
        public void DtrSpecialCommandReachesTheGear()
        {
            cmd.CWrite_ManCmd(257, 0, 77);
            Assert.Equal(77, cmd.CWrite_ManCmd(152, 0x03, 0));
        }

        [Fact]
        public void AnswersWithoutOneBackwardFrame()
        {
            // 機器のないアドレスは-1、違う値の応答は衝突-2
            Assert.Equal(-1, cmd.CWrite_ManCmd(160, 0x05, 0));
            // Address 0 now sits at 50 while the other gear stay at 254, so the broadcast query
            // collects differing answers.
            cmd.CWrite_ManCmd(999, 0x01, 50);
            Assert.Equal(-2, cmd.CWrite_ManCmd(160, 0xFF, 0));
            // ポートが閉じていれば応答なし、バージョン0
            dali.Stop();
            // With the port closed, the static flag is 0, Send gives no answer and the version
            // reads 0; a Start on a missing port leaves it closed.
            Assert.Equal(0, CDALIControl.OpenFlg);
            Assert.Equal(-1, dali.Send(0x01, 160));
            Assert.Equal(0, dali.GetVersion());
            dali.Start("/tmp/noSuchPort");
            Assert.Equal(0, CDALIControl.OpenFlg);
        }

        [Fact]
        public void GetVersionGivesTheMastersVersion()
        {
            // The simulated master answers the 'V' request with version 10.
            Assert.Equal(10, dali.GetVersion());
        }

        [Fact]
        public void LogReceivesNameFrameAndAnswer()
        {
            Ui.Run(() =>
            {
                var log = new frmLog();
                cmd.m_logform = log;
                cmd.CWrite_ManCmd(5, 0x01, 5);
                cmd.CWrite_ManCmd(160, 0x01, 0);
                cmd.CWrite_ManCmd(32, 0x01, 32);
                // Each line holds number, name, address and data bytes in binary, then the answer
                // or "no answer".
                string[] lines = Ui.Field<TextBox>(log, "txtLog").Lines;
                Assert.Equal("5: RECALL MAX LEVEL  00000001  00000101  no answer", lines[0]);
                Assert.Equal("160: QUERY ACTUAL LEVEL  00000001  10100000  254 (11111110)", lines[1]);
                // RESET is a configuration command, so it is sent twice and each send is logged.
                Assert.Equal(2, Array.FindAll(lines, l => l.StartsWith("32: RESET")).Length);
                log.Dispose();
                // This send runs after the log form is disposed, so a throw while logging would
                // fail the test.
                cmd.CWrite_ManCmd(5, 0x01, 5);
            });
        }

        [Fact]
        public void LookupRules()
        {
            Assert.Equal(0, cmd.CGet_CmdNumber("  0: OFF"));
            Assert.Equal(-1, cmd.CGet_CmdNumber("OFF"));
            // The '-' entry maps to 999.
            Assert.Equal(999, cmd.CGet_CmdNumber("  -: DIRECT ARC POWER CONTROL"));
            Assert.Equal("     Undefined Command", cmd.CGet_CmdName(300));
            Assert.Equal(-1, cmd.CGet_CmdKind(300));
            Assert.Equal("", cmd.CGet_CmdRange(300));
            // 番号0は先頭の"  0: OFF"が優先
            Assert.Equal("  0: OFF", cmd.CGet_CmdName(0));
            Assert.Equal("BGS", cmd.CGet_CmdRange(0));
            Assert.Equal(2, cmd.CGet_CmdKind(42));
            // Each byte is printed as eight binary digits, with two spaces between them.
            Assert.Equal("00000101  10100000", cmd.CmdToStringBased2(5, 160));
        }
    }
}
