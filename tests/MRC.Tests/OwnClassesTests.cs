/*
 * Tests MRC's own helper classes without any window. They cover the portable settings provider
 * saving and rereading its file, node parameter values taken through CANConfiguration's table and
 * back, and IntelData splitting Intel hex record lines.
 */
using System.Configuration;
using System.IO;
using MRC;
using XmlNetworkInfo;
using Xunit;

namespace MRC.Tests
{
    public class OwnClassesTests
    {
        /// <summary>
        /// The test's own settings class, with both properties routed to PortableSettingsProvider.
        /// PollInterval is never set, so it shows what an unsaved setting returns.
        /// </summary>
        class TestSettings : ApplicationSettingsBase
        {
            [UserScopedSetting, DefaultSettingValue("PCAN"), SettingsProvider(typeof(PortableSettingsProvider))]
            public string LastInterfaceUsed { get { return (string)this["LastInterfaceUsed"]; } set { this["LastInterfaceUsed"] = value; } }

            [UserScopedSetting, DefaultSettingValue("250"), SettingsProvider(typeof(PortableSettingsProvider))]
            public string PollInterval { get { return (string)this["PollInterval"]; } }
        }

        [Fact]
        public void SettingsSavedComeBackAndUnsavedGiveDefault()
        {
            // The provider's file is checked beside the MRC assembly. It is deleted before and
            // after the test so that a value saved by an earlier run cannot satisfy the first
            // assertion.
            string file = Path.Combine(Path.GetDirectoryName(typeof(PortableSettingsProvider).Assembly.Location), "MRC.settings");
            File.Delete(file);
            try
            {
                TestSettings settings = new TestSettings();
                Assert.Equal("PCAN", settings.LastInterfaceUsed);
                settings.LastInterfaceUsed = "CANViewEthernet";
                settings.Save();
                Assert.True(File.Exists(file));
                // A second instance reads the value that the first one saved.
                TestSettings reread = new TestSettings();
                Assert.Equal("CANViewEthernet", reread.LastInterfaceUsed);
                Assert.Equal("250", reread.PollInterval);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ConfigurationFillAndFillBackKeepValues()
        {
            ParameterList paramList = new ParameterList();
            paramList.Add(9, "Receiving", "", "", "", "dec", 1, 1, true, true, false, 1);
            paramList.Add(8, "Sender", "", "", "", "dec", 4, 1, true, true, false, 2);
            CANNetwork can = new CANNetwork();
            for (uint n = 1; n <= 2; n++)
            {
                CANNode node = can.Add(n, "", "ECC");
                node.Parameter[(byte)8].ValueString = (n + 1) + ",0,0,0";
                node.Parameter[(byte)9].ValueString = n + ",,,";
            }

            // The table has a first column of parameter names and then one column per node. Column
            // 2 is Node 2, and cell [0][2] is node 2's parameter 8, which was set to (2+1),0,0,0.
            CANConfiguration config = new CANConfiguration().FillDataByObject(can, paramList);
            Assert.Equal("8 - Sender", config.Nodes[0][0]);
            Assert.Equal("Node 2", config.Nodes.Columns[2].ColumnName);
            Assert.Equal("3,0,0,0", config.Nodes[0][2]);

            // Row 1, column 1 is node 1's parameter 9, changed from "1,,," to "5,,,". back[0] is
            // node 1, and every other cell comes back unchanged.
            config.Nodes[1][1] = "5,,,";
            CANNetwork back = config.FillObjects(config, new CANNetwork(), paramList);
            Assert.Equal(2, back.Count);
            Assert.Equal("5,,,", back[0].Parameter[(byte)9].ValueString);
            Assert.Equal("2,0,0,0", back[0].Parameter[(byte)8].ValueString);
            Assert.Equal("2,,,", back[1].Parameter[(byte)9].ValueString);
            Assert.Equal("3,0,0,0", back[1].Parameter[(byte)8].ValueString);
        }

        [Fact]
        public void IntelDataParsesRecordsAndMarksOtherLines()
        {
            IntelData record = new IntelData();
            // The fields split as count 04, address 0800, type 00, then the data 21 46 01 36.
            record.hexString = ":0408000021460136F3";
            Assert.Equal(0, record.Type);
            Assert.Equal(4, record.ByteCount);
            Assert.Equal(0x0800u, record.Address);
            Assert.Equal(new byte[] { 0x21, 0x46, 0x01, 0x36 }, record.Data);

            // An end-of-file record, type 1, with a count of 0 and so no data.
            record.hexString = ":00000001FF";
            Assert.Equal(1, record.Type);
            Assert.Empty(record.Data);

            // A line that is not a record gives Type 0xFF rather than throwing.
            record.hexString = "not a record";
            Assert.Equal(0xFF, record.Type);
        }
    }
}
