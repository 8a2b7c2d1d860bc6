/*
 * Tracks sent CAN messages that wait for an acknowledgement, keyed by node and the message's first
 * data byte, and resends them or gives up on them as time passes. A caller adds an entry. Remove
 * clears the entry when a matching reply arrives and raises MessageSuccessHandler. Each call to
 * RetryMessages resends due entries through WriteMessageHandler until their tries run out, then
 * raises MessageFailedHandler and drops every entry for that node. Adds, removals and retries all
 * lock the one underlying list, so they run one at a time.
 */
using System;
using System.Collections.Generic;
using MRC.CAN;

namespace MRC
{
    public class AckBuffer : System.Collections.CollectionBase
    {
        public void Add(AckMessage aMsg)
        {
            lock (this.List)
                this.List.Add(aMsg);
        }
        /// <summary>
        /// NumTries starts at 1, as if the message had already been sent once, and the first retry
        /// falls due Interval ms later. With NumRetries = 3, RetryMessages resends twice (NumTries
        /// 1 to 2 to 3), and the next timeout after that reports failure. A NumRetries of 0 or 1
        /// means no resend at all.
        /// </summary>
        public void Add(CANMessage Msg, byte Node, int NumRetries, int Interval)
        {
            AckMessage aMsg = new AckMessage();

            aMsg.Node = Node;
            // SeqNo is data byte 0 of the outgoing message; Remove matches a reply on this byte
            // and on the reply's Source against Node.
            aMsg.SeqNo = Msg.Data[0];
            aMsg.NumTries = 1;
            aMsg.RetryCount = NumRetries;
            aMsg.RetryInterval = Interval;
            aMsg.Msg = Msg;
            aMsg.SendTimeStamp = DateTime.Now.AddMilliseconds(Interval);
            lock (this.List)
                this.List.Add(aMsg);
        }
        /// <summary>
        /// Same as the overload above, but it marks the entry as a write and keeps Value with it,
        /// so the success and failure handlers, which receive the whole entry, can read it.
        /// </summary>
        public void Add(CANMessage Msg, byte Node, int NumRetries, int Interval, uint Value)
        {
            AckMessage aMsg = new AckMessage();

            aMsg.Write = true;
            aMsg.Node = Node;
            aMsg.SeqNo = Msg.Data[0];
            aMsg.Value = Value;
            aMsg.NumTries = 1;
            aMsg.RetryCount = NumRetries;
            aMsg.RetryInterval = Interval;
            aMsg.Msg = Msg;
            aMsg.SendTimeStamp = DateTime.Now.AddMilliseconds(Interval);
            lock (this.List)
                this.List.Add(aMsg);
        }
        /// <summary>
        /// Walks backwards so that RemoveAt(i) does not shift entries not yet visited. Every entry
        /// whose Node equals the reply's Source and whose SeqNo equals the reply's Data[0] raises
        /// MessageSuccessHandler and is removed, so duplicates clear together. A reply that matches
        /// nothing changes nothing. Handlers run while the lock is held.
        /// </summary>
        public void Remove(CANMessage Msg)
        {
            int i;
            AckMessage Resp;

            lock (this.List)
            {
                for (i = this.List.Count - 1; i >= 0; i--)
                {
                    Resp = (AckMessage)this.List[i];
                    if (Resp == null)
                    {
                        Console.WriteLine("Remove - Null Ack Message - Index:" + i.ToString() + " List Size:" + this.List.Count.ToString() + " Msg:" + Msg.ToString());
                    }
                    else if ((Resp.Node == Msg.Source) & (Resp.SeqNo == Msg.Data[0]))
                    {
                        if (MessageSuccessHandler != null)
                            MessageSuccessHandler(Resp);

                        this.List.RemoveAt(i);
                    }
                }
            }
        }

        // return the number of messages waiting for a specific node
        public int MessagesForNode(byte Node)
        {
            int iCnt = 0;
            int i;
            AckMessage Resp;

            lock (this.List)
            {
                for (i = this.List.Count - 1; i >= 0; i--)
                {
                    if (i < this.List.Count)
                    {
                        Resp = (AckMessage)this.List[i];
                        if (Resp == null)
                            System.Console.WriteLine("MessagesForNode - Null Ack Message - Index:" + i.ToString() + " List Size:" + this.List.Count.ToString());
                        else
                            if (Resp.Node == Node)
                                iCnt++;
                    }
                }
            }
            return iCnt;
        }

