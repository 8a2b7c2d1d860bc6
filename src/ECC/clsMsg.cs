namespace MRC.ECC
{
    /// <summary>
    /// Bits 24 to 27 of a PLC-to-peer ID select one of four pages. The low 24 bits hold one bit per
    /// node, NODE_PAGE_SIZE nodes to a page.
    /// </summary>
    class MSG
    {
        public const uint PLC_2_PEER = 0x10000000;
        public const uint PAGE0 = 0x11000000;
        public const uint PAGE0_ALL = 0x11FFFFFF;
        public const uint PAGE1 = 0x12000000;
        public const uint PAGE1_ALL = 0x12FFFFFF;
        public const uint PAGE2 = 0x14000000;
        public const uint PAGE2_ALL = 0x14FFFFFF;
        public const uint PAGE3 = 0x18000000;
        public const uint PAGE3_ALL = 0x18FFFFFF;
        public const uint PAGE_ALL = 0x1FFFFFFF;
        /// <summary>
        /// The number of node bits on each page. ConvertNode uses it to split a node number into a
        /// page and a bit.
        /// </summary>
        public const uint NODE_PAGE_SIZE = 24;

        public const uint msgGlobalJogReq = 0x280;      // Software Product to PLC and Slaves
        public const uint msgGlobalFltResetReq = 0x2C0; // Software Product to PLC and Slaves

        public const byte msgHeartBeat = 0x10;          // LeadOut -> Software Product
        public const byte msgHeartBeatACK = 0x20;       // LeadOut <- Software Product
        public const byte msgPkgXferLeadEdge = 0x31;
        public const byte msgPkgXferTrailEdge = 0x32;
        public const byte msgPkgXferLeadEdgeConf = 0x33;
        public const byte msgDebugDataReq = 0x3E;
        public const byte msgDebugDataResp = 0x3F;
        public const byte msgACK = 0x50;


        /* Chain ACK */
        public const byte msgChainAckPLC = 0x60;
        public const byte msgChainAckPCG = 0x61;

        /* SWD Debug & Diagnostics */
        public const byte msgSWDDvtCmd = 0x72;
        public const byte msgSWDDvtCmdAck = 0x73;
        public const byte msgSWDDvtStatus = 0x74;
        public const byte msgDvtInitCmd = 0x75;			//Switch sends Cmd to nodes to initiate DVT process
        public const byte msgSWDDvtInitAck = 0x76;		//Node sends Ack to Switch that it received DVT init msg

        public const byte msgPLCFaultType = 0x81;
        public const byte msgPLCWarningType = 0x82;
        public const byte msgPLCZoneStatusType = 0x83;
        public const byte msgPLCFullStatusType = 0x84;
        public const byte msgPLCDvtReq = 0x85;
        public const byte msgPLCDvtCnf = 0x86;
        public const byte msgPLCSendLeadEdgeID = 0x87;            /* Leadout to Switch */
        public const byte msgPLCSendTrailEdgeID = 0x88;           /* Leadout to Switch */
        public const byte msgPLCMinimumGapDetected = 0x89;        /* Leadout to Switch */
        public const byte msgPLCMissingPkgInTracking = 0x8A;      /* Leadout to Switch */
        public const byte msgPLCMUZErrorInTracking = 0x8B;	      /* Leadout to Switch */
        public const byte msgPLCDiscardPkgFIFOFull = 0x8C;	      /* Leadout to Switch, FW-7257 */
        public const byte msgPLCResettableFault = 0x8D;	      /* Leadout to Switch, FW-7257 */

        public const byte msgPeerData2PLC = 0x90;		// Switch to all nodes, FW-7257
        public const byte msgPeerData2PCG = 0x91;		// Switch to all nodes, FW-7257

        /* Debug Messages */
        public const byte msgDynGapDebugMsg = 0xA4;           /* SWD to PCG */
        public const byte msgTrackDebugInfoLeadInMsg = 0xA5;  /* Leadout to PCG */
        public const byte msgTrkDebugInfoLeadOutMsg = 0xA6;   /* Leadout to PCG */
        public const byte msgRatXferDebugMsg = 0xA7;          /* Leadout to Switch */
        public const byte msgTrkDebugInfoTrailInMsg = 0xA8;   /* Leadout to Switch */
        public const byte msgTrkDebugDvtCnfOutMsg = 0xA9;     /* Leadout to Switch */
        public const byte msgSWDDebugSkipDvtOutMsg = 0xAA;    /* SWD to Switch */
        public const byte msgSWDDebugPkgIDQOutMsg = 0xAB;     /* SWD to Switch */
        public const byte msgSWDDebugDvtReqOutMsg = 0xAC;     /* Switch to Switch */

        public const byte msgPLCWriteParams = 0xB0;
        public const byte msgPLCReadParams = 0xB1;
        public const byte msgIOHeartBeat = 0xC0;
        public const byte msgIOHeartBeatAck = 0xC1;

        public const byte msgPLCPassThru = 0xC2;
        public const byte msgPLCPassThruAck = 0xC3;
        /// <summary>
        /// These values overlap the command values above, such as 0x10 and 0x20. They are read from
        /// a different position or context, not as byte 0 commands.
        /// </summary>
        public const byte msgPLCextSetData = 0x00;
        public const byte msgPCGextSetData = 0x10;
        public const byte msgPLCextGetData = 0x40;
        public const byte msgPCGextGetData = 0x50;
        public const byte msgPLCDvtResp = 0x07;
        public const byte msgPLCNewPkgResp = 0x20;

        /// <summary>
        /// Same value as msgGlobalJogReq, so both names match the same message ID.
        /// </summary>
        public const uint msgGlobalCmdReq = 0x280;      // Software Product to PLC and Slaves
        public const uint msgAutoAddrsReq = 0x300;
        public const uint msgUpdateFlash = 0x7C0;
    }

    class PARAM
    {
        public const byte ZoneStatus = 0x7A;
        public const byte ZoneWarning = 0x7B;
        public const byte ZoneFaults = 0x7C;
    }
}
