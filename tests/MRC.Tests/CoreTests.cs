/*
 * Exercises the core MRC types in isolation, with no adapter or network. It covers ExtendedNode
 * masks and node-run text, AckBuffer resends, failures, reply matching and locking, and
 * MessageFilter include, exclude, byte, node and standard-ID rules. It also covers ConvertValue
 * parsing and formatting, ParameterList loading one XML definition, ParameterValueInfo's comma
 * list, the internal clsScanNodes reached by reflection, and CANMessage decoding and text round
 * trips. Reply builds the extended replies that several tests feed to these types.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Xml;
using MRC;
using MRC.CAN;
using Xunit;

namespace MRC.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// The ID is command &lt;&lt; 16 | node, so Reply(5, 144, ...) gives 0x00900005. The length
        /// is the number of data bytes given.
        /// </summary>
        static CANMessage Reply(byte node, byte command, params byte[] data)
        {
            return new CANMessage((uint)(command << 16 | node), MsgTypes.MSGTYPE_EXTENDED, (byte)data.Length, data);
        }

        [Fact]
        public void ExtendedNodeMasksAndRuns()
        {
            // Node 30's mask for argument 1 is expected to be 0x12000020. CANMessageDecoding uses
            // this same ID and expects it to decode back to destination 30.
            Assert.Equal(0x12000020u, new ExtendedNode(30).GetMask(1));

            ExtendedNode nodes = new ExtendedNode(1);
            nodes.SetNode(2);
            nodes.SetNode(3);
            nodes.SetNode(5);
            nodes.SetNode(30);
            // Consecutive nodes collapse into a range, so 1, 2, 3 print as "1-3".
            Assert.Equal("1-3,5,30", nodes.ToString());
            // Group 0 counts nodes 1, 2, 3 and 5 but not 30, which falls in the next group of 24.
            Assert.Equal(4, nodes.GetCount(0));

            ExtendedNode all = new ExtendedNode(true);
            Assert.Equal(24, all.GetCount(3));
            // With all 96 nodes set, runs still break at each group of 24 instead of printing
            // "1-96".
            Assert.Equal("1-24,25-48,49-72,73-96", all.ToString());
            // Comparing with something that is not an ExtendedNode, here a string, gives false.
            Assert.False(new ExtendedNode(1).Equals("1"));
        }

        [Fact]
        public void AckBufferResendsThenFailsAndClearsOnReply()
        {
            AckBuffer buffer = new AckBuffer();
            List<CANMessage> sent = new List<CANMessage>();
            List<AckMessage> failed = new List<AckMessage>(), succeeded = new List<AckMessage>();
            buffer.WriteMessageHandler = m => { sent.Add(m); return CANResult.CAN_OK; };
            buffer.MessageFailedHandler = a => failed.Add(a);
            buffer.MessageSuccessHandler = a => succeeded.Add(a);

            CANMessage read = new CANMessage(0x11000010, MsgTypes.MSGTYPE_EXTENDED, 4, new byte[] { 7, 80, 122, 1 });
            // The first data byte, 7, is the sequence number that the failure handler's SeqNo and
            // the reply's first byte are matched against. With 2 and 0, this message is due at
            // once; the second message, with 60000, is not.
            buffer.Add(read, 5, 2, 0);
            buffer.Add(new CANMessage(0x11000010, MsgTypes.MSGTYPE_EXTENDED, 4, new byte[] { 8, 80, 123, 1 }), 5, 9, 60000);
            // The first pass resends only the message whose wait has run out.
            buffer.RetryMessages();
            Assert.Same(read, Assert.Single(sent));
            buffer.RetryMessages();
            // The second pass gives up on message 7 and reports it through MessageFailedHandler.
            Assert.Equal(7, Assert.Single(failed).SeqNo);
            // After that failure, nothing is counted for node 5, not even message 8, which was
            // still within its 60000 wait.
            Assert.Equal(0, buffer.MessagesForNode(5));

            buffer.Add(read, 5, 2, 60000);
            // A reply carrying sequence 7 but from node 6 does not clear the entry for node 5.
            buffer.Remove(Reply(6, 144, 7, 122, 1, 0));
            Assert.Empty(succeeded);
            // The matching reply from node 5 calls the success handler and empties the buffer.
            buffer.Remove(Reply(5, 144, 7, 122, 1, 0));
            Assert.Equal(5, Assert.Single(succeeded).Node);
            Assert.Empty(buffer);

            // An Add waits while the read or timer thread holds the list.
            Thread add = new Thread(() => buffer.Add(read, 5, 2, 60000));
            // Holding the buffer's own monitor stalls Add for at least 200 ms; once the lock is
            // released, it completes.
            lock (buffer)
            {
                add.Start();
                Assert.False(add.Join(200));
            }
            add.Join();
            Assert.Equal(1, buffer.MessagesForNode(5));
        }

        [Fact]
        public void MessageFilterIncludeExcludeAndBytes()
        {
            CANMessage read122 = Reply(5, 144, 1, 122, 1, 0);
            CANMessage read123 = Reply(5, 144, 1, 123, 1, 0);
            CANMessage push = Reply(5, 131, 1, 1, 0);

            MessageFilter include = new MessageFilter();
            // An include rule lets through only its command: 144 passes and the 131 push is
            // blocked.
            include.AddExtendedFilter(144);
            Assert.True(include.AllowMessage(read122));
            Assert.False(include.AllowMessage(push));

            MessageFilter exclude = new MessageFilter();
            // Exclude inverts the same rule: 144 is blocked and everything else passes.
            exclude.AddExtendedFilter(144).Exclude = true;
            Assert.False(exclude.AllowMessage(read122));
            Assert.True(exclude.AllowMessage(push));

            MessageFilter bytes = new MessageFilter();
            // Adds a byte rule matching data index 1 = 122. read122 has 122 there and read123 has
            // 123, so only read122 passes.
            bytes.AddExtendedFilter(144).AddByteFilter(1, 122, false);
            Assert.True(bytes.AllowMessage(read122));
            Assert.False(bytes.AllowMessage(read123));

            MessageFilter node = new MessageFilter();
            // The replies come from source 5, so a filter set to node 6 blocks them.
            node.Node = 6;
            Assert.False(node.AllowMessage(read122));

            // An exclude rule blocks only what its bytes and IDs pick.
            MessageFilter excludeBytes = new MessageFilter();
            FilterData rule = excludeBytes.AddExtendedFilter(144);
            rule.AddByteFilter(1, 122, false);
            rule.Exclude = true;
            // The exclude rule carries the byte rule, so only data index 1 = 122 is blocked and
            // read123 still passes.
            Assert.False(excludeBytes.AllowMessage(read122));
            Assert.True(excludeBytes.AllowMessage(read123));
            MessageFilter excludeSource = new MessageFilter();
            rule = excludeSource.AddExtendedFilter(144);
            rule.SourceID = 6;
            rule.Exclude = true;
            // The exclude rule names source 6, so the same command from source 5 is not blocked.
            Assert.True(excludeSource.AllowMessage(read122));

            MessageFilter standard = new MessageFilter();
            // A standard filter matches the exact ID: 0x585 passes and 0x586 does not.
            standard.AddFilter(0x585);
            Assert.True(standard.AllowMessage(new CANMessage(0x585, MsgTypes.MSGTYPE_STANDARD, 1, new byte[] { 1 })));
            Assert.False(standard.AllowMessage(new CANMessage(0x586, MsgTypes.MSGTYPE_STANDARD, 1, new byte[] { 1 })));
        }

        [Fact]
        public void ConvertValueForms()
        {
            // The prefix picks the base: none for decimal, "0x" for hex, "b" for binary.
            Assert.Equal(42u, ConvertValue.ToDecimal("42"));
            Assert.Equal(0x1Fu, ConvertValue.ToDecimal("0x1f"));
            Assert.Equal(5u, ConvertValue.ToDecimal("b101"));
            // Unparsable text gives uint.MaxValue from ToDecimal but 0 from ToUint32, as the "b2"
            // pair shows as well.
            Assert.Equal(uint.MaxValue, ConvertValue.ToDecimal("abc"));
            Assert.Equal(0u, ConvertValue.ToUint32("abc"));
            Assert.Equal(uint.MaxValue, ConvertValue.ToDecimal("b2"));
            Assert.Equal(0u, ConvertValue.ToUint32("b2"));
            Assert.Equal(0xABu, ConvertValue.ToUint32("0xAB"));
            // With the "hex" format given, no "0x" prefix is needed.
            Assert.Equal(0xABu, (uint)ConvertValue.ToByte("AB", "hex"));
            // The width is in bytes: 2 gives four hex digits ("0x00FF") and 1 gives eight binary
            // digits. "dec" pads nothing.
            Assert.Equal("0x00FF", ConvertValue.ToString(255, "hex", 2));
            Assert.Equal("b00000101", ConvertValue.ToString(5, "binary", 1));
            Assert.Equal("300", ConvertValue.ToString(300, "dec", 2));
            CANMessage msg = Reply(5, 144, 1, 122, 1, 0x01, 0x02, 0x03, 0x04);
            // Data is 1, 122, 1, 1, 2, 3, 4. The four bytes from index 3 are read most significant
            // first into 0x01020304.
            Assert.Equal(0x01020304u, ConvertValue.ToUint32(msg, 3, 4));
        }

        [Fact]
        public void ParameterListReadsDefinition()
        {
            string description = "Zone faults " + new string('x', 100) + " end";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<P number=\"124\" name=\"Faults\" description=\"" + description + "\" uom=\"bits\" default=\"0\" display=\"hex\" index_count=\"4\" bytes=\"4\" devicetype=\"2\" write=\"yes\">" +
                "<Flags><Flag byte=\"1\" bit=\"2\" description=\"Motor stalled\"/></Flags>" +
                "<RangeValues><Value value=\"0\" description=\"None\"/></RangeValues></P>");
            ParameterList list = new ParameterList();
            ParameterInfo info = list.Add(doc.DocumentElement, 3);

            // The same ParameterInfo is found by number and by name.
            Assert.Same(info, list[124]);
            Assert.Same(info, list["Faults"]);
            Assert.True(info.Write);
            // The element has no configuration attribute, and Configuration comes out false.
            Assert.False(info.Configuration);
            Assert.Equal(4, info.ByteSize);
            // The flag sits at byte 1, bit 2, which is bit 8 × 1 + 2 = 10 of the value: 0x400.
            // 0x200 is bit 9, so it gives an empty tip.
            Assert.Equal("Motor stalled<br/>", info.BitFlags.RuntimeToolTip(0x400));
            Assert.Equal("", info.BitFlags.RuntimeToolTip(0x200));
            Assert.Equal("None", info.RangeValues[0].Description);
            Assert.Contains("Faults", info.FormattedTextToolTip);
            Assert.Contains("Motor stalled", info.FormattedTextToolTip);
            Assert.Contains("None", info.FormattedTextToolTip);
            // The description, over 100 characters, comes back whole.
            Assert.Equal(description, info.Description);
        }

        [Fact]
        public void ParameterValueStringKeepsEmptySlots()
        {
            ParameterValueInfo value = new ParameterValueInfo();
            value.ValueString = "5,,7";
            // Every slot is written back with a trailing comma, and the empty middle slot stays
            // empty instead of becoming 0.
            Assert.Equal("5,,7,", value.ValueString);
            // Index counts from 1: Index[1] is 5, Index[2] is the empty slot with Set false, and
            // Index[3] is 7, which the next line replaces with 9.
            Assert.False(value.Index[2].Set);
            value.Index[3] = new ParameterIndexValue { Value = 9 };
            Assert.Equal("5,,9,", value.ValueString);
        }

        [Fact]
        public void ScanGoesOnPastANodeThatDoesNotAnswer()
        {
            // clsScanNodes is internal to MRC; nodes 1 and 3 answer at once, node 2 never.
            Type type = typeof(AckBuffer).Assembly.GetType("MRC.clsScanNodes");
            // The scanner is built with a fresh AckBuffer, network and parameter list, so no
            // frames actually go out.
            object scan = Activator.CreateInstance(type, new AckBuffer(), new CANNetwork(), new ParameterList());
            List<byte> read = new List<byte>();
            // Stands in for each parameter read. It records the node, reports success for every
            // node except 2 and cancels the scan at node 3.
            Func<ExtendedNode, int, int, byte> answer = (mask, parameter, index) =>
            {
                read.Add(mask.Node);
                if (mask.Node != 2)
                    type.GetMethod("MessageSuccess").Invoke(scan, new object[] { new AckMessage { Node = mask.Node } });
                if (mask.Node == 3)
                    type.GetMethod("Cancel").Invoke(scan, null);
                return 0;
            };
            // The lambda's Func type differs from the nested delegate type. Binding its target and
            // method makes a delegate of the field's own type.
            type.GetField("ReadParameter").SetValue(scan, Delegate.CreateDelegate(type.GetNestedType("ReadParameterDelegate"), answer.Target, answer.Method));

            // Runs the scan body on this thread, so it has finished by the time the assertion
            // runs.
            type.GetMethod("ScanNetworkWrk", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scan, null);

            // Node 2's silence does not stop the scan, and the cancel at node 3 ends it before
            // node 4.
            Assert.Equal(new byte[] { 1, 2, 3 }, read);
        }

        [Fact]
        public void CANMessageDecoding()
        {
            CANMessage reply = Reply(5, 144, 1, 122, 1, 0);
            Assert.False(reply.IsPLC2Peer);
            // A reply to the PC: command 144, destination 0 and source 5, taken from the ID
            // 0x00900005.
            Assert.Equal(144, reply.Command);
            Assert.Equal(0, reply.Destination);
            Assert.Equal(5, reply.Source);

            CANMessage read = new CANMessage(new ExtendedNode(30).GetMask(1), MsgTypes.MSGTYPE_EXTENDED, 4, new byte[] { 3, 80, 122, 1 });
            Assert.True(read.IsPLC2Peer);
            // Read with the node-30 mask, it is a PLC-to-peer frame. Here Command equals data byte
            // 1 (80), Source is 0 and Destination is 30.
            Assert.Equal(80, read.Command);
            Assert.Equal(0, read.Source);
            Assert.Equal(30, read.Destination);

            Assert.Equal(88, new CANMessage(0x585, MsgTypes.MSGTYPE_STANDARD, 0, new byte[0]).Command);
            // ToString and Parse round-trip the ID and data, while the too-short "T12" parses to
            // null.
            CANMessage back = CANMessage.Parse(read.ToString());
            Assert.Equal(read.ID, back.ID);
            Assert.Equal(read.Data, back.Data);
            Assert.Null(CANMessage.Parse("T12"));
        }
    }
}
