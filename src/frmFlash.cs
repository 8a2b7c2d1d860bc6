/*
 * Loads firmware and board settings onto CAN nodes. Data goes out as CAN frames through the
 * WriteMessageHandler delegate, or as framed byte streams on a socket when the interface is the
 * Ethernet variant. Browsing reads an Intel HEX file into a 64 KiB image filled with 0xFF and
 * takes a hardware subtype from it. Begin Flash then sends that image on a separate thread, and
 * the status panel replaces the flash panel while it runs. The command buttons send bootloader,
 * configuration and stop/resume messages to nodes picked in a node selector. Write Configuration
 * packs the chosen type, oscillator and baud settings into a 64-byte block and sends it the same
 * way.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;

using MRC.CAN;
using MRC.ECC;
using CRC;

namespace MRC
{
    public partial class frmFlash : Form
    {
        #region Member Fields

        /// <summary>
        /// The image covers addresses 0 to 0xFFFF, but a flash download starts sending at 0x800, so
        /// bytes below it only count toward the CRC.
        /// </summary>
        private const UInt32 FLASH_ADDRESS_BEGIN = 0x000800;
        private const UInt32 FLASH_ADDRESS_END = 0x00FFFF;
        private const UInt32 FLASH_ARRAY_SIZE = 0x00010000;  // In bytes
        /// <summary>
        /// Value for every byte that no HEX record sets, and for the unused bytes of the
        /// configuration block.
        /// </summary>
        private const byte FILL_VAL = 0xFF;
        private const UInt32 EEPROM_ADDRESS_BEGIN = 0xF00000;
        private const UInt32 EEPROM_ADDRESS_END = 0xF003FF;
        private const UInt32 EEPROM_ARRAY_SIZE = 0x00000400;
        /// <summary>
        /// Offset in the image of the byte read as the firmware's hardware subtype; its codes 1 to
        /// 5 match the ones GetConfigurationHWType writes.
        /// </summary>
        private const UInt32 FLASH_HWTYPE = 0x0814;

        #region Configuration Values

        // Baud Rate Values
        // Reg1, Reg2, Reg3
        // Reg1 is the prescaler P, a time quantum being 2 * (P + 1) oscillator periods; Reg2 and
        // Reg3 set the segments, so that 250 kbaud at 40 MHz is P 4 with 16 quanta, 500 kbaud P 1
        // with 20 and 1 Mbaud P 0 with 20. A 1 Mbaud bit at 33 MHz is 33 periods, an odd number
        // that no whole count of quanta gives, so that entry keeps the 250 kbaud values.
        private readonly byte[, ,] _ConfBaudRate = new byte[,,] 
        {
                { {0x04, 0x97, 0x03 }, {0x01, 0xaf, 0x04 }, {0x00, 0xaf, 0x04} },
                { {0x02, 0xa7, 0x07 }, {0x02, 0x8b, 0x03 }, {0x02, 0xa7, 0x07 } },
                { {0x02, 0xd7, 0x83 }, {0x01, 0xcd, 0x82 }, {0x00, 0xcd, 0x82 } },
        };

        #endregion Configuration Values

        private GenericInterface _interface;
        /// <summary>
        /// Non-null only for the Ethernet interface; each send path tests it to choose socket
        /// framing over CAN frames.
        /// </summary>
        private Socket _ethernetSocket;
        public delegate CANResult WriteMessageDelegate(CANMessage MyMsg);
        /// <summary>
        /// Assigned from outside the form; the bootloader, flash and exit commands call it
        /// directly, so it must be set before those buttons are used.
        /// </summary>
        public WriteMessageDelegate WriteMessageHandler;

        /// <summary>
        /// Static, so it is shared by every instance; it is copied from the text box on the UI
        /// thread before the worker thread reads it.
        /// </summary>
        private static string _fileName;



        /// <summary>
        /// Remembers the last node selection so the next selector dialog opens with it.
        /// </summary>
        private ExtendedNode _LastCommandMask = new ExtendedNode(true);

        /// <summary>
        /// Firmware image indexed by address, refilled on every file read.
        /// </summary>
        byte[] _flashsource = new byte[FLASH_ARRAY_SIZE];
        /// <summary>
        /// Written by the Cancel button on the UI thread and read by the download loop on the
        /// worker thread at the start of each 64-byte block.
        /// </summary>
        private bool _bCancelDownload = false;
        private byte _FirmwareHWSubType;
        /// <summary>
        /// True only after the last file read copied at least one data record; Begin Flash refuses
        /// to start otherwise.
        /// </summary>
        private bool _FlashAvail;

        #endregion Member Fields


        #region Construction

        public frmFlash(GenericInterface CAN_IF)
        {
            InitializeComponent();

            _interface = CAN_IF;
            // Recognises the Ethernet interface by comparing the ToString text with the full class
            // name, which is what Object.ToString returns unless overridden.
            if (CAN_IF.ToString() == "MRC.CAN.CANViewEthernet")
            {
                // Holding the socket switches flashing and configuration writes to Ethernet
                // framing. On that path the status event drives the progress bar, because the path
                // does not hide the panel itself.
                _ethernetSocket = (CAN_IF as CANViewEthernet).skCanViewEthernet;
                (CAN_IF as CANViewEthernet).ECGStatus += SetECGStatus;
            }
        }

        /// <summary>
        /// Handles progress reports from the Ethernet interface, which may arrive off the UI
        /// thread, so it goes through the marshalling setters. Status 1 or 255 ends the operation
        /// and restores the normal panels; any other status carries a percentage.
        /// </summary>
        private void SetECGStatus(byte StatusType, byte PercentComplete)
        {
            if ((StatusType == 1) || (StatusType == 255))
            {
                this.SetProgressVisible(false);
            }
            else
            {
                // Scales the percentage to the 0..65535 range that SetProgressValue expects. For
                // example, 50 gives 3276750 / 100 = 32767, which SetProgressValue turns back into
                // 49 after truncation.
                int value = (PercentComplete * UInt16.MaxValue) / 100;
                SetProgressValue(value);
            }

        }
        #endregion Construction

        #region Button Events

        /// <summary>
        /// Builds a 64-byte block of 0xFF with the hardware type at 0x14 and the three baud
        /// registers at 0x15 to 0x17. On CAN it goes out as one EEPROM block; on Ethernet only its
        /// first 32 bytes are sent.
        /// </summary>
        private void btnConfWrite_Click(object sender, EventArgs e)
        {
            // A flash cancelled before must not stop this write.
            _bCancelDownload = false;
            byte[] empty_block = new byte[64];
            for (int i = 0; i < 64; i++)
            {
                empty_block[i] = FILL_VAL;
            }

            empty_block[0x14] = GetConfigurationHWType(); ;
            this.SetBaudRateRegisters(out empty_block[0x15], out empty_block[0x16], out empty_block[0x17]);


            if (_ethernetSocket == null)
            {
                // HWType 0 and the EEPROM flag make download_flash start at address 0 and send
                // this block in a single pass. That pass is flagged as the last block, since an
                // upper bound of 63 gives a last-block start of 63 - 64 + 1 = 0.
                download_flash(empty_block, 0, true);
            }
            else
            {
                this.ECG_download_config(empty_block);
            }
        }

        /// <summary>
        /// Sends a four-byte command to each of the four masks of a fresh ExtendedNode, then
        /// toggles the PCG. Nothing is sent when no handler is set.
        /// </summary>
        private void ToggleCommunications(bool TurnOff)
        {
            ExtendedNode node = new ExtendedNode(true);
            if (WriteMessageHandler != null)
            {
                //Stop Communications from the various nodes
                for (int i = 0; i < 4; i++)
                {
                    CANMessage MyCANMessage = new CANMessage();
                    MyCANMessage.ID = node.GetMask(i);
                    MyCANMessage.Len = 4;
                    MyCANMessage.MsgType = MsgTypes.EXTENDED;
                    MyCANMessage.Data[0] = 0x00;
                    MyCANMessage.Data[1] = 0x00;
                    if (TurnOff)
                    {
                        MyCANMessage.Data[2] = 0x1E;
                    }
                    else
                    {
                        MyCANMessage.Data[2] = 0x2E;
                    }
                    MyCANMessage.Data[3] = 0xCC;
                    this.WriteMessageHandler(MyCANMessage);
                }
            }

            this.TogglePCGCommunications(TurnOff);
        }

        private void TogglePCGCommunications(bool TurnOff)
        {
            ExtendedNode node = new ExtendedNode(true);

            //Now Toggle PCG Communications
            if (WriteMessageHandler != null)
            {
                CANMessage MyCANMessage = new CANMessage();
                // The PCG is addressed by this fixed extended ID, with command 1 to stop and 2 to
                // resume.
                MyCANMessage.ID = 0xE00000;
                MyCANMessage.Len = 2;
                MyCANMessage.MsgType = MsgTypes.EXTENDED;
                MyCANMessage.Data[0] = 0x00;
                if (TurnOff)
                {
                    MyCANMessage.Data[1] = 0x01;
                }
                else
                {
                    MyCANMessage.Data[1] = 0x02;
                }
                this.WriteMessageHandler(MyCANMessage);
            }
        }

        private void btnStopComms_Click(object sender, EventArgs e)
        {
            ToggleCommunications(true);
        }

        private void btnResumeComms_Click(object sender, EventArgs e)
        {
            ToggleCommunications(false);
        }

        #region Calculate a CRC

        /// <summary>
        /// Bitwise CRC-16 with a start value of 0: each byte moves into the high 8 bits and is
        /// shifted out most significant bit first, folding in 0xA001 whenever the top bits of CRC
        /// and data differ. The range is inclusive and clamped to the array bounds, so an over-long
        /// range is cut off and an empty range returns 0.
        /// </summary>
        ushort calcCRC(byte[] dataArray, int beginAddr, int endAddr)
        {
            ushort crcbit, i, data;
            ushort crc_value = 0;

            int limit = dataArray.GetLowerBound(0);
            if (beginAddr < limit) beginAddr = limit;
            limit = dataArray.GetUpperBound(0);
            if (endAddr > limit) endAddr = limit;

            for (int j = beginAddr; j <= endAddr; ++j)
            {
                data = (ushort)(dataArray[j] << 8);
                for (crcbit = 0; crcbit < 8; ++crcbit)
                {
                    if (((crc_value ^ data) & 0x8000) > 0)
                        crc_value = (ushort)((crc_value << 1) ^ 0xA001);
                    else
                        crc_value = (ushort)(crc_value << 1);
                    data = (ushort)(data << 1);
                }
            }
            return crc_value;
        }
        #endregion Calculate a CRC

        #region Thread Safety Methods

        delegate void SetValueDelegate(int parameter);
        /// <summary>
        /// Takes a value in 0..65535 and shows it as a whole percentage; download_flash passes the
        /// block address, so 0xFFC0 shows as 65472 / 65535 * 100, truncated to 99. Invoke blocks
        /// the calling worker until the UI thread has applied the value.
        /// </summary>
        private void SetProgressValue(int value)
        {
            if (this.InvokeRequired)
            {
                SetValueDelegate del = new SetValueDelegate(SetProgressValue);
                this.Invoke(del, new object[] { value });
            }
            else
            {
                int ProgressValue = (int)((value / 65535.0) * 100);
                this.pbFlashStatus.Value = ProgressValue;
            }
        }

        delegate void SetVisibleDelegate(bool parameter);
        /// <summary>
        /// True puts the status panel in place of the flash panel and disables commands,
        /// configuration and Close so nothing else can start mid-download; false reverses all of
        /// it.
        /// </summary>
        private void SetProgressVisible(bool value)
        {
            if (this.InvokeRequired)
            {
                SetVisibleDelegate del = new SetVisibleDelegate(SetProgressVisible);
                this.Invoke(del, new object[] { value });
            }
            else
            {
                pnlStatus.Visible = value;
                pnlFlash.Visible = !value;
                grpCommands.Enabled = !value;
                grpBoardConfiguration.Enabled = !value;
                btnClose.Enabled = !value;
            }
        }

        #endregion Thread Safety Methods

        private void btnFlash_Click(object sender, EventArgs e)
        {
            if (!_FlashAvail)
            {
                MessageBox.Show("Browse for a firmware file with data first.", "Begin Flash");
                return;
            }
            // Clears any earlier cancel so it cannot stop this run.
            _bCancelDownload = false;
            SetProgressVisible(true);
            // The path is read from the text box again here, so editing it after browsing changes
            // the name sent on Ethernet but not the loaded image.
            _fileName = this.txtFileName.Text;
            // Send mesgs on Seperate Thread
            System.Threading.Thread newThread = new System.Threading.Thread(SendNewFirmware);
            // As a foreground thread it keeps the process alive until the download loop ends.
            newThread.IsBackground = false;
            newThread.Start();
        }

        private void SendNewFirmware()
        {
            // On CAN the worker hides the status panel itself once the loop ends or is cancelled;
            // on Ethernet that waits for SetECGStatus.
            if (_ethernetSocket == null)
            {
                download_flash(_flashsource, _FirmwareHWSubType, false);
                this.SetProgressVisible(false);
            }
            else
            {
                this.ECG_download_flash(_flashsource, _FirmwareHWSubType, false);
            }
        }

        #region Send ECG

        private void ECG_download_flash(byte[] data, byte HWType, bool flash_eeprom)
        {
            int source_size;

            source_size = data.GetUpperBound(0);
            ushort crc_val;
            if (flash_eeprom)
            {
                crc_val = calcCRC(data, 0, (int)(EEPROM_ARRAY_SIZE / 32) - 1);
            }
            else
            {
                crc_val = calcCRC(data, 0, (int)FLASH_ARRAY_SIZE - 1);
            }

            byte[] txdata = new byte[255];
            string filename;
            UInt32 total_count;

            // Keeps only the part after the last backslash; with no backslash, LastIndexOf gives
            // -1 and the whole name is kept.
            filename = _fileName.Substring(_fileName.LastIndexOf('\\') + 1);

            // Counts the image, the name and three more bytes. For a five-character name this is
            // 65536 + 5 + 3 = 65544, written big-endian as 00 01 00 08.
            total_count = FLASH_ARRAY_SIZE + (UInt32)filename.Length + 3;

            txdata[0] = 0x46;
            txdata[1] = (byte)((total_count >> 24) & 0x00FF);
            txdata[2] = (byte)((total_count >> 16) & 0x00FF);
            txdata[3] = (byte)((total_count >> 8) & 0x00FF);
            txdata[4] = (byte)((total_count) & 0x00FF);
            txdata[5] = 0x01;
            // Header layout is 0x46, four count bytes, 0x01 for firmware, the name length, the
            // name and then '*'. Because txdata holds 255 bytes, the header fits only for names up
            // to 247 characters.
            txdata[6] = (byte)filename.Length;
            char[] ansiName = filename.ToCharArray();

            for (int i = 0; i < filename.Length; i++)
            {
                // Each char is cut down to its low byte.
                txdata[7 + i] = (byte)ansiName[i];
            }

            txdata[7 + filename.Length] = (byte)'*';

            byte endcode = 0;
            XOR_CHECKSUM(endcode, txdata, 0, 7 + filename.Length + 1);
            XOR_CHECKSUM(endcode, data, 0, (int)FLASH_ARRAY_SIZE);


            byte[] EndTail = new byte[1];

            EndTail[0] = 0x0D;

            // The header, the whole 64 KiB image and a 0x0D terminator go out as three sends on
            // the same socket, in this order.
            _ethernetSocket.Send(txdata, 0, 7 + filename.Length + 1, SocketFlags.None);
            _ethernetSocket.Send(data, 0, (int)FLASH_ARRAY_SIZE, SocketFlags.None);
            _ethernetSocket.Send(EndTail);

            Application.DoEvents();
        }

        /// <summary>
        /// Uses the same header form as the firmware stream but with type 0x02: count 33, then the
        /// first 32 bytes of the configuration block, then 0x0D at index 38, 39 bytes in all.
        /// </summary>
        private void ECG_download_config(byte[] data)
        {
            byte[] txdata = new byte[39];
            UInt32 total_count;

            total_count = 32 + 1;   // data + 1 byte

            txdata[0] = 0x46;
            txdata[1] = (byte)((total_count >> 24) & 0x00FF);
            txdata[2] = (byte)((total_count >> 16) & 0x00FF);
            txdata[3] = (byte)((total_count >> 8) & 0x00FF);
            txdata[4] = (byte)((total_count) & 0x00FF);
            txdata[5] = 0x02;

            for (int i = 0; i < 32; i++)
            {
                txdata[6 + i] = data[i];
            }

            txdata[38] = 0x0D;

            _ethernetSocket.Send(txdata);
        }

        private void XOR_CHECKSUM(byte chksum, byte[] data, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                chksum ^= data[i];
            }
        }
        #endregion

        /// <summary>
        /// Sends the image as 64-byte blocks, each preceded by a program command on
        /// MSG.msgUpdateFlash. That command carries the subtype, 1 for flash or 2 for EEPROM, the
        /// block address, a last-block flag and the CRC of the whole range. Flash starts at 0x800,
        /// so a 65536-byte image takes (0x10000 - 0x800) / 64 = 992 blocks.
        /// </summary>
        private void download_flash(byte[] data, byte HWType, bool flash_eeprom)
        {
            UInt16 crc_val;
            int max_count = 0;
            UInt32 first_addr = 0;

            max_count = data.GetUpperBound(0);
            if (flash_eeprom)
            {
                first_addr = 0;
                crc_val = calcCRC(data, 0, 31);
            }
            else
            {
                first_addr = FLASH_ADDRESS_BEGIN;
                // Covers 0..0xFFFF, including the bytes below 0x800 that are never sent.
                crc_val = calcCRC(data, 0, 0xFFFF);
            }

            Int_Byte b = new Int_Byte();

            // Only the inner data loop advances i, by 64 per pass. The cancel flag is checked
            // before each block, so a cancel still finishes the block under way.
            for (UInt32 i = first_addr; ((i <= max_count) && (!_bCancelDownload)); )
            {
                SetProgressValue((int)i);
                // * Send PRG (Program Address) command request. 
                CANMessage MyCANMessage = new CANMessage();
                MyCANMessage.ID = MSG.msgUpdateFlash;
                MyCANMessage.Len = 8;
                MyCANMessage.MsgType = MsgTypes.STANDARD;
                // programming command
                MyCANMessage.Data[0] = 0x00;
                MyCANMessage.Data[1] = HWType;   // 0x00 for PCG 

                if (flash_eeprom)
                    MyCANMessage.Data[2] = 0x02;
                else
                    MyCANMessage.Data[2] = 0x01;

                b.i = i;
                MyCANMessage.Data[3] = b.b1;     // MSB of address
                MyCANMessage.Data[4] = b.b0;     // LSB of address
                // 0x00 marks the block that ends at the last array index; for a 65536-byte image
                // it starts at 65535 - 64 + 1 = 0xFFC0. Every other block gets 0xFF. Because 0x800
                // is a multiple of 64, the loop lands exactly on 0xFFC0.
                if (i == (max_count - (8 * 8) + 1))
                    MyCANMessage.Data[5] = 0x00;
                else
                    MyCANMessage.Data[5] = 0xFF;

                // * Data Integrity Check
                b.i = crc_val;
                MyCANMessage.Data[6] = b.b1;    // MSB of checksum of the data blocks 
                MyCANMessage.Data[7] = b.b0;    // LSB of checksum of the data blocks 

                this.WriteMessageHandler(MyCANMessage);
                // Short pause between the command and its data frames.
                Thread.Sleep(5);

                // Data frames use the fixed standard ID 0x7F0, eight frames of eight bytes each
                // per block.
                MyCANMessage.ID = 0x7F0;
                MyCANMessage.Len = 8;
                MyCANMessage.MsgType = MsgTypes.STANDARD;
                // send 64 bytes
                for (int j = 0; j < 8; j++)
                {
                    for (int count = 0; count < MyCANMessage.Len; count++)
                    {
                        MyCANMessage.Data[count] = data[i];
                        i++;
                    }
                    this.WriteMessageHandler(MyCANMessage);
                }

                Application.DoEvents();

                if (flash_eeprom)
                {
                    // No reply is awaited, so these fixed waits are the only pacing between
                    // blocks; EEPROM blocks get the longer one.
                    Thread.Sleep(320);
                }
                else
                {
                    Thread.Sleep(30);
                }


            }  // end for i 
        }

        private void CancelDownload(object sender, EventArgs e)
        {
            _bCancelDownload = true;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog OD = new OpenFileDialog();

            OD.DefaultExt = ".hex";
            OD.Filter = "Firmware Source (.hex)|*.hex";
            DialogResult DR = OD.ShowDialog();

            if (DR == System.Windows.Forms.DialogResult.OK)
            {
                txtFileName.Text = OD.FileName;
                LoadHex();
            }
        }

        /// <summary>
        /// Codes 1 to 5 match GetConfigurationHWType; 0 or anything above 5 shows as Unspecified.
        /// </summary>
        private void LoadHex()
        {
            ReadFirmwareFile();
            this._FirmwareHWSubType = _flashsource[FLASH_HWTYPE];
            switch (_FirmwareHWSubType)
            {
                case (byte)1:
                    this.lblHWType.Text = "ACC";
                    break;
                case (byte)2:
                    this.lblHWType.Text = "SWD";
                    break;
                case (byte)3:
                    this.lblHWType.Text = "RAT"; 
                    break;
                case (byte)4:
                    this.lblHWType.Text = "EDM"; 
                    break;
                case (byte)5:
                    this.lblHWType.Text = "EPM";
                    break;
                default:
                    this.lblHWType.Text = "Unspecified";
                    break;
            }
            lblHWType.Text = "Firmware is for " + lblHWType.Text;

        }
        private void ReadFirmwareFile()
        {


            System.DateTime CurrentTime = System.DateTime.Now;

            System.Diagnostics.Trace.WriteLine(CurrentTime.ToLongTimeString() + " : Firmware Source Read From (" + this.txtFileName.Text + ")");

            StreamReader sr = System.IO.File.OpenText(txtFileName.Text);
            string s;

            IntelData idata = new IntelData();
            int j = 0, i = 0;
            _FlashAvail = false;

            // Refills every byte with 0xFF so nothing from a previous file remains.
            for (i = 0; i < FLASH_ARRAY_SIZE; i++)
            {
                _flashsource[i] = FILL_VAL;
            }

            try
            {
                do
                {
                    s = sr.ReadLine();
                    if (s != null)
                    {
                        // Process each line
                        idata.hexString = s;
                        // Only Intel HEX data records (type 0) are copied, at their 16-bit address
                        // offset. Other record types are skipped, including any extended address
                        // records, and so are records starting at 0xFFFF or above.
                        if ((idata.Type == 0) && (idata.Address < FLASH_ADDRESS_END))
                        {
                            j = (int)idata.Address;
                            for (i = 0; i < idata.ByteCount; i++)
                            {
                                _flashsource[j] = idata.Data[i];
                                j++;
                            }
                            // Set by any data record, and cleared above when another file is read.
                            _FlashAvail = true;
                        }

                    }
                } while (s != null);
            }
            finally
            {
                sr.Close();
            }
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToLongTimeString() + " : Firmware Read Completed");
        }

        #endregion Button Events

        #region BootLoader Commands
        private void btnBootloaderEnter_Click(object sender, EventArgs e)
        {
            // The selector opens with the last mask, and on OK its mask is kept. Each of the four
            // groups with at least one node selected then gets one extended message addressed by
            // that group's mask.
            frmNodeSelector Selector = new frmNodeSelector(_LastCommandMask.Mask);

            Selector.ShowDialog(this);
            if (Selector.DialogResult == DialogResult.OK)
            {
                _LastCommandMask = Selector.NodeMask;
                for (int index = 0; index < 4; index++)
                {
                    if (_LastCommandMask.GetCount(index) > 0)
                    {
                        CANMessage MyCANMessage = new CANMessage();
                        MyCANMessage.ID = _LastCommandMask.GetMask(index);
                        MyCANMessage.Len = 5;
                        MyCANMessage.MsgType = MsgTypes.EXTENDED;
                        MyCANMessage.Data[0] = 0x00;
                        MyCANMessage.Data[1] = 0x00;
                        // Bytes 00 00 BE CC 00 ask for bootloader mode; configuration mode uses
                        // AE, and stop/resume use 1E/2E, in the same position.
                        MyCANMessage.Data[2] = 0xBE;
                        MyCANMessage.Data[3] = 0xCC;
                        MyCANMessage.Data[4] = 0x00;

                        this.WriteMessageHandler(MyCANMessage);
                    }
                }
            }
        }

        private void btnBootloaderExit_Click(object sender, EventArgs e)
        {

            CANMessage MyCANMessage = new CANMessage();
            MyCANMessage.ID = MSG.msgUpdateFlash;
            MyCANMessage.Len = 3;
            MyCANMessage.MsgType = MsgTypes.STANDARD;
            MyCANMessage.Data[0] = 0x00;
            MyCANMessage.Data[1] = 0x00;
            // Same ID as the program command, with 4 in byte 2 instead of 1 or 2.
            MyCANMessage.Data[2] = 0x04;
            this.WriteMessageHandler(MyCANMessage);
        }

        private void btnConfigEnter_Click(object sender, EventArgs e)
        {
            frmNodeSelector Selector = new frmNodeSelector(_LastCommandMask.Mask);

            Selector.ShowDialog(this);
            if (Selector.DialogResult == DialogResult.OK)
            {
                _LastCommandMask = Selector.NodeMask;
                for (int index = 0; index < 4; index++)
                {
                    if (_LastCommandMask.GetCount(index) > 0)
                    {
                        CANMessage MyCANMessage = new CANMessage();
                        MyCANMessage.ID = _LastCommandMask.GetMask(index);
                        MyCANMessage.Len = 4;
                        MyCANMessage.MsgType = MsgTypes.EXTENDED;
                        MyCANMessage.Data[0] = 0x00;
                        MyCANMessage.Data[1] = 0x00;

                        MyCANMessage.Data[2] = 0xAE;
                        MyCANMessage.Data[3] = 0xCC;

                        this.WriteMessageHandler(MyCANMessage);
                    }
                }
            }
        }

        #endregion Bootloader Commands
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmFlash_Load(object sender, EventArgs e)
        {
            // Moves the status panel onto the flash panel's position so SetProgressVisible swaps
            // the two in place.
            pnlStatus.Top = pnlFlash.Top;
        }

        #region Hardware Configuration

        private byte GetConfigurationHWType()
        {
            // Stays 0 when no type is checked; rbConfACC starts checked.
            byte result = 0x00;
            if (rbConfACC.Checked)
                result = 0x01;
            else if (rbConfSWD.Checked)
                result = 0x02;
            else if (rbConfRAT.Checked)
                result = 0x03;
            else if (rbConfEDMIO.Checked)
                result = 0x04;
            else if (rbConfEPM.Checked)
                result = 0x05;

            return result;
        }

        private void SetBaudRateRegisters(out byte Reg1, out byte Reg2, out byte Reg3)
        {
            int oscset = 0;
            int baudset = 0;

            // 40 MHz and 250 kbaud are index 0, the defaults when nothing else is checked. For
            // example, 33 MHz with 500 kbaud reads _ConfBaudRate[1,1] and gives 0x02, 0x8B, 0x03.
            if (rbConf33mhz.Checked) { oscset = 1; } else if (rbConf24mhz.Checked) { oscset = 2; }
            if (rbConfBaud500k.Checked) { baudset = 1; } else if (rbConfBaud1M.Checked) { baudset = 2; }

            Reg1 = _ConfBaudRate[oscset, baudset, 0];
            Reg2 = _ConfBaudRate[oscset, baudset, 1];
            Reg3 = _ConfBaudRate[oscset, baudset, 2];
        }
        #endregion Hardware Configuration

        private void frmFlash_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // KeyPreview lets the form see F1 before its controls do. The help path is the
                // executable path lowercased, so the replacements match regardless of case, with
                // mrc.exe swapped for mrc.chm. Dropping \bin\debug or \bin\release lets a build
                // run from the project tree find the file in the project directory.
                string filename = Application.ExecutablePath.ToLower().Replace("mrc.exe", "mrc.chm");


                filename = filename.Replace(@"\bin\debug", "");
                filename = filename.Replace(@"\bin\release", "");
                Help.ShowHelp(this, "file://" + filename, "Firmware_Tools.html");
            }
        }

        private void frmFlash_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribes the status handler so the interface stops calling into a closed form.
            if (_interface.ToString() == "MRC.CAN.CANViewEthernet")
            {
                (_interface as CANViewEthernet).ECGStatus -= SetECGStatus;
            }

            // Sends the resume messages on every close, provided a handler is set, so nodes
            // stopped from here start communicating again.
            ToggleCommunications(false);
        }
    }
}
