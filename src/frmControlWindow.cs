/*
 * Shows a diagnostic window for one CAN node, with an ECC layout or an EDM IO layout chosen from
 * the node number and later from parameter 121 index 1. Setting ThisDeviceType builds the matching
 * screen of StatusLabel indicators. For ECC that is four control-point columns of seventeen flags;
 * for EDM IO it is eight inputs and four clickable outputs. NewMessageHandler is given bus
 * messages and, by command and ID, updates those indicators or stores a value into the shared
 * CANNetwork. While the Control box is ticked, EDM IO input reports and output clicks send the
 * current output bits through WriteMessageHandler.
 */
namespace MRC {
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;


  /// <summary>
  ///   Diagnostic window for a single node on the CAN network.
  /// </summary>

  public class frmControlWindow : Form {
    /// <summary>
    /// The values sit in the top three bits of a 32-bit word, so UpdateParameter can compare them
    /// directly with Value &amp; 0xE0000000.
    /// </summary>
    public enum DeviceType {
      ECC = 0x20000000,
      EDM_IO = 0x40000000
    }

    /// <summary>
    ///   Where this form looks to get parameter values.
    /// </summary>
    public ReadParameterDelegate ReadParameterHandler;
    public ReadBufferDelegate ReadBufferHandler;

    public WriteParameterDelegate WriteParameterHandler;
    /// <summary>
    /// SendEDMOutputMessage sends its frames through this; while it is null, nothing is sent.
    /// </summary>
    public WriteMessageDelegate WriteMessageHandler;

    /// <summary>
    ///   Read Parameter delegate
    ///   Start with node mask
    ///   Walk the node mask byte to determine if the node is represented
    ///      Save the response if the node is represented
    ///      if the node isnt represented, set node position in mask to 0
    ///   
    /// </summary>
    /// <param name="NodeMask"></param>
    /// <param name="Parameter"></param>
    /// <param name="Index"></param>
    /// <returns></returns>
    public delegate byte ReadParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index);

    public delegate bool ReadBufferDelegate(byte AckNode, byte AckSeqNo);
    
    public delegate bool WriteParameterDelegate(ExtendedNode nodeMask, int Parameter, int Index, uint value);


    public delegate CAN.CANResult WriteMessageDelegate(CAN.CANMessage MyMsg);

    /// <summary>
    ///   Which device type is this window dealing with
    /// </summary>

    private DeviceType _deviceType = new DeviceType();

    /// <summary>
    /// Shared network model; the command 88 handler writes into its per-node parameter entries.
    /// </summary>
    private CANNetwork _can;
    /// <summary>
    /// Node number this window serves; incoming messages are matched against it in Destination or
    /// Data[0].
    /// </summary>
    private byte _thisNode = new byte();
    private uint _thisNodeMask = new uint();
    /// <summary>
    /// The low four bits hold the EDM IO outputs, bit 0 for Output 1 through bit 3 for Output 4.
    /// They are changed by clicks and by 0x640 messages, and sent out by SendEDMOutputMessage.
    /// </summary>
    private byte _OutputStates = 0;
    /// <summary>
    /// One list per control point, CP1 to CP4, each filled by BuildCP with seventeen StatusLabels
    /// in mask order, so the last entry is the EM indicator. The entries stay null until the ECC
    /// screen is built.
    /// </summary>
    private ArrayList[] _CPIn = new ArrayList[4];
    private ArrayList[] _CPOut = new ArrayList[4];
    /// <summary>
    /// Eight input indicators in bit order: index i follows bit i of Data[4] in a command 104
    /// report.
    /// </summary>
    private ArrayList _InputLEDs;
    /// <summary>
    /// Four clickable output indicators, index 0 to 3 for masks 1 to 8.
    /// </summary>
    private ArrayList _OutputLEDs;

    private IContainer components = null;
    /// <summary>
    /// The Control box: while it is ticked, input reports are answered and output clicks are acted
    /// on.
    /// </summary>
    private CheckBox chkRespond;
    private Panel pnlECC;
    private Label lblCP1;
    private Label lblCP4;
    private Label lblCP3;
    private Label lblCP2;

