/*
 * Polls CAN nodes 1 to 96 one at a time on a separate thread by requesting each node's ZoneStatus
 * parameter, index 1, through the ReadParameter delegate and waiting for an acknowledgement.
 * Results arrive asynchronously: MessageSuccess and MessageFailed, called from outside, record the
 * acknowledged or failed node in volatile fields that the worker busy-waits on, and Cancel stops
 * the scan. ReadParameter must be assigned before ScanNetwork is called.
 */
using System;
using System.Threading;
using MRC.ECC;

namespace MRC
{
    class clsScanNodes
    {
        private byte _currentNode = 1;
        private AckBuffer _AckBuffer;
        private ParameterList _paramList;
        private CANNetwork _canNetworkInfo;

        public delegate byte ReadParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index);

        public ReadParameterDelegate ReadParameter;
        /// <summary>
        /// Hold the node last reported as failed and as acknowledged; volatile so the spinning
        /// loops see writes made on other threads.
        /// </summary>
        private volatile byte _cancelNode;
        private volatile byte _continueNode;
        private volatile bool _cancel;

        public clsScanNodes(AckBuffer Buffer, CANNetwork NetworkInfo, ParameterList ParamInfo)
        {
            _AckBuffer = Buffer;
            _canNetworkInfo = NetworkInfo;
            _paramList = ParamInfo;
        }

        public void ScanNetwork()
        {
            // IsBackground false keeps the process alive until the scan ends or is cancelled; the
            // call itself returns at once.
            Thread t = new Thread(ScanNetworkWrk);
            t.IsBackground = false;
            t.Start();
        }

        private void ScanNetworkWrk()
        {
            _cancel  = false;
            _currentNode = 1;
            int reads = 0;
            int misses = 0;
            ExtendedNode nodeMask = new ExtendedNode();
            DateTime tstart = DateTime.Now ;
            for (byte i = 1; i < 97; i++)
            {
                nodeMask.Node = i;
                reads = 0;
                // Waits until the acknowledgement buffer holds no pending messages for the
                // previous node.
                WaitForCurrentNode(false);
                if (_cancelNode == _currentNode)
                {
                    _currentNode = 0;
                }
                _cancelNode = 0;
                _currentNode = i;
                reads = 0;
                // Throttles while more than four messages are pending, leaving early if the scan
                // is cancelled or this node is reported failed.
                while (_AckBuffer.Count > 4)
                {
                    if (_cancel | _cancelNode == _currentNode)
                    {
                        break;
                    }
                    reads = 0;
                };
                // If a failure for this node has already arrived, no request is sent and tstart
                // keeps its earlier value, so the wait below is timed from the previous request.
                if (_cancelNode != _currentNode)
                {
                    ReadParameter(nodeMask, PARAM.ZoneStatus, 1);
                    tstart = DateTime.Now;
                    reads++;
                }
                // Spins until this node is acknowledged or 5000 ms pass after the request;
                // CompareTo below 1 means the deadline has not yet passed.
                do
                {
                } while ((!(_continueNode == _currentNode)) & DateTime.Now.CompareTo(tstart.AddMilliseconds(5000)) < 1);

                // A node that did not acknowledge is counted; two misses in a row skip ahead or
                // cancel the scan.
                if (_continueNode != _currentNode)
                {
                    _cancelNode = _currentNode;
                    misses++;
                    if (misses > 1)
                    {
                        if (_currentNode < 73)
                        {
                            // With misses at nodes 10 and 11, i becomes 72 and the loop increment
                            // resumes the scan at node 73.
                            i = 72;
                            misses = 0;
                        }
                        else
                        {
                            _cancel = true;
                        }
                    }
                }
                else
                {
                    misses = 0;
                }

                if (_cancel)
                {
                    break;
                }
            }
            // Lets the last node's pending messages clear before the thread ends.
            WaitForCurrentNode(false);
        }

        private void WaitForCurrentNode(bool bWriting)
        {
            // A current node of 0 skips the wait.
            if (_currentNode > 0)
            {
                while (_AckBuffer.MessagesForNode(_currentNode) > 0)
                {
                    if (_cancel)
                    {
                        return;
                    }
                }

            }
        }
        /// <summary>
        /// Marking this node makes the throttle loop exit and skips the request when it is the node
        /// being scanned.
        /// </summary>
        public void MessageFailed(AckMessage aMsg)
        {
            _cancelNode = aMsg.Node;
        }

        public void MessageSuccess(AckMessage aMsg)
        {
            _continueNode = aMsg.Node;
        }

        public void Cancel()
        {
            _cancel = true;
        }

    }
}