        // delete messages for a specific node
        public void RemoveNodeMsgs(byte Node)
        {
            int i;
            AckMessage Resp;

            // Entries are dropped without calling either handler. RetryMessages calls this while
            // it already holds the lock; a C# lock can be re-entered by the thread that owns it,
            // so this does not block.
            lock (this.List)
            {
                for (i = this.List.Count - 1; i >= 0; i--)
                {
                    Resp = (AckMessage)this.List[i];
                    if (Resp == null)
                        Console.WriteLine("RemoveNodeMsgs - Null Ack Message - Index:" + i.ToString() + " List Size:" + this.List.Count.ToString());
                    else if (Resp.Node == Node)
                        this.List.RemoveAt(i);
                }
            }
        }

        // Retry messages that have timed out
        public void RetryMessages()
        {
            int i;
            AckMessage Resp;

            lock (this.List)
            {
                for (i = this.List.Count - 1; i >= 0; i--)
                {
                    Resp = (AckMessage)this.List[i];
                    if (Resp == null)
                        Console.WriteLine("RetryMessages - Null Ack Message - Index:" + i.ToString() + " List Size:" + this.List.Count.ToString());
                    else
                    {
                        // The clock is read once per entry, and the entry is due once now is at or
                        // past SendTimeStamp.
                        DateTime TimeCheck = DateTime.Now;

                        if (TimeCheck.CompareTo(Resp.SendTimeStamp) >= 0)
                        {
                            // An entry is resent only while NumTries < RetryCount and a writer is
                            // attached; with WriteMessageHandler null, every due entry goes
                            // straight to failure. The next due time is measured from after the
                            // resend.
                            if ((Resp.NumTries < Resp.RetryCount) && (WriteMessageHandler != null))
                            {
                                WriteMessageHandler(Resp.Msg);
                                Resp.SendTimeStamp = DateTime.Now.AddMilliseconds(Resp.RetryInterval);
                                Resp.NumTries++;
                                Console.WriteLine("Retry Msg:" + Resp.Msg.ToString() + " cnt:" + Resp.NumTries.ToString());
                            }
                            else
                            {
                                if (MessageFailedHandler != null)
                                    MessageFailedHandler(Resp);

                                // Failure drops every entry for the same node, not only this one,
                                // while MessageFailedHandler runs once, for the entry that reached
                                // it. Setting i to Count makes the loop's decrement restart the
                                // scan at the new last entry, because the removals may have
                                // shifted the entries below i.
                                this.RemoveNodeMsgs(Resp.Node);
                                i = this.List.Count;
                                Console.WriteLine("Remove Ack Message Cnt:" + this.List.Count.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hooks set by the owner: WriteMessageHandler does the resend, and the other two receive
        /// the finished entry; any hook left null is skipped.
        /// </summary>
        public WriteMessageDelegate WriteMessageHandler;
        public MessageFailedDelegate MessageFailedHandler;
        public MessageSuccessDelegate MessageSuccessHandler;

        public delegate CANResult WriteMessageDelegate(CANMessage Msg);
        public delegate void MessageFailedDelegate(AckMessage AckMsg);
        public delegate void MessageSuccessDelegate(AckMessage AckMsg);
    }

    /// <summary>
    /// One pending entry. RetryMessages updates NumTries and SendTimeStamp in place, so a handler
    /// sees the final counts.
    /// </summary>
    public class AckMessage
    {
        public bool Write = false;      // Message has extended data that needs to be written
        public byte Node = 0;
        public byte SeqNo = 0;          // Byte 0 of related message
        public int RetryCount = 0;      // Number of times to resend the message (0=No retry)
        public int NumTries = 0;        // How many times this message has been sent
        public uint Value = 0;          // Extended Data Fields

        public int RetryInterval = 1000;   // Milliseconds
        public DateTime SendTimeStamp;

        public CANMessage Msg;
    }
}