    public frmControlWindow(byte Node, CANNetwork CANInfo) : base() {
      InitializeComponent();
      _thisNode = Node;
      // Gives the node's bit counting from 1; for example node 3 gives 2^2 = 4, while node 0 gives
      // 0.5, which truncates to 0.
      _thisNodeMask = (uint) Math.Pow(2, Node - 1);
      _can = CANInfo;
      Text = "Node " + Node.ToString() + " Diagnostic Window";
      // Nodes above 24 start as EDM IO and the rest as ECC. _deviceType begins as 0, which matches
      // neither value, so this first assignment always builds a screen; parameter 121 can switch
      // it later.
      if (Node > 24) {
        ThisDeviceType = DeviceType.EDM_IO;
      } else {
        ThisDeviceType = DeviceType.ECC;
      }
    }

    /// <summary>
    ///   Sets up the window based on the type of device
    /// </summary>
    public DeviceType ThisDeviceType {
      get { return _deviceType; }
      set {
        // Only a change of type rebuilds anything. A value that is neither ECC nor EDM_IO is
        // stored but builds no screen and leaves the panel as it was.
        if (value != _deviceType) {
          _deviceType = value;
          // The ECC indicators live on pnlECC, so the panel must be shown; EDM IO indicators are
          // added straight to the form, so the panel is hidden for that layout.
          if (_deviceType == DeviceType.ECC) {
            pnlECC.Visible = true;
            BuildECCScreen(5, 5);
          } else if (_deviceType == DeviceType.EDM_IO) {
            pnlECC.Visible = false;
            BuildEDMIOScreen(5, 5);
          }
        }
      }
    }


    /// <summary>
    /// The x and y arguments are replaced by positions just under the CP1 to CP4 headings, so each
    /// column lines up with its heading; with the designer values, CP1 starts at (124, 27). Only
    /// CP1 gets text captions, which sit to its left.
    /// </summary>
    private void BuildECCScreen(int x, int y) {
      x = lblCP1.Location.X;
      y = lblCP1.Location.Y + lblCP1.Height;
      BuildCP(x, y, ref _CPIn[0], true);
      x = lblCP2.Location.X;
      y = lblCP2.Location.Y + lblCP1.Height;
      BuildCP(x, y, ref _CPIn[1], false);
      x = lblCP3.Location.X;
      y = lblCP3.Location.Y + lblCP1.Height;
      BuildCP(x, y, ref _CPIn[2], false);
      x = lblCP4.Location.X;
      y = lblCP4.Location.Y + lblCP1.Height;
      BuildCP(x, y, ref _CPIn[3], false);
    }

    /// <summary>
    /// Puts a new list into cpnum, replacing whatever the slot held. It stacks seventeen 50 by 20
    /// indicators 25 pixels apart, with masks doubling from 1 to 65536 in the order shown.
    /// </summary>
    private void BuildCP(int baseX, int baseY, ref ArrayList cpnum, bool bAddText) {
      int LedHeight = 20;
      int LedWidth = 50;
      int LedVerticalOffset = 5;
      int LedHorizontalOffset = 5;

      cpnum = new ArrayList();

      Color LabelBackgroundOn = Color.Lime;
      Color LabelForegroundOn = Color.Black;
      // Captions run from the panel's left edge to 5 pixels short of the indicator column; for CP1
      // at x 124, that makes them 119 pixels wide.
      int xstart = 0;
      int xpos = baseX - LedHorizontalOffset;
      int x = baseX;
      int y = baseY;
      // Slave Zone Enabled
      cpnum.Add(CreateCPLabel("SZN", x, y, LedWidth, LedHeight, 1u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Slave Zone Enabled", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Gap Being Pulled
      cpnum.Add(CreateCPLabel("GAP", x, y, LedWidth, LedHeight, 2u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Gap Being Pulled", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Zone Runon Lead
      cpnum.Add(CreateCPLabel("ZRL", x, y, LedWidth, LedHeight, 4u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Zone Runon Lead", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Zone Runon Trail
      cpnum.Add(CreateCPLabel("ZRT", x, y, LedWidth, LedHeight, 8u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Zone Runon Trail", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Photoeye Status
      cpnum.Add(CreateCPLabel("PES", x, y, LedWidth, LedHeight, 16u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Photoeye Status", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Braking Speed
      cpnum.Add(CreateCPLabel("BRK", x, y, LedWidth, LedHeight, 32u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Braking Speed", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Send In Progress
      cpnum.Add(CreateCPLabel("SIP", x, y, LedWidth, LedHeight, 64u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Send In Progress", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Ready To Send
      cpnum.Add(CreateCPLabel("RTS", x, y, LedWidth, LedHeight, 128u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Ready To Send", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Faulted Status
      cpnum.Add(CreateCPLabel("FLT", x, y, LedWidth, LedHeight, 256u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Faulted Status", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Occupied Status
      cpnum.Add(CreateCPLabel("OCC", x, y, LedWidth, LedHeight, 512u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Occupied Status", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Merge Release Status
      cpnum.Add(CreateCPLabel("REL", x, y, LedWidth, LedHeight, 1024u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Merge Release Status", xstart, y, xpos, LedHeight);
      }

      y += LedHeight + LedVerticalOffset;

      // Minimum Speed
      cpnum.Add(CreateCPLabel("MIN", x, y, LedWidth, LedHeight, 2048u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Minimum Speed", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Maximum Speed
      cpnum.Add(CreateCPLabel("MAX", x, y, LedWidth, LedHeight, 4096u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Maximum Speed", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Accumulated
      cpnum.Add(CreateCPLabel("ACC", x, y, LedWidth, LedHeight, 8192u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Accumulated", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Receive In Progress
      cpnum.Add(CreateCPLabel("RIP", x, y, LedWidth, LedHeight, 16384u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Receive In Progress", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Ready To Receive
      cpnum.Add(CreateCPLabel("RTR", x, y, LedWidth, LedHeight, 32768u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Ready To Receive", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // Energy Man Wakeup Value
      cpnum.Add(CreateCPLabel("EM", x, y, LedWidth, LedHeight, 65536u, LabelBackgroundOn, LabelForegroundOn));
      if (bAddText) {
        AddLabel("Energy Man Wakeup Value", xstart, y, xpos, LedHeight);
      }
      y += LedHeight + LedVerticalOffset;

      // CreateCPLabel does not put its label in any container, so the indicators only appear once
      // they are added to pnlECC here.
      foreach (StatusLabel Lbl in cpnum) {
        pnlECC.Controls.Add(Lbl);
      }

      // Only the captioned column resizes the form. Rows start at y 27 and y ends at 27 + 17 × 25
      // = 452, so with the designer checkbox height of 17 the form becomes 509 high.
      if (bAddText) {
        Height = y + chkRespond.Height + 40;
      }
    }

    /// <summary>
    /// Adds a right-aligned caption to pnlECC, so its text ends right beside the indicator it
    /// names.
    /// </summary>
    private Label AddLabel(string text, int x, int y, int width, int height) {
      Label NewLabel = new Label();
      NewLabel.Text = text;
      NewLabel.AutoSize = false;
      NewLabel.TextAlign = ContentAlignment.MiddleRight;
      NewLabel.Location = new Point(x, y);
      NewLabel.Size = new Size(width, height);
      NewLabel.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
      pnlECC.Controls.Add(NewLabel);
      return NewLabel;
    }

    /// <summary>
    /// Sets the off colours to dark grey and white and the on colours to the given ones; the caller
    /// must place the label in a container itself.
    /// </summary>
    private StatusLabel CreateCPLabel(string text, int x, int y, int width, int height, uint mask, Color BackGroundOn, Color ForeGroundOn) {
      StatusLabel SL = new StatusLabel();
      SL.Text = text;
      SL.Mask = mask;
      SL.Location = new Point(x, y);
      SL.Size = new Size(width, height);
      SL.BackColorOn = BackGroundOn;
      SL.ForeColorOn = ForeGroundOn;
      SL.BackColorOff = Color.DarkGray;
      SL.ForeColorOff = Color.White;
      SL.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
      return SL;
    }

    /// <summary>
    /// Lays out eight inputs (masks 1 to 128) in two columns of four, and below them four outputs
    /// (masks 1 to 8) in two columns of two. With base 5, inputs fill rows y 5 to 80 at x 5 and 60,
    /// and outputs start at 5 + 4 × 25 + 5 = 110.
    /// </summary>
    private void BuildEDMIOScreen(int baseX, int baseY) {
      int x;
      int y;
      int LedHeight = 20;
      int LedWidth = 50;
      int LedVerticalOffset = 5;
      int LedHorizontalOffset = 5;
      Color LabelBackgroundOn = Color.Lime;
      Color LabelForegroundOn = Color.Black;

      _InputLEDs = new ArrayList();

      // Setup Inputs
      x = baseX;
      y = baseY;
      _InputLEDs.Add(CreateNewStatusLabel("Input 1", x, y, LedWidth, LedHeight, 1u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;
      _InputLEDs.Add(CreateNewStatusLabel("Input 2", x, y, LedWidth, LedHeight, 2u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;
      _InputLEDs.Add(CreateNewStatusLabel("Input 3", x, y, LedWidth, LedHeight, 4u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;
      _InputLEDs.Add(CreateNewStatusLabel("Input 4", x, y, LedWidth, LedHeight, 8u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;

      x = baseX + LedWidth + LedHorizontalOffset;
      y = baseY;
      _InputLEDs.Add(CreateNewStatusLabel("Input 5", x, y, LedWidth, LedHeight, 16u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;
      _InputLEDs.Add(CreateNewStatusLabel("Input 6", x, y, LedWidth, LedHeight, 32u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;
      _InputLEDs.Add(CreateNewStatusLabel("Input 7", x, y, LedWidth, LedHeight, 64u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;
      _InputLEDs.Add(CreateNewStatusLabel("Input 8", x, y, LedWidth, LedHeight, 128u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;

      // Switch for the Outputs
      LabelBackgroundOn = Color.Red;
      LabelForegroundOn = Color.White;
      _OutputLEDs = new ArrayList();

      x = baseX;
      y = baseY + (LedHeight + LedVerticalOffset) * 4 + LedVerticalOffset;

      _OutputLEDs.Add(CreateNewStatusLabel("Output 1", x, y, LedWidth, LedHeight, 1u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;
      _OutputLEDs.Add(CreateNewStatusLabel("Output 2", x, y, LedWidth, LedHeight, 2u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;

      x = baseX + LedWidth + LedHorizontalOffset;
      y = baseY + (LedHeight + LedVerticalOffset) * 4 + LedVerticalOffset;

      _OutputLEDs.Add(CreateNewStatusLabel("Output 3", x, y, LedWidth, LedHeight, 4u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;
      _OutputLEDs.Add(CreateNewStatusLabel("Output 4", x, y, LedWidth, LedHeight, 8u, LabelBackgroundOn, LabelForegroundOn));
      y += LedHeight + LedVerticalOffset;
      // Only outputs react to clicks; their masks match the bits of _OutputStates that
      // _ledOutput_Click toggles.
      foreach (StatusLabel o in _OutputLEDs) {
        o.Click += _ledOutput_Click;
      }

      // With base 5, the form becomes 10 + 100 + 15 = 125 wide and 10 + 180 + 30 = 220 high.
      Width = baseX * 2 + LedWidth * 2 + LedVerticalOffset * 3;
      Height = baseY * 2 + LedHeight * 9 + LedVerticalOffset * 6;
    }

    /// <summary>
    /// Same as CreateCPLabel, except that the indicator is added straight to the form rather than
    /// to pnlECC, which is hidden in the EDM IO layout.
    /// </summary>
    private StatusLabel CreateNewStatusLabel(string text, int x, int y, int width, int height, uint mask, Color BackGroundOn, Color ForeGroundOn) {
      StatusLabel SL = new StatusLabel();
      SL.Text = text;
      SL.Mask = mask;
      SL.Location = new Point(x, y);
      SL.Size = new Size(width, height);
      SL.BackColorOn = BackGroundOn;
      SL.ForeColorOn = ForeGroundOn;
      SL.BackColorOff = Color.DarkGray;
      SL.ForeColorOff = Color.White;
      SL.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
      Controls.Add(SL);
      return SL;
    }


    /// <summary>
    ///   Sets the state of the ECC diagnostic window flags
    /// </summary>
    /// <param name="InputFlags"></param>
    /// <param name="CP"></param>
    /// <param name="StatusFlagsByte0"></param>
    /// <param name="StatusFlagsByte1"></param>
    /// <param name="EM"></param>
    private void SetHeartBeatFlags(bool InputFlags, byte CP, byte StatusFlagsByte0, byte StatusFlagsByte1, byte EM) {
      // Set the flags on the screen.
      int ArrayID = CP - 1;
      // Byte 1 is the high byte: for example, byte 1 = 0x02 and byte 0 = 0x10 give 0x0210. CP must
      // be 1 to 4, and the ECC screen must be built, or the _CPIn lookup fails.
      uint StatusFlags = (uint) StatusFlagsByte1 << 8;
      StatusFlags |= (uint) StatusFlagsByte0;
      // The last entry in the column is the EM indicator, which shows the EM byte as text.
      if (InputFlags) {
        ((Label) _CPIn[ArrayID][_CPIn[ArrayID].Count - 1]).Text = EM.ToString();
      }
      // Every indicator in the column is given the same 16-bit word and keeps its own Mask.
      foreach (StatusLabel BIT in _CPIn[ArrayID]) {
        BIT.Value = StatusFlags;
      }

    }

    /// <summary>
    ///   This gets called each time a new message is received from the CAN bus.
    ///   Figure out if this message is for us and the take appropriate action.
    /// </summary>
    /// <param name="NewMsg"></param>
    public void NewMessageHandler(CAN.CANMessage NewMsg) {
      // Only standard-ID frames are handled; anything else is ignored.
      if (NewMsg.MsgType == CAN.MsgTypes.Std_ID) {
        if (_deviceType == DeviceType.ECC) {
          // When addressed to this node, command 88 stores Data[0] as parameter 9 at index
          // Data[2]. When Data[0] names this node, it refreshes control point Data[2], with
          // Data[4] as the high flag byte, Data[5] as the low one and Data[3] as EM.
          if (NewMsg.Command == 88) {
            if (_thisNode == NewMsg.Destination) {
              _can[_thisNode].Parameter[(byte)9].Index[NewMsg.Data[2]].Value = NewMsg.Data[0];
            }
            if (_thisNode == NewMsg.Data[0]) {
              SetHeartBeatFlags(true, NewMsg.Data[2], NewMsg.Data[5], NewMsg.Data[4], NewMsg.Data[3]);
            }
          } else if (NewMsg.Command == 100) {
            // Command 100 makes only the heartbeat update and stores no parameter.
            if (_thisNode == NewMsg.Data[0]) {
              SetHeartBeatFlags(true, NewMsg.Data[2], NewMsg.Data[5], NewMsg.Data[4], NewMsg.Data[3]);
            }
          }
        }
        // Everything below runs only for frames addressed to this node or carrying ID 0x640, on
        // either device type.
        if (NewMsg.Destination == _thisNode || NewMsg.ID == 0X640) {
          if (NewMsg.ID == 0x640) {
            // From the outputs, respond with our states.  
            if ((NewMsg.Data[0] == _thisNode && _deviceType == DeviceType.EDM_IO)) {
              ((StatusLabel) _OutputLEDs[0]).On = (NewMsg.Data[3] & 0x01) > 0;
              ((StatusLabel) _OutputLEDs[1]).On = (NewMsg.Data[3] & 0x02) > 0;
              ((StatusLabel) _OutputLEDs[2]).On = (NewMsg.Data[3] & 0x04) > 0;
              ((StatusLabel) _OutputLEDs[3]).On = (NewMsg.Data[3] & 0x08) > 0;
              // The states shown are also the ones the next output click toggles and sends.
              _OutputStates = (byte) (NewMsg.Data[3] & 0x0F);
              // A 0x640 frame naming this node clears the Control box, so input reports and output
              // clicks send nothing until it is ticked again.
              chkRespond.Checked = false;
            }
          } else {
            // Command 104 with Data[2] equal to 80 is handled as an input or status report.
            if (NewMsg.Command == 104) {
              if (NewMsg.Data[2] == 80) {
                if (_deviceType == DeviceType.EDM_IO) {
                  // Set the status flags on the screen
                  int Flag;
                  // Bit i of Data[4] drives input i+1; for example, Data[4] = 0x05 sets inputs 1
                  // and 3 on and the rest off.
                  for (int i = 0; i <= 7; i++) {
                    Flag = (0x01 << i);
                    ((StatusLabel) _InputLEDs[i]).On = (NewMsg.Data[4] & Flag) > 0;
                  }

                  if (chkRespond.Checked) {
                    // The reply echoes the report's sequence number from Data[1].
                    SendEDMOutputMessage(NewMsg.Data[1]);
                  }
                } else if (_deviceType == DeviceType.ECC) {
                  // Data[3] picks the control point (1 to 4) and Data[4] becomes the EM text. The
                  // word is Data[5] high and Data[6] low, one byte later than in the heartbeat
                  // layout.
                  int ArrayID = NewMsg.Data[3] - 1;
                  uint StatusFlags = (uint) NewMsg.Data[5] << 8;
                  StatusFlags |= (uint) NewMsg.Data[6];
                  ((Label) _CPIn[ArrayID][_CPIn[ArrayID].Count - 1]).Text = NewMsg.Data[4].ToString();
                  foreach (StatusLabel BIT in _CPIn[ArrayID]) {
                    // Only labels whose own Mask bit lies in 0xFF009C (ZRL, ZRT, PES, RTS, EM)
                    // take the new flags; every other label keeps the value it already has.
                    if ((0xFF009Cu & BIT.Mask) > 0) {
                      BIT.Value = StatusFlags;
                    }
                  }
                }
              }
            }
          }
        }
      }
    }


    /// <summary>
    ///   This gets called whenever there is something to update.
    /// </summary>
    /// <param name="Node"></param>
    /// <param name="Parameter"></param>
    /// <param name="Index"></param>
    public void UpdateParameter(byte Node, byte Parameter, byte Index, UInt32 Value) {
      if (Node == _thisNode) {
        if (Parameter == 121 && Index == 1) {
          // The type sits in the top three bits. For example, 0x40001234 masks to 0x40000000,
          // which is EDM_IO, and rebuilds the screen. A masked value matching neither type, such
          // as 0x60000000, is still assigned but builds nothing.
          if ((uint) _deviceType != (Value & 0xE0000000)) {
            ThisDeviceType = (DeviceType) (Value & 0xE0000000);
          }
        }
      }
    }

    /// <summary>
    ///   Sends the current output states for the EDM IO boards
    /// </summary>
    private void SendEDMOutputMessage(byte SeqNo) {
      // Without a WriteMessageHandler, this call does nothing.
      if (WriteMessageHandler != null) {
        CAN.CANMessage OutMsg = new CAN.CANMessage();
        OutMsg.MsgType = CAN.MsgTypes.Std_ID;
        // Frame layout: ID 0x640 with four bytes, which are the node, the sequence number, 0x01
        // and the output bits.
        OutMsg.ID = 0x640;
        OutMsg.Len = 4;
        OutMsg.Data[0] = _thisNode;
        OutMsg.Data[1] = SeqNo;
        OutMsg.Data[2] = 0x01;
        OutMsg.Data[3] = _OutputStates;
        WriteMessageHandler(OutMsg);
      }
    }

    /// <summary>
    ///   Handles changing the state of the output when you click on one.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _ledOutput_Click(Object sender, EventArgs e) {
      StatusLabel SL = (StatusLabel) sender;
      // Clicks change nothing while the Control box is clear.
      if (chkRespond.Checked) {
        // Toggles this output's bit. For example, states 0x05 plus a click on Output 2 (mask 2)
        // give 0x07, and a click on Output 1 then gives 0x06.
        if ((_OutputStates & SL.Mask) == 0) {
          _OutputStates |= (byte) SL.Mask;
          SL.On = true;
        } else {
          _OutputStates = (byte) (_OutputStates & ~SL.Mask);
          SL.On = false;
        }
        // Every click sends the full output byte with sequence number 1.
        SendEDMOutputMessage(1);
      }
    }

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // The designer container is released only on a disposing call, before the base form cleans
      // up.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///   Required method for Designer support - do not modify
    ///   the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.chkRespond = new System.Windows.Forms.CheckBox();
      this.pnlECC = new System.Windows.Forms.Panel();
      this.lblCP4 = new System.Windows.Forms.Label();
      this.lblCP3 = new System.Windows.Forms.Label();
      this.lblCP2 = new System.Windows.Forms.Label();
      this.lblCP1 = new System.Windows.Forms.Label();
      this.pnlECC.SuspendLayout();
      this.SuspendLayout();
      // 
      // chkRespond
      // 
      this.chkRespond.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.chkRespond.AutoSize = true;
      this.chkRespond.Location = new System.Drawing.Point(7, 471);
      this.chkRespond.Name = "chkRespond";
      this.chkRespond.Size = new System.Drawing.Size(59, 17);
      this.chkRespond.TabIndex = 30;
      this.chkRespond.Text = "Control";
      this.chkRespond.UseVisualStyleBackColor = true;
      // 
      // pnlECC
      // 
      this.pnlECC.Anchor = ((System.Windows.Forms.AnchorStyles) (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right))));
      this.pnlECC.Controls.Add(this.lblCP4);
      this.pnlECC.Controls.Add(this.lblCP3);
      this.pnlECC.Controls.Add(this.lblCP2);
      this.pnlECC.Controls.Add(this.lblCP1);
      this.pnlECC.Location = new System.Drawing.Point(0, 2);
      this.pnlECC.Name = "pnlECC";
      this.pnlECC.Size = new System.Drawing.Size(423, 463);
      this.pnlECC.TabIndex = 31;
      this.pnlECC.Visible = false;
      // 
      // lblCP4
      // 
      this.lblCP4.Location = new System.Drawing.Point(292, 7);
      this.lblCP4.Name = "lblCP4";
      this.lblCP4.Size = new System.Drawing.Size(50, 20);
      this.lblCP4.TabIndex = 0;
      this.lblCP4.Text = "CP4";
      this.lblCP4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblCP3
      // 
      this.lblCP3.Location = new System.Drawing.Point(236, 7);
      this.lblCP3.Name = "lblCP3";
      this.lblCP3.Size = new System.Drawing.Size(50, 20);
      this.lblCP3.TabIndex = 0;
      this.lblCP3.Text = "CP3";
      this.lblCP3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblCP2
      // 
      this.lblCP2.Location = new System.Drawing.Point(180, 7);
      this.lblCP2.Name = "lblCP2";
      this.lblCP2.Size = new System.Drawing.Size(50, 20);
      this.lblCP2.TabIndex = 0;
      this.lblCP2.Text = "CP2";
      this.lblCP2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblCP1
      // 
      this.lblCP1.Location = new System.Drawing.Point(124, 7);
      this.lblCP1.Name = "lblCP1";
      this.lblCP1.Size = new System.Drawing.Size(50, 20);
      this.lblCP1.TabIndex = 0;
      this.lblCP1.Text = "CP1";
      this.lblCP1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // frmControlWindow
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(428, 489);
      this.Controls.Add(this.pnlECC);
      this.Controls.Add(this.chkRespond);
      this.Name = "frmControlWindow";
      this.Text = "Board Diagnostic Window";
      this.pnlECC.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
