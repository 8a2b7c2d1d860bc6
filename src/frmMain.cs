/*
 * Runs the main window of a CAN bus configuration tool. It opens one interface chosen on the
 * ribbon and drains that interface's receive queue on a 25 ms timer. Each received frame, and each
 * frame this window writes successfully, passes through ProcessMessage, which updates the shared
 * CANNetwork model and fans out through multicast delegate fields. Child windows opened through
 * OpenWindow add their handlers to those fields and remove them in their FormClosed handlers.
 * Parameter reads and writes become extended frames, one per ExtendedNode mask group, and are
 * queued in an AckBuffer that retries them and reports success or failure back here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;
using MRC.CAN;
using MRC.ECC;
using MRC.UI;

namespace MRC
{
	public class frmMain : Form
	{
		/// <summary>
		/// Signatures of the multicast handler fields below. Each child window adds its own method
		/// with Delegate.Combine when it opens and removes it with Delegate.Remove when it closes.
		/// </summary>
		public delegate void NewMessageDelegate(CANMessage NewMsg);

		public delegate void NewParameterValueDelegate(byte Node, byte ParameterNumber, byte Index, uint Value);

		public delegate void ReloadParametersDelegate(CANNetwork CANInfo);

		public delegate void UpdateNodeStatusDelegate(CANNode Node);

		public delegate void WriteOnEditDelegate(bool WriteOnEdit);

		/// <summary>
		/// Signatures used only by the Set* status-bar helpers to re-invoke themselves on the UI
		/// thread.
		/// </summary>
		private delegate void SetErrorLabelDelegate(string value);

		private delegate void SetValueDelegate(int parameter);

		private delegate void SetVisibleDelegate(bool parameter);

		/// <summary>
		/// Shared with the parameter and network windows. It holds sent frames that await an
		/// answer: ProcessMessage removes answered entries, and ReadBuffer calls RetryMessages on
		/// every pass.
		/// </summary>
		public AckBuffer _MsgAckBuffer = new AckBuffer();

		/// <summary>
		/// Every handler field is null while it has no subscribers, so each invocation in this
		/// class is null-checked first.
		/// </summary>
		public WriteOnEditDelegate _WriteOnEditHandler;

		public ReloadParametersDelegate _ReloadParametersHandler;

		public NewMessageDelegate _NewMessageHandler;

		public NewParameterValueDelegate _NewParameterHandler;

		public UpdateNodeStatusDelegate _UpdateNodeStatus;

		/// <summary>
		/// Opened as soon as the form is constructed, with a path relative to the working
		/// directory; frmMain_Load attaches it to Trace with AutoFlush on.
		/// </summary>
		public StreamWriter objWriter = new StreamWriter("TraceLog.txt");

		/// <summary>
		/// Filled from MessageTypes.xml during Load and handed to each message viewer window.
		/// </summary>
		private MessageTypes _MsgTypes = new MessageTypes();

		/// <summary>
		/// Network model indexed by node number. LoadParameters and the configuration preview
		/// actions replace the instance; only LoadParameters and the Reset tool then pass the new
		/// one to _ReloadParametersHandler.
		/// </summary>
		private CANNetwork _can = new CANNetwork();

		/// <summary>
		/// Parameter definitions from Parameters.xml, indexed by parameter number; WriteParameter
		/// consults each one's Write flag.
		/// </summary>
		private ParameterList _ParamInfo_ecc = new ParameterList();

		/// <summary>
		/// Poll cursor: starting at node 0 makes the first tmrPoll tick address node 1, index 1.
		/// </summary>
		private byte _PollNode;

		private byte _PollIndex = 1;

		/// <summary>
		/// True only while the firmware dialog is open. It suppresses the _NewMessageHandler
		/// fan-out; model updates in ProcessMessage continue.
		/// </summary>
		private bool bStopMsg;

		/// <summary>
		/// Null while disconnected. Senders either check it or return CAN_ERRMASK in its place.
		/// </summary>
		private GenericInterface CAN_IF;

		/// <summary>
		/// Passed into every new parameter window and broadcast through _WriteOnEditHandler when it
		/// changes.
		/// </summary>
		private bool _WriteOnEdit;

		/// <summary>
		/// Copied into a parameter window only at creation, so toggling it does not affect windows
		/// already open.
		/// </summary>
		private bool _Mode;

		/// <summary>
		/// Frames read in the current one-second window and the highest such count seen; both are
		/// maintained by ReadBuffer.
		/// </summary>
		private int msgCount = 0;

		private int msgMaxCount = 0;

		private DateTime startCountTime = DateTime.Now;

		private byte _SeqNo;

		/// <summary>
		/// Node set preselected in each node selector dialog. It is replaced only after the user
		/// confirms a command.
		/// </summary>
		private ExtendedNode _LastCommandMask = new ExtendedNode(true);

		/// <summary>
		/// Most recent preview window, set by the Preview tool and by rbCopy/rbSaveConfiguration.
		/// The other preview actions act on this reference.
		/// </summary>
		private frmPreviewConfiguration frmPrev;

		private IContainer components;

		/// <summary>
		/// Controls of the "Write Messages" and "Message Filter" group boxes, which
		/// InitializeComponent creates hidden.
		/// </summary>
		private Button btnWrite;

		private CheckBox chbExtended;

		private CheckBox chbRemote;

		private Label label6;

		private Label label7;

		private Label label8;

		private TextBox txtID;

		private TextBox txtData7;

		private TextBox txtData6;

		private TextBox txtData5;

		private TextBox txtData4;

		private TextBox txtData3;

		private TextBox txtData2;

		private TextBox txtData1;

		private TextBox txtData0;

		private NumericUpDown nudLength;

		/// <summary>
		/// Interval 25 ms. It is enabled only after a successful connect and disabled on
		/// disconnect, Exit and form closing.
		/// </summary>
		private Timer tmrRead;

		private TextBox txtIdTo;

		private TextBox txtIdFrom;

		private Button btnResetFilter;

		private Button btnSetFilter;

		private Label label10;

		private Label label9;

		private RadioButton rdbStandard;

		private RadioButton rdbExtended;

		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;

		public GroupBox groupBox2;

		public GroupBox groupBox5;

		private Infragistics.Win.UltraWinDock.AutoHideControl _frmMainAutoHideControl;

		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;

		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaTop;

		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaBottom;

		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaLeft;

		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaRight;

		private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager1;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Left;

		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Right;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Top;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Bottom;

		/// <summary>
		/// Its interval comes from settings when polling is enabled; btnInit_Click enables it on
		/// connect if the PollStatus tool is checked.
		/// </summary>
		private Timer tmrPoll;

		/// <summary>
		/// Each read advances the counter, so reading this property has a side effect. The first
		/// read returns 1, and after 255 the next read returns 0.
		/// </summary>
		public byte CAN_SeqNo
		{
			get
			{
				if (_SeqNo == byte.MaxValue)
				{
					_SeqNo = 0;
				}
				else
				{
					_SeqNo++;
				}
				return _SeqNo;
			}
		}

		public frmMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Central sink for incoming and locally sent frames. Only sources 1 to 96 touch the model;
		/// every frame still reaches _NewMessageHandler unless bStopMsg is set.
		/// </summary>
		private void ProcessMessage(CANMessage MyMsg)
		{
			if (MyMsg.Source > 0 && MyMsg.Source < 97)
			{
				// Any frame from a source in range marks that node active. This is how a node that
				// MessageFailed marked inactive comes back.
				CANNode canNode = _can[MyMsg.Source];
				ExtendedNode nodeMask = new ExtendedNode(MyMsg.Source);
				if (!canNode.Active)
				{
					canNode.Active = true;
					if (_UpdateNodeStatus != null)
					{
						_UpdateNodeStatus(canNode);
					}
				}
				// Fault frames carry the zone index in Data[1] and the value in bytes 2 onward;
				// with Len 6, ConvertValue reads four bytes starting at offset 2.
				if (MyMsg.Command == MSG.msgPLCFaultType)
				{
					byte parameterNumber = PARAM.ZoneFaults;
					uint value = ConvertValue.ToUint32(MyMsg, 2, MyMsg.Len - 2);
					ParameterInfo parameterDefinition = _ParamInfo_ecc[parameterNumber];
					byte index = MyMsg.Data[1];
					canNode.Parameter[parameterNumber].Index[index].Value = value;
					if (_UpdateNodeStatus != null)
					{
						_UpdateNodeStatus(canNode);
					}
					if (_NewParameterHandler != null)
					{
						_NewParameterHandler(MyMsg.Source, parameterNumber, index, value);
					}
				}
				else if (MyMsg.Command == MSG.msgPLCWarningType)
				{
					byte parameterNumber = PARAM.ZoneWarning;
					uint value = ConvertValue.ToUint32(MyMsg, 2, MyMsg.Len - 2);
					ParameterInfo parameterDefinition = _ParamInfo_ecc[parameterNumber];
					byte index = MyMsg.Data[1];
					canNode.Parameter[parameterNumber].Index[index].Value = value;
					if (_NewParameterHandler != null)
					{
						_NewParameterHandler(MyMsg.Source, parameterNumber, index, value);
					}
					if (_UpdateNodeStatus != null)
					{
						_UpdateNodeStatus(canNode);
					}
				}
				else if (MyMsg.Command == MSG.msgPLCZoneStatusType)
				{
					byte parameterNumber = PARAM.ZoneStatus;
					uint value = ConvertValue.ToUint32(MyMsg, 2, MyMsg.Len - 2);
					ParameterInfo parameterDefinition = _ParamInfo_ecc[parameterNumber];
					byte index = MyMsg.Data[1];
					canNode.Parameter[parameterNumber].Index[index].Value = value;
					if (_NewParameterHandler != null)
					{
						_NewParameterHandler(MyMsg.Source, parameterNumber, index, value);
					}
				}
				else if (MyMsg.Command == 144 || MyMsg.Command == 145)
				{
					_MsgAckBuffer.Remove(MyMsg);
					if (MyMsg.Destination == 0)
					{
						byte parameterNumber = MyMsg.Data[1];
						ParameterInfo parameterDefinition = _ParamInfo_ecc[parameterNumber];
						byte index = MyMsg.Data[2];
						uint value = ConvertValue.ToUint32(MyMsg, 3, MyMsg.Len - 3);
						canNode.Parameter[parameterNumber].Index[index].Value = value;
						// A status value with bit 0x2000000 clear zeroes a nonzero stored fault
						// for the same index, and with bit 0x4000000 clear zeroes a stored
						// warning. For example, value 1 clears both, and each clearing is notified
						// with value 0.
						if (parameterNumber == PARAM.ZoneStatus)
						{
							if ((value & 0x2000000u) == 0 && canNode.Parameter[PARAM.ZoneFaults].Index[index].Value != 0)
							{
								canNode.Parameter[PARAM.ZoneFaults].Index[index].Value = 0u;
								if (_NewParameterHandler != null)
								{
									_NewParameterHandler(MyMsg.Source, PARAM.ZoneFaults, index, 0u);
								}
							}
							if ((value & 0x4000000u) == 0 && canNode.Parameter[PARAM.ZoneWarning].Index[index].Value != 0)
							{
								canNode.Parameter[PARAM.ZoneWarning].Index[index].Value = 0u;
								if (_NewParameterHandler != null)
								{
									_NewParameterHandler(MyMsg.Source, PARAM.ZoneWarning, index, 0u);
								}
							}
						}
						// Status, fault and warning answers stamp LastUpdateTime and refresh the
						// node view. The received value itself is notified last, after any
						// clearing notifications.
						if (parameterNumber == PARAM.ZoneStatus || parameterNumber == PARAM.ZoneFaults || parameterNumber == PARAM.ZoneWarning)
						{
							canNode.LastUpdateTime = DateTime.Now;
							if (_UpdateNodeStatus != null)
							{
								_UpdateNodeStatus(canNode);
							}
						}
						if (_NewParameterHandler != null)
						{
							_NewParameterHandler(MyMsg.Source, parameterNumber, index, value);
						}
					}
				}
				else if (MyMsg.Command == 97)
				{
					_MsgAckBuffer.Remove(MyMsg);
				}
			}
			if (_NewMessageHandler != null && !bStopMsg)
			{
				_NewMessageHandler(MyMsg);
			}
		}

		/// <summary>
		/// The order of these items is the index order pGetBaudrate maps, 0 for 1 MBit down to 8
		/// for 5 KBit. Reordering one list requires reordering the other.
		/// </summary>
		private void pInitBaudRate()
		{
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager1.Tools["Baudrate"];
			comboBoxTool.ValueList.ValueListItems.Clear();
			comboBoxTool.ValueList.ValueListItems.Add("1 MBit/sec");
			comboBoxTool.ValueList.ValueListItems.Add("500 KBit/sec");
			comboBoxTool.ValueList.ValueListItems.Add("250 KBit/sec");
			comboBoxTool.ValueList.ValueListItems.Add("125 KBit/sec");
			comboBoxTool.ValueList.ValueListItems.Add("100 KBit/sec");
			comboBoxTool.ValueList.ValueListItems.Add("50 KBit/sec");
			comboBoxTool.ValueList.ValueListItems.Add("20 KBit/sec");
			comboBoxTool.ValueList.ValueListItems.Add("10 KBit/sec");
			comboBoxTool.ValueList.ValueListItems.Add("5 KBit/sec");
			comboBoxTool.Text = "250 KBit/sec";
		}

		/// <summary>
		/// Brings an existing parameter window for the node to the front instead of opening a
		/// second one. Windows are matched by full type-name string, so renaming the class or
		/// namespace breaks the lookup.
		/// </summary>
		public void OpenNodeParameterWindow(uint NetworkID)
		{
			foreach (Form mdiChild in base.MdiChildren)
			{
				if (mdiChild.GetType().ToString() == "MRC.frmParameters")
				{
					frmParameters frmParameters = (frmParameters)mdiChild;
					if (frmParameters.Node == NetworkID)
					{
						frmParameters.Activate();
						return;
					}
				}
			}
			ParameterWindowOpen(NetworkID, Default: false);
		}

		/// <summary>
		/// Wires a new parameter window to the shared model, ack buffer and broadcast delegates.
		/// ParameterFormClosed undoes the delegate and ack-buffer subscriptions.
		/// </summary>
		private void ParameterWindowOpen(uint Node, bool Default)
		{
			frmParameters frmParameters = new frmParameters((byte)Node, _ParamInfo_ecc, _can, _MsgAckBuffer, _WriteOnEdit);
			frmParameters.Mode = _Mode;
			frmParameters.MdiParent = this;
			frmParameters.Show();
			frmParameters.StatusBarUpdate += UpdateStausBarText;
			frmParameters.ReadParameter += ReadParameter;
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Combine(_NewParameterHandler, new NewParameterValueDelegate(frmParameters.UpdateParameter));
			_MsgAckBuffer.MessageFailedHandler += frmParameters.MessageFailed;
			_MsgAckBuffer.MessageSuccessHandler += frmParameters.MessageSuccess;
			frmParameters.ReadBufferHandler += ReadBuffer;
			frmParameters.WriteParameterHandler += WriteParameter;
			frmParameters.OptionsClickHandler += WriteOnEditClickHandler;
			frmParameters.FormClosed += ParameterFormClosed;
			_WriteOnEditHandler = (WriteOnEditDelegate)Delegate.Combine(_WriteOnEditHandler, new WriteOnEditDelegate(frmParameters.WriteOnEdit));
			_ReloadParametersHandler = (ReloadParametersDelegate)Delegate.Combine(_ReloadParametersHandler, new ReloadParametersDelegate(frmParameters.ReloadParameters));
			frmParameters.Show();
		}

		/// <summary>
		/// Delegate.Remove with a fresh delegate works because delegate equality compares target
		/// object and method, not the delegate instance.
		/// </summary>
		private void ParameterFormClosed(object sender, FormClosedEventArgs e)
		{
			frmParameters frmParameters = (frmParameters)sender;
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Remove(_NewParameterHandler, new NewParameterValueDelegate(frmParameters.UpdateParameter));
			_WriteOnEditHandler = (WriteOnEditDelegate)Delegate.Remove(_WriteOnEditHandler, new WriteOnEditDelegate(frmParameters.WriteOnEdit));
			_ReloadParametersHandler = (ReloadParametersDelegate)Delegate.Remove(_ReloadParametersHandler, new ReloadParametersDelegate(frmParameters.ReloadParameters));
			_MsgAckBuffer.MessageFailedHandler -= frmParameters.MessageFailed;
			_MsgAckBuffer.MessageSuccessHandler -= frmParameters.MessageSuccess;
		}

		/// <summary>
		/// Modal; ShowDialog returns only after GatewayFormClosed has already detached the window's
		/// message handler.
		/// </summary>
		private void GatewayWindowOpen(int ProfiBusAddress)
		{
			frmRMGateway frmRMGateway = new frmRMGateway();
			frmRMGateway.WriteMessageHandler += WriteMessage;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Combine(_NewMessageHandler, new NewMessageDelegate(frmRMGateway.NewMessageHandler));
			frmRMGateway.FormClosed += GatewayFormClosed;
			frmRMGateway.ShowDialog(this);
		}

		private void GatewayFormClosed(object sender, FormClosedEventArgs e)
		{
			frmRMGateway frmRMGateway = (frmRMGateway)sender;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Remove(_NewMessageHandler, new NewMessageDelegate(frmRMGateway.NewMessageHandler));
		}

		/// <summary>
		/// The poll window gets parameter updates and can request reads; it does not write frames
		/// directly.
		/// </summary>
		private void PollParameterWindowOpen(byte Node)
		{
			frmReadParameter frmReadParameter = new frmReadParameter(Node);
			frmReadParameter.MdiParent = this;
			frmReadParameter.Show();
			frmReadParameter.ReadParameter += ReadParameter;
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Combine(_NewParameterHandler, new NewParameterValueDelegate(frmReadParameter.UpdateParameter));
			frmReadParameter.FormClosed += PollParameterWindowClosed;
		}

		private void PollParameterWindowClosed(object sender, FormClosedEventArgs e)
		{
			frmReadParameter frmReadParameter = (frmReadParameter)sender;
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Remove(_NewParameterHandler, new NewParameterValueDelegate(frmReadParameter.UpdateParameter));
		}

		private void RAMReadWindowOpen(byte Node)
		{
			frmReadRAM frmReadRAM = new frmReadRAM(Node);
			frmReadRAM.MdiParent = this;
			frmReadRAM.Show();
			frmReadRAM.WriteMessageHandler += WriteMessage;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Combine(_NewMessageHandler, new NewMessageDelegate(frmReadRAM.NewMessageHandler));
			frmReadRAM.FormClosed += RAMReadFormClosed;
		}

		private void RAMReadFormClosed(object sender, FormClosedEventArgs e)
		{
			frmReadRAM frmReadRAM = (frmReadRAM)sender;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Remove(_NewMessageHandler, new NewMessageDelegate(frmReadRAM.NewMessageHandler));
		}

		private void SortSimWindowOpen(byte Node)
		{
			frmSortSim frmSortSim = new frmSortSim(Node);
			frmSortSim.MdiParent = this;
			frmSortSim.Show();
			frmSortSim.WriteMessageHandler += WriteMessage;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Combine(_NewMessageHandler, new NewMessageDelegate(frmSortSim.NewMessageHandler));
			frmSortSim.FormClosed += SortSimFormClosed;
		}

		private void SortSimFormClosed(object sender, FormClosedEventArgs e)
		{
			frmSortSim frmSortSim = (frmSortSim)sender;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Remove(_NewMessageHandler, new NewMessageDelegate(frmSortSim.NewMessageHandler));
		}

		private void UserMessageWindowOpen()
		{
			frmUserCanMessage frmUserCanMessage = new frmUserCanMessage();
			frmUserCanMessage.Show();
			frmUserCanMessage.WriteMessageHandler += WriteMessage;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Combine(_NewMessageHandler, new NewMessageDelegate(frmUserCanMessage.NewMessageHandler));
			frmUserCanMessage.FormClosed += UserMessageWindowClose;
		}

		private void UserMessageWindowClose(object sender, FormClosedEventArgs e)
		{
			frmUserCanMessage frmUserCanMessage = (frmUserCanMessage)sender;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Remove(_NewMessageHandler, new NewMessageDelegate(frmUserCanMessage.NewMessageHandler));
		}

		/// <summary>
		/// Toggle driven by the Telnet tool's Checked state. When checked, it opens a console to
		/// the address in the IP box and keeps it only if the socket connected; when unchecked, it
		/// closes the first console child, whose FormClosed resets the tool.
		/// </summary>
		private void TelnetWindowOpen()
		{
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["Telnet"];
			if (stateButtonTool.Checked)
			{
				Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool = (Infragistics.Win.UltraWinToolbars.TextBoxTool)ultraToolbarsManager1.Tools["IP Address"];
				frmTelnet frmTelnet = new frmTelnet(textBoxTool.Text);
				if (frmTelnet.skTelnet.Connected)
				{
					frmTelnet.MdiParent = this;
					frmTelnet.Show();
					stateButtonTool.SharedProps.Caption = "Close ECG Console";
					frmTelnet.FormClosed += TelnetWindowClose;
				}
				else
				{
					// The failed console's socket is released here, as closing its window would.
					frmTelnet.DisConnect();
					frmTelnet = null;
					stateButtonTool.Checked = false;
				}
			}
			else
			{
				foreach (Form mdiChild in base.MdiChildren)
				{
					if (mdiChild.GetType().ToString() == "MRC.frmTelnet")
					{
						mdiChild.Close();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Restores the tool caption and unchecks it, whether the console closed from the tool or
		/// from its own window.
		/// </summary>
		private void TelnetWindowClose(object sender, FormClosedEventArgs e)
		{
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["Telnet"];
			stateButtonTool.SharedProps.Caption = "Open ECG Console";
			stateButtonTool.Checked = false;
		}

		/// <summary>
		/// Viewer windows only listen; they get the message type table for display.
		/// </summary>
		private void MessageWindowOpen(byte Node)
		{
			frmCanMessages frmCanMessages = new frmCanMessages(Node, _MsgTypes);
			frmCanMessages.MdiParent = this;
			frmCanMessages.Show();
			_NewMessageHandler = (NewMessageDelegate)Delegate.Combine(_NewMessageHandler, new NewMessageDelegate(frmCanMessages.NewMessageHandler));
			frmCanMessages.FormClosed += MessageWindowClosed;
		}

		private void MessageWindowClosed(object sender, FormClosedEventArgs e)
		{
			frmCanMessages frmCanMessages = (frmCanMessages)sender;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Remove(_NewMessageHandler, new NewMessageDelegate(frmCanMessages.NewMessageHandler));
		}

		/// <summary>
		/// Handlers are attached before Show, so the window receives frames from its first paint
		/// onward.
		/// </summary>
		private void DiagnosticWindowOpen(byte Node)
		{
			frmDiagWindow frmDiagWindow = new frmDiagWindow(Node, _can, _ParamInfo_ecc);
			frmDiagWindow.MdiParent = this;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Combine(_NewMessageHandler, new NewMessageDelegate(frmDiagWindow.NewMessageHandler));
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Combine(_NewParameterHandler, new NewParameterValueDelegate(frmDiagWindow.UpdateParameter));
			frmDiagWindow.ReadParameterHandler += ReadParameter;
			frmDiagWindow.WriteParameterHandler += WriteParameter;
			frmDiagWindow.FormClosed += DiagnosticWindowClosed;
			frmDiagWindow.Show();
		}

		private void DiagnosticWindowClosed(object sender, FormClosedEventArgs e)
		{
			frmDiagWindow frmDiagWindow = (frmDiagWindow)sender;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Remove(_NewMessageHandler, new NewMessageDelegate(frmDiagWindow.NewMessageHandler));
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Remove(_NewParameterHandler, new NewParameterValueDelegate(frmDiagWindow.UpdateParameter));
		}

		private void MFWindowOpen(byte Node)
		{
			frmMFGTestWindow frmMFGTestWindow = new frmMFGTestWindow(Node, _can, _ParamInfo_ecc);
			frmMFGTestWindow.MdiParent = this;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Combine(_NewMessageHandler, new NewMessageDelegate(frmMFGTestWindow.NewMessageHandler));
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Combine(_NewParameterHandler, new NewParameterValueDelegate(frmMFGTestWindow.UpdateParameter));
			frmMFGTestWindow.WriteMessageHandler += WriteMessage;
			frmMFGTestWindow.ReadParameterHandler += ReadParameter;
			frmMFGTestWindow.WriteParameterHandler += WriteParameter;
			frmMFGTestWindow.FormClosed += MFWindowClosed;
			frmMFGTestWindow.Show();
		}

		private void MFWindowClosed(object sender, FormClosedEventArgs e)
		{
			frmMFGTestWindow frmMFGTestWindow = (frmMFGTestWindow)sender;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Remove(_NewMessageHandler, new NewMessageDelegate(frmMFGTestWindow.NewMessageHandler));
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Remove(_NewParameterHandler, new NewParameterValueDelegate(frmMFGTestWindow.UpdateParameter));
		}

		/// <summary>
		/// Control windows can read parameters, drain the receive buffer on demand and write raw
		/// frames, all through this form's methods.
		/// </summary>
		private void ControlWindowOpen(byte Node)
		{
			frmControlWindow frmControlWindow = new frmControlWindow(Node, _can);
			frmControlWindow.MdiParent = this;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Combine(_NewMessageHandler, new NewMessageDelegate(frmControlWindow.NewMessageHandler));
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Combine(_NewParameterHandler, new NewParameterValueDelegate(frmControlWindow.UpdateParameter));
			frmControlWindow.ReadParameterHandler += ReadParameter;
			frmControlWindow.ReadBufferHandler += ReadBuffer;
			frmControlWindow.WriteMessageHandler += WriteMessage;
			frmControlWindow.WriteParameterHandler += WriteParameter;
			frmControlWindow.FormClosed += ControlWindowClosed;
			frmControlWindow.Show();
		}

		private void ControlWindowClosed(object sender, FormClosedEventArgs e)
		{
			frmControlWindow frmControlWindow = (frmControlWindow)sender;
			_NewMessageHandler = (NewMessageDelegate)Delegate.Remove(_NewMessageHandler, new NewMessageDelegate(frmControlWindow.NewMessageHandler));
			_NewParameterHandler = (NewParameterValueDelegate)Delegate.Remove(_NewParameterHandler, new NewParameterValueDelegate(frmControlWindow.UpdateParameter));
		}

		/// <summary>
		/// The node status view is docked as a left pane, not opened as an MDI child. TopLevel must
		/// be false before a Form can be hosted inside another control. The Reset and Refresh tools
		/// both call its ResetNodeStatus, and the pane is sized to the view's ButtonWidth by 400
		/// and locked against closing, tabbing or top/bottom docking.
		/// </summary>
		public virtual void NodeStatusWindowOpen()
		{
			Infragistics.Win.UltraWinToolbars.ButtonTool resetButton = (Infragistics.Win.UltraWinToolbars.ButtonTool)ultraToolbarsManager1.Tools["Reset"];
			Infragistics.Win.UltraWinToolbars.ButtonTool refreshButton = (Infragistics.Win.UltraWinToolbars.ButtonTool)ultraToolbarsManager1.Tools["Refresh"];
			frmNodeStatus frmNodeStatus = new frmNodeStatus(_ParamInfo_ecc, _can);
			_UpdateNodeStatus = (UpdateNodeStatusDelegate)Delegate.Combine(_UpdateNodeStatus, new UpdateNodeStatusDelegate(frmNodeStatus.UpdateNodeStatus));
			frmNodeStatus.OpenWindowHandler += OpenWindow;
			resetButton.ToolClick += frmNodeStatus.ResetNodeStatus;
			refreshButton.ToolClick += frmNodeStatus.ResetNodeStatus;
			frmNodeStatus.FormClosed += NodeWindowsClosed;
			frmNodeStatus.TopLevel = false;
			Control[] dockedControls = new Control[1] { frmNodeStatus };
			ultraDockManager1.DockControls(dockedControls, Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, Infragistics.Win.UltraWinDock.ChildPaneStyle.HorizontalSplit);
			frmNodeStatus.Show();
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane = ultraDockManager1.PaneFromControl(dockedControls[0]);
			dockableControlPane.DockAreaPane.Size = new Size(frmNodeStatus.ButtonWidth, 400);
			dockableControlPane.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
		}

		/// <summary>
		/// Detaches the status callback, the Refresh tool and OpenWindow from the closed view.
		/// </summary>
		private void NodeWindowsClosed(object sender, FormClosedEventArgs e)
		{
			Infragistics.Win.UltraWinToolbars.ButtonTool refreshButton = (Infragistics.Win.UltraWinToolbars.ButtonTool)ultraToolbarsManager1.Tools["Refresh"];
			frmNodeStatus frmNodeStatus = (frmNodeStatus)sender;
			_UpdateNodeStatus = (UpdateNodeStatusDelegate)Delegate.Remove(_UpdateNodeStatus, new UpdateNodeStatusDelegate(frmNodeStatus.UpdateNodeStatus));
			refreshButton.ToolClick -= frmNodeStatus.ResetNodeStatus;
			frmNodeStatus.OpenWindowHandler -= OpenWindow;
		}

		/// <summary>
		/// Modal bulk-parameter window. It shares the ack buffer and listens for its own entries'
		/// success and failure.
		/// </summary>
		private void NetworkLoadRetrieveWindowOpen(byte Node)
		{
			frmNetworkConfiguration frmNetworkConfiguration = new frmNetworkConfiguration(_MsgAckBuffer, _can, _ParamInfo_ecc);
			frmNetworkConfiguration.WriteMessageHandler += WriteMessage;
			_MsgAckBuffer.MessageFailedHandler += frmNetworkConfiguration.MessageFailed;
			_MsgAckBuffer.MessageSuccessHandler += frmNetworkConfiguration.MessageSuccess;
			frmNetworkConfiguration.ReadParameter += ReadParameter;
			frmNetworkConfiguration.WriteParameterHandler += WriteParameter;
			frmNetworkConfiguration.FormClosed += NetworkLoadRetrieveWindowClosed;
			frmNetworkConfiguration.ShowDialog(this);
		}

		private void NetworkLoadRetrieveWindowClosed(object sender, FormClosedEventArgs e)
		{
			frmNetworkConfiguration frmNetworkConfiguration = (frmNetworkConfiguration)sender;
			_MsgAckBuffer.MessageFailedHandler -= frmNetworkConfiguration.MessageFailed;
			_MsgAckBuffer.MessageSuccessHandler -= frmNetworkConfiguration.MessageSuccess;
			frmNetworkConfiguration.ReadParameter -= ReadParameter;
			frmNetworkConfiguration.WriteParameterHandler -= WriteParameter;
		}

		/// <summary>
		/// Modal; the only subscription is on the wizard itself, so nothing needs detaching
		/// afterwards.
		/// </summary>
		private void WizardWindowOpen(byte Node)
		{
			frmWizard frmWizard = new frmWizard(Node, _ParamInfo_ecc, _can);
			frmWizard.WriteParameterHandler += WriteParameter;
			frmWizard.ShowDialog(this);
		}

		/// <summary>
		/// String dispatcher used by the node status view and the ribbon. Unknown types are
		/// ignored, "user" and "telnet" ignore the node, and "reboot" sends immediately without a
		/// confirmation dialog.
		/// </summary>
		private void OpenWindow(string type, byte node)
		{
			if (type == "parameter")
			{
				OpenNodeParameterWindow(node);
			}
			else if (type == "polling")
			{
				PollParameterWindowOpen(node);
			}
			else if (type == "ram")
			{
				RAMReadWindowOpen(node);
			}
			else if (type == "message")
			{
				MessageWindowOpen(node);
			}
			else if (type == "diagnostic")
			{
				DiagnosticWindowOpen(node);
			}
			else if (type == "control")
			{
				ControlWindowOpen(node);
			}
			else if (type == "network")
			{
				NetworkLoadRetrieveWindowOpen(node);
			}
			else if (type == "sort_sim")
			{
				SortSimWindowOpen(node);
			}
			else if (type == "mftest")
			{
				MFWindowOpen(node);
			}
			else if (type == "wizard")
			{
				WizardWindowOpen(node);
			}
			else if (type == "reboot")
			{
				SendRebootECCMsg(node);
			}
			else if (type == "user")
			{
				UserMessageWindowOpen();
			}
			else if (type == "telnet")
			{
				TelnetWindowOpen();
			}
		}

		/// <summary>
		/// Clears all three profile flags, then sets exactly one; any name other than manufacturing
		/// or engineering (case-insensitive) selects Customer. Manufacturing also opens the test
		/// window for node 1 and closes the node status pane instead of showing it.
		/// </summary>
		private void ResetUIProfile(string profile)
		{
			UserProfile.Manufacturing = false;
			UserProfile.Customer = false;
			UserProfile.Engineering = false;
			if (profile.ToLower() == "manufacturing")
			{
				UserProfile.Manufacturing = true;
				MFWindowOpen(1);
			}
			else if (profile.ToLower() == "engineering")
			{
				UserProfile.Engineering = true;
			}
			else
			{
				UserProfile.Customer = true;
			}
			ultraToolbarsManager1.Ribbon.Tabs["Configuration"].Visible = false;
			ultraToolbarsManager1.Tools["ClearECCParameters"].SharedProps.Visible = !UserProfile.Customer;
			ultraToolbarsManager1.Tools["Global Jog ON"].SharedProps.Visible = !UserProfile.Customer;
			ultraToolbarsManager1.Tools["RM Can Devices"].SharedProps.Visible = !UserProfile.Customer;
			ultraToolbarsManager1.Tools["CANView USB"].SharedProps.Visible = !UserProfile.Customer;
			ultraToolbarsManager1.Tools["Baudrate"].SharedProps.Visible = !UserProfile.Customer;
			ultraToolbarsManager1.Ribbon.Tabs["Home"].Groups["rgrpUtils"].Visible = !UserProfile.Customer;
			ultraToolbarsManager1.Tools["Addressing Start"].SharedProps.Visible = !UserProfile.Customer;
			ultraToolbarsManager1.Tools["Addressing End"].SharedProps.Visible = !UserProfile.Customer;
			ultraToolbarsManager1.Tools["Get FRAM"].SharedProps.Visible = false;
			ultraToolbarsManager1.Tools["Store FRAM"].SharedProps.Visible = false;
			ultraToolbarsManager1.Tools["Global Jog Off"].SharedProps.Visible = !UserProfile.Customer;
			ultraToolbarsManager1.Tools["Profibus Devices"].SharedProps.Visible = false;
			ultraToolbarsManager1.Tools["Softing"].SharedProps.Visible = false;
			ultraToolbarsManager1.Tools["BradComm"].SharedProps.Visible = false;
			// This second assignment to the same tool wins over the profile-based one above, so
			// "CANView USB" ends hidden for every profile.
			ultraToolbarsManager1.Tools["CANView USB"].SharedProps.Visible = false;
			ultraToolbarsManager1.Tools["RSLinx"].SharedProps.Visible = false;
			if (!UserProfile.Manufacturing)
			{
				// The status pane is created once and re-shown afterwards; DockAreas.Count tells
				// whether it exists yet.
				if (ultraDockManager1.DockAreas.Count == 0)
				{
					NodeStatusWindowOpen();
				}
				else
				{
					ultraDockManager1.DockAreas[0].Show();
				}
			}
			else if (ultraDockManager1.DockAreas.Count == 1)
			{
				ultraDockManager1.DockAreas[0].Close();
			}
			// Any stored value other than "false", including an empty one, enables write-on-edit;
			// the Customer profile then forces it off before it is broadcast.
			if (Properties.Settings.Default.WriteOnEdit.ToLower() == "false")
			{
				_WriteOnEdit = false;
			}
			else
			{
				_WriteOnEdit = true;
			}
			if (UserProfile.Customer)
			{
				_WriteOnEdit = false;
			}
			if (_WriteOnEditHandler != null)
			{
				_WriteOnEditHandler(_WriteOnEdit);
			}
		}

		/// <summary>
		/// Called with false at load and with the connection state after each connect or
		/// disconnect, so device commands are clickable only while connected.
		/// </summary>
		private void initDeviceMenuItems(bool Enabled)
		{
			ultraToolbarsManager1.Tools["Firmware Tools"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["MassTools"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["ClearECCParameters"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["RebootECC"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["Fault Reset"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["Global Jog On"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["Global Jog Off"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["Addressing Start"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["Addressing End"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["Store FRAM"].SharedProps.Enabled = Enabled;
			ultraToolbarsManager1.Tools["Get FRAM"].SharedProps.Enabled = Enabled;
		}

		/// <summary>
		/// The order matters: trace first, then the interface library copy, then parameter and
		/// message tables, which must exist before ResetUIProfile can open a window that uses them.
		/// The ack buffer is wired before any frame can be sent.
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e)
		{
			Trace.Listeners.Add(new TextWriterTraceListener(objWriter));
			Trace.AutoFlush = true;
			Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : MRC.exe Started");
			string exeFolder = Application.ExecutablePath;
			exeFolder = exeFolder.Remove(exeFolder.LastIndexOf('\\') + 1);
			// The library variant for the OS bitness is copied over one common file name before
			// any interface is created. File.Copy throws if the source file is absent, aborting
			// Load.
			if (Environment.Is64BitOperatingSystem)
			{
				System.IO.File.Copy(exeFolder + "Pcan_usb64.dll", exeFolder + "Pcan_usb.dll", overwrite: true);
			}
			else
			{
				System.IO.File.Copy(exeFolder + "Pcan_usb32.dll", exeFolder + "Pcan_usb.dll", overwrite: true);
			}
			InitParamInfo();
			InitMessageSymbols();
			ResetUIProfile(Properties.Settings.Default.Profile);
			_MsgAckBuffer.WriteMessageHandler += WriteMessage;
			_MsgAckBuffer.MessageSuccessHandler += MessageSent;
			_MsgAckBuffer.MessageFailedHandler += MessageFailed;
			Infragistics.Win.Office2010ColorTable.ColorScheme = Infragistics.Win.Office2010ColorScheme.Silver;
			Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
			ultraToolbarsManager1.Ribbon.QuickAccessToolbar.Visible = true;
			pInitBaudRate();
			ultraToolbarsManager1.Tools["Com Port"].SharedProps.Visible = false;
			ultraToolbarsManager1.Tools["IP Address"].SharedProps.Visible = false;
			initDeviceMenuItems(false);
			ultraToolbarsManager1.Ribbon.SelectedTab = ultraToolbarsManager1.Ribbon.Tabs["Connection"];
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comPortList = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager1.Tools["Com Port"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool menuConnectButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.Tools["Connect"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool peakButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["PEAK"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool ethernetButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["CANView Ethernet"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool usbButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["CANView USB"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool bradCommButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["BradComm"];
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comPortCombo = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager1.Tools["Com Port"];
			Infragistics.Win.UltraWinToolbars.TextBoxTool ipAddressBox = (Infragistics.Win.UltraWinToolbars.TextBoxTool)ultraToolbarsManager1.Tools["IP Address"];
			ultraStatusBar1.Panels["sbProgressBar"].ProgressBarInfo.Value = 0;
			// COM ports are listed once at load; ports attached later do not appear until restart.
			foreach (string item in SerialPort.GetPortNames())
			{
				comPortList.ValueList.ValueListItems.Add(item);
			}
			// Restores the last interface; any unrecognised stored value selects the PEAK button.
			if (Properties.Settings.Default.LastInterfaceUsed == "CANViewUSB")
			{
				usbButton.Checked = true;
				comPortCombo.SharedProps.Visible = true;
			}
			else if (Properties.Settings.Default.LastInterfaceUsed == "CANViewEthernet")
			{
				ethernetButton.Checked = true;
				ipAddressBox.SharedProps.Visible = true;
			}
			else if (Properties.Settings.Default.LastInterfaceUsed == "BradCommunications")
			{
				bradCommButton.Checked = true;
			}
			else
			{
				peakButton.Checked = true;
			}
			Infragistics.Win.UltraWinToolbars.StateButtonTool pollStatusButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["PollStatus"];
			// int.Parse throws on a non-numeric PollInterval setting, so a bad value aborts Load
			// whenever polling is enabled.
			if (Properties.Settings.Default.PollingEnabled.ToLower() == "true")
			{
				tmrPoll.Interval = int.Parse(Properties.Settings.Default.PollInterval);
				pollStatusButton.Checked = true;
			}
			else
			{
				pollStatusButton.Checked = false;
			}
			ipAddressBox.Text = Properties.Settings.Default.GatewayIP;
			comPortCombo.Text = Properties.Settings.Default.CanViewComPort;
			// Manufacturing starts maximised with the ribbon hidden and the PEAK and menu Connect
			// buttons checked.
			if (UserProfile.Manufacturing)
			{
				peakButton.Checked = true;
				menuConnectButton.Checked = true;
				ultraToolbarsManager1.Ribbon.Visible = false;
				base.WindowState = FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// XmlResolver is null, so no external entities or DTDs are fetched. Only element children
		/// of the first Messages element are added, which skips comments and whitespace; with no
		/// Messages element, Item(0) is null and ChildNodes throws.
		/// </summary>
		private void InitMessageSymbols()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("MessageTypes.xml");
			XmlNode xmlNode = xmlDocument.GetElementsByTagName("Messages").Item(0);
			foreach (object childNode in xmlNode.ChildNodes)
			{
				if (childNode.GetType().ToString() == "System.Xml.XmlElement")
				{
					_MsgTypes.Add((XmlElement)childNode);
				}
			}
			xmlDocument = null;
		}

		/// <summary>
		/// Children of the first ECC element get grid rows 1, 2, 3 and so on in document order. The
		/// foreach casts every child to XmlElement, so that element must contain only elements.
		/// </summary>
		private void InitParamInfo()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(GetParameterFileName());
			XmlNode xmlNode = xmlDocument.GetElementsByTagName("ECC").Item(0);
			int gridRow = 1;
			foreach (XmlElement childNode in xmlNode.ChildNodes)
			{
				_ParamInfo_ecc.Add(childNode, gridRow++);
			}
			xmlDocument = null;
		}

		private string GetParameterFileName()
		{
			string result = "Parameters.xml";
			return result;
		}

		/// <summary>
		/// Derives the help path from the lowercased executable path. For example,
		/// c:\proj\bin\debug\mrc.exe becomes c:\proj\mrc.chm, so a run from the build folder finds
		/// the file in the project root.
		/// </summary>
		private void OpenHelpFile()
		{
			string text = Application.ExecutablePath.ToLower().Replace("mrc.exe", "mrc.chm");
			text = text.Replace("\\bin\\debug", "");
			text = text.Replace("\\bin\\release", "");
			Help.ShowHelp(this, "file://" + text, "Introduction.html");
		}

		/// <summary>
		/// Stops receive polling before settings are saved; the interface itself is closed by
		/// frmMain_FormClosing.
		/// </summary>
		private void frmMain_Closing(object sender, CancelEventArgs e)
		{
			tmrRead.Enabled = false;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Receives option-button clicks from parameter windows. Write On Edit is broadcast to all
		/// of them and persisted immediately; Mode is kept only for windows opened later.
		/// </summary>
		private void WriteOnEditClickHandler(Infragistics.Win.UltraWinToolbars.StateButtonTool chkButton)
		{
			if (chkButton.Key == "Write On Edit")
			{
				_WriteOnEdit = chkButton.Checked;
				if (_WriteOnEditHandler != null)
				{
					_WriteOnEditHandler(_WriteOnEdit);
				}
				Properties.Settings.Default.WriteOnEdit = _WriteOnEdit.ToString();
				Properties.Settings.Default.Save();
			}
			else if (chkButton.Key == "Mode")
			{
				_Mode = chkButton.Checked;
			}
		}

		/// <summary>
		/// Maps the combo index to a rate in pInitBaudRate's order. Any index outside 0 to 8, such
		/// as -1 when the text was set without a selection, yields 250K.
		/// </summary>
		private Baudrates pGetBaudrate()
		{
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager1.Tools["Baudrate"];
			Baudrates result = Baudrates.CAN_BAUD_250K;
			switch (comboBoxTool.SelectedIndex)
			{
			case 0:
				result = Baudrates.CAN_BAUD_1M;
				break;
			case 1:
				result = Baudrates.CAN_BAUD_500K;
				break;
			case 2:
				result = Baudrates.CAN_BAUD_250K;
				break;
			case 3:
				result = Baudrates.CAN_BAUD_125K;
				break;
			case 4:
				result = Baudrates.CAN_BAUD_100K;
				break;
			case 5:
				result = Baudrates.CAN_BAUD_50K;
				break;
			case 6:
				result = Baudrates.CAN_BAUD_20K;
				break;
			case 7:
				result = Baudrates.CAN_BAUD_10K;
				break;
			case 8:
				result = Baudrates.CAN_BAUD_5K;
				break;
			default:
				result = Baudrates.CAN_BAUD_250K;
				break;
			}
			return result;
		}

		/// <summary>
		/// Timer-driven drain with no ack to watch for, so the return value is ignored.
		/// </summary>
		private void tmrRead_Tick(object sender, EventArgs e)
		{
			ReadBuffer(0, 0);
		}

		/// <summary>
		/// Walks nodes 1 to 24 and advances the zone index only after each full node sweep. For
		/// example, node 24 at index 2 is followed by node 1 at index 3, and index 4 wraps to 1, so
		/// a full cycle takes 96 ticks.
		/// </summary>
		private void tmrPoll_Tick(object sender, EventArgs e)
		{
			_PollNode++;
			if (_PollNode > 24)
			{
				_PollNode = 1;
				_PollIndex++;
				if (_PollIndex > 4)
				{
					_PollIndex = 1;
				}
			}
			// The timestamp is set before the request is sent, not when an answer arrives.
			_can[_PollNode].LastUpdateTime = DateTime.Now;
			ExtendedNode nodeMask = new ExtendedNode(_PollNode);
			// Status is requested even from inactive nodes, with 1 retry at 500 ms, so any answer
			// lets ProcessMessage mark the node active again; warnings and faults are requested
			// only from active nodes.
			ReadParameter(nodeMask, PARAM.ZoneStatus, _PollIndex, 1, 500);
			if (_can[_PollNode].Active)
			{
				ReadParameter(nodeMask, PARAM.ZoneWarning, _PollIndex, 1, 500);
				ReadParameter(nodeMask, PARAM.ZoneFaults, _PollIndex, 1, 500);
			}
		}

		/// <summary>
		/// Does nothing while disconnected; otherwise it fetches the interface's version text and
		/// converts LF to CRLF.
		/// </summary>
		private void btnInfo_Click()
		{
			if (CAN_IF != null)
			{
				CAN_IF.VersionInfo(out var strTemp);
				strTemp = strTemp.Replace("\n", "\r\n");
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Both boxes are parsed as hexadecimal; non-hex text throws FormatException. CAN_IF must
		/// be connected.
		/// </summary>
		private void btnSetFilter_Click(object sender, EventArgs e)
		{
			uint fromstd = Convert.ToUInt32(txtIdFrom.Text, 16);
			uint tostd = Convert.ToUInt32(txtIdTo.Text, 16);
			CAN_IF.MsgFilter(0u, fromstd, tostd, rdbStandard.Checked ? FramesType.MSGTYPE_STANDARD : FramesType.MSGTYPE_EXTENDED);
		}

		private void btnResetFilter_Click(object sender, EventArgs e)
		{
			CAN_IF.ResetFilter();
		}

		/// <summary>
		/// Builds a 3-byte standard frame of sequence number, command and 0. A successful write is
		/// echoed through ProcessMessage so viewers show outgoing frames; global commands are not
		/// added to the ack buffer.
		/// </summary>
		private CANResult SendGlobalMsg(byte Command)
		{
			CANMessage canMessage = new CANMessage();
			canMessage.ID = MSG.msgGlobalCmdReq;
			canMessage.Len = 3;
			canMessage.MsgType = MsgTypes.MSGTYPE_STANDARD;
			canMessage.Data[0] = CAN_SeqNo;
			canMessage.Data[1] = Command;
			canMessage.Data[2] = 0;
			CANResult result;
			if (CAN_IF != null)
			{
				CANResult canResult = CAN_IF.Write(canMessage);
				if (canResult == CANResult.CAN_OK)
				{
					ProcessMessage(canMessage);
				}
				result = canResult;
			}
			else
			{
				result = CANResult.CAN_ERRMASK;
			}
			return result;
		}

		/// <summary>
		/// Default reliability for interactive reads: 5 retries, 1000 ms apart.
		/// </summary>
		public byte ReadParameter(ExtendedNode nodeMask, int Parameter, int Index)
		{
			return ReadParameter(nodeMask, Parameter, Index, 5, 1000);
		}

		/// <summary>
		/// Sends one extended frame per non-empty mask group, each with a fresh sequence number and
		/// the payload [seq, 80, parameter, index]. Parameter and Index are truncated to a byte, so
		/// 300 becomes 44.
		/// </summary>
		public byte ReadParameter(ExtendedNode nodeMask, int Parameter, int Index, int retries, int interval)
		{
			for (int i = 0; i < 4; i++)
			{
				if (nodeMask.GetCount(i) > 0)
				{
					CANMessage canMessage = new CANMessage();
					canMessage.ID = nodeMask.GetMask(i);
					canMessage.Len = 4;
					canMessage.MsgType = MsgTypes.MSGTYPE_EXTENDED;
					canMessage.Data[0] = CAN_SeqNo;
					canMessage.Data[1] = 80;
					canMessage.Data[2] = (byte)Parameter;
					canMessage.Data[3] = (byte)Index;
					// Update is called only after ID, length and data are final.
					canMessage.Update();
					if (CAN_IF != null)
					{
						if (CAN_IF.Write(canMessage) == CANResult.CAN_OK)
						{
							ProcessMessage(canMessage);
						}
					}
					// The request is queued even when disconnected or when the write failed, so
					// AckBuffer retries it and eventually reports failure.
					_MsgAckBuffer.Add(canMessage, nodeMask.Node, retries, interval);
				}
			}
			// Returns the number of pending acks across all callers, truncated to a byte (300
			// pending becomes 44).
			return (byte)_MsgAckBuffer.Count;
		}

		/// <summary>
		/// Retries overdue acks, rolls the one-second rate window, then reads frames until the
		/// interface reports an empty queue. It returns true if a frame from AckNode carried
		/// AckSeqNo in Data[1].
		/// </summary>
		private bool ReadBuffer(byte AckNode, byte AckSeqNo)
		{
			bool result = false;
			_MsgAckBuffer.RetryMessages();
			CANMessage Msg = default(CANMessage);
			try
			{
				CANResult canResult = CANResult.CAN_OK;
				TimeSpan timeSpan = DateTime.Now - startCountTime;
				// For example, 1.2 s after the window opened with 150 frames counted and a peak of
				// 120, the peak becomes 150 and counting restarts from 0.
				if (timeSpan >= TimeSpan.FromSeconds(1.0))
				{
					if (msgCount > msgMaxCount)
					{
						msgMaxCount = msgCount;
					}
					startCountTime = DateTime.Now;
					msgCount = 0;
				}
				if (CAN_IF != null)
				{
					while (true)
					{
						try
						{
							canResult = CAN_IF.Read(out Msg);
						}
						catch (Exception ex)
						{
							canResult = CANResult.CAN_ERRMASK;
							Msg = new CANMessage();
							Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : ReadBuffer(CANInit.Read) Error: " + ex.Message);
						}
						if (canResult == CANResult.CAN_OK)
						{
							msgCount++;
							try
							{
								ProcessMessage(Msg);
							}
							catch (Exception ex2)
							{
								Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : ReadBuffer.ProcessMessage [" + Msg.ToString() + "] " + ex2.Message);
							}
							// The ack source here is the low 6 bits of the ID; for example, ID
							// 0x1A5 gives 0x25, node 37.
							byte sourceNode = (byte)(Msg.ID & 0x3F);
							if (AckNode == sourceNode && Msg.Data[1] == AckSeqNo)
							{
								result = true;
							}
						}
						// The loop ends only when the result has the queue-empty bit set; other
						// error results keep reading.
						if (Convert.ToBoolean(canResult & CANResult.CAN_ERR_QRCVEMPTY))
						{
							break;
						}
					}
				}
			}
			catch (Exception ex3)
			{
				Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : ReadBuffer Error: " + ex3.Message);
			}
			return result;
		}

		/// <summary>
		/// Applies only when the active MDI child is a parameter window, matched by type-name
		/// string.
		/// </summary>
		private void ReadParameters(object sender, EventArgs e)
		{
			if (base.ActiveMdiChild.GetType().ToString() == "MRC.frmParameters")
			{
				frmParameters frmParameters = (frmParameters)base.ActiveMdiChild;
				frmParameters.ReadParameters();
			}
		}

		protected virtual void WriteParameters(object sender, EventArgs e)
		{
			if (base.ActiveMdiChild.GetType().ToString() == "MRC.frmParameters")
			{
				frmParameters frmParameters = (frmParameters)base.ActiveMdiChild;
				frmParameters.WriteParameters();
			}
		}

		/// <summary>
		/// Single write path for child windows and for AckBuffer retries. A successful write is
		/// echoed through ProcessMessage; with no interface the result is CAN_ERRMASK.
		/// </summary>
		private CANResult WriteMessage(CANMessage NewMsg)
		{
			CANResult result;
			if (CAN_IF != null)
			{
				CANResult canResult = CAN_IF.Write(NewMsg);
				if (canResult == CANResult.CAN_OK)
				{
					ProcessMessage(NewMsg);
				}
				result = canResult;
			}
			else
			{
				result = CANResult.CAN_ERRMASK;
			}
			return result;
		}

		/// <summary>
		/// Payload size depends on the parameter number: below 80 one byte, 80 to 115 two bytes,
		/// from 116 four bytes, high byte first. Returns true once any group is non-empty, whether
		/// or not anything was sent.
		/// </summary>
		private bool WriteParameter(ExtendedNode nodeMask, int Parameter, int Index, uint value)
		{
			bool result = false;
			for (int i = 0; i < 4; i++)
			{
				if (nodeMask.GetCount(i) > 0)
				{
					CANMessage canMessage = new CANMessage();
					canMessage.ID = nodeMask.GetMask(i);
					uint num = value;
					if (Parameter < 80)
					{
						canMessage.Len = 5;
						canMessage.Data[4] = (byte)num;
					}
					else if (Parameter < 116)
					{
						canMessage.Len = 6;
						canMessage.Data[4] = (byte)(num / 256);
						canMessage.Data[5] = (byte)(num & 0xFF);
					}
					else
					{
						// Four bytes high byte first: 0x12345678 gives Data[4..7] = 0x12, 0x34,
						// 0x56, 0x78.
						canMessage.Len = 8;
						canMessage.Data[7] = (byte)(num & 0xFF);
						num /= 256;
						canMessage.Data[6] = (byte)(num & 0xFF);
						num /= 256;
						canMessage.Data[5] = (byte)(num & 0xFF);
						num /= 256;
						canMessage.Data[4] = (byte)(num & 0xFF);
					}
					canMessage.MsgType = MsgTypes.MSGTYPE_EXTENDED;
					canMessage.Data[0] = CAN_SeqNo;
					canMessage.Data[1] = 16;
					canMessage.Data[2] = (byte)Parameter;
					canMessage.Data[3] = (byte)Index;
					canMessage.Update();
					result = true;
					// Parameters whose definition is not writable send nothing and leave the model
					// unchanged.
					if (_ParamInfo_ecc[Parameter].Write)
					{
						if (CAN_IF != null)
						{
							// When connected, the model is not updated here; the value travels
							// with the ack entry and MessageSent stores it once the node answers.
							WriteMessage(canMessage);
							_MsgAckBuffer.Add(canMessage, nodeMask.LowestNode[i], 5, 1000, value);
						}
						else
						{
							// Without an interface, the model is updated directly for
							// nodeMask.Node alone, not per group, so windows still show the edit.
							_can[nodeMask.Node].Parameter[(byte)Parameter].Index[Index].Value = value;
							if (_NewParameterHandler != null)
							{
								_NewParameterHandler(nodeMask.Node, (byte)Parameter, (byte)Index, value);
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Only write entries carry a value; it is stored at the parameter and index taken back
		/// from the sent frame's Data[2] and Data[3].
		/// </summary>
		private void MessageSent(AckMessage aMsg)
		{
			if (aMsg.Write)
			{
				_can[aMsg.Node].Parameter[aMsg.Msg.Data[2]].Index[aMsg.Msg.Data[3]].Value = aMsg.Value;
				if (_NewParameterHandler != null)
				{
					_NewParameterHandler(aMsg.Node, aMsg.Msg.Data[2], aMsg.Msg.Data[3], aMsg.Value);
				}
			}
		}

		/// <summary>
		/// Any failed entry, read or write, marks its node inactive; the next frame from that node
		/// reactivates it in ProcessMessage.
		/// </summary>
		private void MessageFailed(AckMessage aMsg)
		{
			_can[aMsg.Node].Active = false;
			if (_UpdateNodeStatus != null)
			{
				_UpdateNodeStatus(_can[aMsg.Node]);
			}
		}

		/// <summary>
		/// Replies with a one-byte standard frame echoing the sequence number to ID source | 0x700,
		/// so source 5 gets 0x705. CAN_IF must be non-null.
		/// </summary>
		private void pAckMessage(CANMessage Msg)
		{
			CANMessage canMessage = new CANMessage();
			canMessage.ID = Msg.Source | 0x700u;
			canMessage.Len = 1;
			canMessage.MsgType = MsgTypes.MSGTYPE_STANDARD;
			canMessage.Data[0] = Msg.Data[0];
			CAN_IF.Write(canMessage);
		}

		private void SaveParameters()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = ".xml";
			saveFileDialog.Filter = "Network Parameter file (.xml)|*.xml|Excel Parameter file (.xls)|*.xls";
			DialogResult dialogResult = saveFileDialog.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				// EndsWith is case-sensitive, so only a lowercase ".xls" goes to Excel export;
				// every other name is written as XML serialization of the whole network. Only
				// serialization errors are reported in a message box here.
				if (saveFileDialog.FileName.EndsWith(".xls"))
				{
					Excel.Export(_can, _ParamInfo_ecc, saveFileDialog.FileName);
					return;
				}
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CANNetwork));
				try
				{
					using (System.IO.TextWriter textWriter = new System.IO.StreamWriter(saveFileDialog.FileName))
					{
						xmlSerializer.Serialize(textWriter, _can);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Save Parameter");
				}
			}
		}

		private void LoadParameters()
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.DefaultExt = ".xml";
				openFileDialog.Filter = "Network Parameter file (.xml)|*.xml|Excel Parameter file (.xls)|*.xls";
				DialogResult dialogResult = openFileDialog.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					// Excel import fills the existing model, while XML replaces _can with a new
					// instance; if deserialization throws, _can is left as it was.
					if (openFileDialog.FileName.EndsWith(".xls"))
					{
						Excel.Import(_can, _ParamInfo_ecc, openFileDialog.FileName);
					}
					else
					{
						System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CANNetwork));
						using (System.IO.FileStream fileStream = new System.IO.FileStream(openFileDialog.FileName, System.IO.FileMode.Open))
						{
							_can = (CANNetwork)xmlSerializer.Deserialize(fileStream);
						}
					}
					// Open windows are given the possibly new model instance so they stop showing
					// the old one.
					if (_ReloadParametersHandler != null)
					{
						_ReloadParametersHandler(_can);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Load Parameter");
			}
		}

		/// <summary>
		/// Requires selector confirmation and a yes to a second prompt; only then is the mask
		/// remembered. One frame per non-empty group is written with fixed bytes, without echo or
		/// ack tracking, and nothing is sent while disconnected.
		/// </summary>
		private void SendClearECCMsg()
		{
			frmNodeSelector frmNodeSelector = new frmNodeSelector(_LastCommandMask.Mask);
			frmNodeSelector.ShowDialog(this);
			if (frmNodeSelector.DialogResult == DialogResult.OK && MessageBox.Show("Executing a CLEAR ECC command will reset ALL the parameters for nodes: " + frmNodeSelector.NodeMask.ToString() + " to the default values?\r\n\r\nWould you like to contine?", "Clear Node Parameters", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				_LastCommandMask = frmNodeSelector.NodeMask;
				for (int i = 0; i < 4; i++)
				{
					if (_LastCommandMask.GetCount(i) > 0 && CAN_IF != null)
					{
						CANMessage canMessage = new CANMessage();
						canMessage.ID = _LastCommandMask.GetMask(i);
						canMessage.Len = 4;
						canMessage.MsgType = MsgTypes.MSGTYPE_EXTENDED;
						canMessage.Data[0] = CAN_SeqNo;
						canMessage.Data[1] = 0;
						canMessage.Data[2] = 206;
						canMessage.Data[3] = 204;
						CAN_IF.Write(canMessage);
					}
				}
			}
		}

		/// <summary>
		/// Unlike clearing, a reboot needs only the selector's OK, with no second prompt.
		/// </summary>
		private void SendRebootECCMsg()
		{
			frmNodeSelector frmNodeSelector = new frmNodeSelector(_LastCommandMask.Mask);
			frmNodeSelector.ShowDialog(this);
			if (frmNodeSelector.DialogResult == DialogResult.OK)
			{
				_LastCommandMask = frmNodeSelector.NodeMask;
				SendRebootECCMsg(_LastCommandMask);
			}
		}

		/// <summary>
		/// The reboot overloads chain from one node to a mask, from the mask to one CAN ID per
		/// non-empty group, and from the ID to a frame.
		/// </summary>
		private void SendRebootECCMsg(byte node)
		{
			ExtendedNode ecSet = new ExtendedNode(node);
			SendRebootECCMsg(ecSet);
		}

		private void SendRebootECCMsg(ExtendedNode nodeMask)
		{
			for (int i = 0; i < 4; i++)
			{
				if (nodeMask.GetCount(i) > 0)
				{
					SendRebootECCMsg(nodeMask.GetMask(i));
				}
			}
		}

		/// <summary>
		/// Silently skipped while disconnected; the frame is neither echoed nor tracked for an ack.
		/// </summary>
		private void SendRebootECCMsg(uint CANID)
		{
			if (CAN_IF != null)
			{
				CANMessage canMessage = new CANMessage();
				canMessage.ID = CANID;
				canMessage.Len = 4;
				canMessage.MsgType = MsgTypes.MSGTYPE_EXTENDED;
				canMessage.Data[0] = CAN_SeqNo;
				canMessage.Data[1] = 0;
				canMessage.Data[2] = 222;
				canMessage.Data[3] = 204;
				CAN_IF.Write(canMessage);
			}
		}

		/// <summary>
		/// Safe to call from any thread: off the UI thread it re-enters itself through a
		/// synchronous Invoke, which blocks the caller until the UI thread runs it. A value of 42
		/// shows "42%".
		/// </summary>
		private void SetProgressValue(int value)
		{
			if (!base.InvokeRequired)
			{
				ultraStatusBar1.Panels["sbProgressLabel"].Text = value + "%";
				return;
			}
			SetValueDelegate method = SetProgressValue;
			object[] args = new object[1] { value };
			Invoke(method, args);
		}

		private void SetErrorLabel(string value)
		{
			if (!base.InvokeRequired)
			{
				ultraStatusBar1.Panels["CANERROR"].Text = value;
				return;
			}
			SetErrorLabelDelegate method = SetErrorLabel;
			object[] args = new object[1] { value };
			Invoke(method, args);
		}

		/// <summary>
		/// Shows or hides the progress bar, label and cancel panels together.
		/// </summary>
		private void SetProgressVisible(bool value)
		{
			if (!base.InvokeRequired)
			{
				ultraStatusBar1.Panels["sbProgressBar"].Visible = value;
				ultraStatusBar1.Panels["sbProgressLabel"].Visible = value;
				ultraStatusBar1.Panels["sbProgressCancel"].Visible = value;
				return;
			}
			SetVisibleDelegate method = SetProgressVisible;
			object[] args = new object[1] { value };
			Invoke(method, args);
		}

		/// <summary>
		/// Hands the live interface to the modal flash dialog. bStopMsg mutes the message fan-out
		/// while the dialog is open and is cleared when ShowDialog returns.
		/// </summary>
		private void ShowFirmwareTools()
		{
			frmFlash frmFlash = new frmFlash(CAN_IF);
			frmFlash.WriteMessageHandler += WriteMessage;
			bStopMsg = true;
			frmFlash.ShowDialog(this);
			bStopMsg = false;
		}

		private void ShowPCGTools()
		{
			PCG pCG = new PCG();
			pCG.ShowDialog(this);
		}

		/// <summary>
		/// Shared by the ribbon and application-menu Connect buttons. Toolbar events are switched
		/// off while the shared Connect tool is synced, so setting Checked does not raise another
		/// ToolClick into this method.
		/// </summary>
		private void btnInit_Click(object sender)
		{
			CANResult canResult = CANResult.CAN_OK;
			Infragistics.Win.UltraWinToolbars.StateButtonTool clickedButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)sender;
			Infragistics.Win.UltraWinToolbars.StateButtonTool connectButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["Connect"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool peakButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["PEAK"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool rsLinxButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["RSLinx"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool ethernetButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["CANView Ethernet"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool usbButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["CANView USB"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool bradCommButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["BradComm"];
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comPortCombo = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager1.Tools["Com Port"];
			Infragistics.Win.UltraWinToolbars.TextBoxTool ipAddressBox = (Infragistics.Win.UltraWinToolbars.TextBoxTool)ultraToolbarsManager1.Tools["IP Address"];
			ultraToolbarsManager1.EventManager.AllEventsEnabled = false;
			connectButton.Checked = clickedButton.Checked;
			ultraToolbarsManager1.EventManager.AllEventsEnabled = true;
			if (connectButton.Checked)
			{
				// Interface choice goes PEAK, then Ethernet, then BradComm, which always fails;
				// the last branch takes every selection not matched above.
				if (peakButton.Checked)
				{
					CAN_IF = new PCANInterface();
					canResult = CAN_IF.Init("USB", pGetBaudrate());
					Properties.Settings.Default.LastInterfaceUsed = "PCAN";
					Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : PCAN interface initalized (" + canResult.ToString() + ")");
				}
				else if (ethernetButton.Checked)
				{
					try
					{
						CAN_IF = new CANViewEthernet();
						canResult = CAN_IF.Init(ipAddressBox.Text, pGetBaudrate());
						Properties.Settings.Default.LastInterfaceUsed = "CANViewEthernet";
						Properties.Settings.Default.GatewayIP = ipAddressBox.Text;
						Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : CANView Ethernet interface initalized (" + canResult.ToString() + "):" + ipAddressBox.Text);
					}
					catch (Exception ex)
					{
						canResult = CANResult.CAN_ERRMASK;
						Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : CANView Ethernet Error initalized (" + ex.Message + "):" + ipAddressBox.Text);
					}
				}
				else if (bradCommButton.Checked)
				{
					canResult = CANResult.CAN_ERRMASK;
					Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : BradComm Not Supported");
				}
				else
				{
					CAN_IF = new CANViewUSB();
					canResult = CAN_IF.Init(comPortCombo.Text, pGetBaudrate());
					Properties.Settings.Default.LastInterfaceUsed = "CANViewUSB";
					Properties.Settings.Default.CanViewComPort = comPortCombo.Text;
					Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : CANView USB interface initalized (" + canResult.ToString() + "):" + comPortCombo.Text);
				}
				// Settings are saved even when initialisation failed, so the chosen interface and
				// its address are remembered.
				Properties.Settings.Default.Save();
				if (canResult == CANResult.CAN_OK)
				{
					tmrRead.Enabled = true;
					Infragistics.Win.UltraWinToolbars.StateButtonTool pollStatusButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["PollStatus"];
					tmrPoll.Enabled = pollStatusButton.Checked;
				}
				else
				{
					// Unchecking on failure makes the caption and device tools below fall back to
					// the disconnected state.
					clickedButton.Checked = false;
				}
			}
			else
			{
				// Timers stop before Close so no tick uses the released interface.
				tmrRead.Enabled = false;
				tmrPoll.Enabled = false;
				canResult = CAN_IF.Close();
				CAN_IF = null;
			}
			if (clickedButton.Checked)
			{
				clickedButton.SharedProps.Caption = (connectButton.SharedProps.Caption = "Disconnect");
			}
			else
			{
				clickedButton.SharedProps.Caption = (connectButton.SharedProps.Caption = "Connect");
			}
			initDeviceMenuItems(clickedButton.Checked);
		}

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (CAN_IF != null)
			{
				CAN_IF.Close();
			}
		}

		/// <summary>
		/// Makes the interface buttons behave as a radio group: all six are cleared and the clicked
		/// one checked with events off, then each option field's visibility follows the choice. For
		/// example, Ethernet shows the IP box and console tool, while PEAK hides the Options group.
		/// </summary>
		private void rbInitCard_Click(object sender)
		{
			Infragistics.Win.UltraWinToolbars.StateButtonTool clickedButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)sender;
			Infragistics.Win.UltraWinToolbars.StateButtonTool peakButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["PEAK"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool rsLinxButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["RSLinx"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool ethernetButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["CANView Ethernet"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool usbButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["CANView USB"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool bradCommButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["BradComm"];
			Infragistics.Win.UltraWinToolbars.StateButtonTool softingButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["Softing"];
			ultraToolbarsManager1.EventManager.AllEventsEnabled = false;
			peakButton.Checked = (rsLinxButton.Checked = (softingButton.Checked = (usbButton.Checked = (ethernetButton.Checked = (bradCommButton.Checked = false)))));
			clickedButton.Checked = true;
			ultraToolbarsManager1.EventManager.AllEventsEnabled = true;
			clickedButton.IsActiveTool = false;
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comPortCombo = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager1.Tools["Com Port"];
			if (usbButton.Checked)
			{
				comPortCombo.SharedProps.Visible = true;
			}
			else
			{
				comPortCombo.SharedProps.Visible = false;
			}
			Infragistics.Win.UltraWinToolbars.TextBoxTool ipAddressBox = (Infragistics.Win.UltraWinToolbars.TextBoxTool)ultraToolbarsManager1.Tools["IP Address"];
			if (ethernetButton.Checked)
			{
				ipAddressBox.SharedProps.Visible = true;
			}
			else
			{
				ipAddressBox.SharedProps.Visible = false;
			}
			Infragistics.Win.UltraWinToolbars.StateButtonTool telnetButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["Telnet"];
			if (ethernetButton.Checked)
			{
				telnetButton.SharedProps.Visible = true;
			}
			else
			{
				telnetButton.SharedProps.Visible = false;
			}
			Infragistics.Win.UltraWinToolbars.ComboBoxTool opcTopicCombo = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager1.Tools["OPC Topic"];
			Infragistics.Win.UltraWinToolbars.ComboBoxTool mrcTagCombo = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager1.Tools["MRC Tag"];
			Infragistics.Win.UltraWinToolbars.TextBoxTool tagBox = (Infragistics.Win.UltraWinToolbars.TextBoxTool)ultraToolbarsManager1.Tools["Tag"];
			Infragistics.Win.UltraWinToolbars.ComboBoxTool baudrateCombo = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager1.Tools["Baudrate"];
			baudrateCombo.SharedProps.Visible = false;
			if (peakButton.Checked)
			{
				ultraToolbarsManager1.Ribbon.Tabs["Connection"].Groups["Options"].Visible = false;
			}
			else
			{
				ultraToolbarsManager1.Ribbon.Tabs["Connection"].Groups["Options"].Visible = true;
			}
			opcTopicCombo.SharedProps.Visible = rsLinxButton.Checked;
			mrcTagCombo.SharedProps.Visible = rsLinxButton.Checked;
			tagBox.SharedProps.Visible = rsLinxButton.Checked;
		}

		/// <summary>
		/// Writes the panel directly without marshalling, so it must be called on the UI thread.
		/// </summary>
		private void UpdateStausBarText(string sNewText)
		{
			ultraStatusBar1.Panels["sbProgressLabel"].Text = sNewText;
		}

		/// <summary>
		/// Sends without a CAN_IF check; the tools that reach it are disabled by
		/// initDeviceMenuItems while disconnected.
		/// </summary>
		private void rbtnStoreFram_Click()
		{
			frmNodeSelector frmNodeSelector = new frmNodeSelector(_LastCommandMask.Mask);
			frmNodeSelector.ShowDialog(this);
			if (frmNodeSelector.DialogResult == DialogResult.OK)
			{
				_LastCommandMask = frmNodeSelector.NodeMask;
				for (int i = 0; i < 4; i++)
				{
					if (frmNodeSelector.NodeMask.GetCount(i) > 0)
					{
						CANMessage canMessage = new CANMessage();
						canMessage.ID = _LastCommandMask.GetMask(i);
						canMessage.Len = 4;
						canMessage.MsgType = MsgTypes.MSGTYPE_EXTENDED;
						canMessage.Data[0] = CAN_SeqNo;
						canMessage.Data[1] = 0;
						canMessage.Data[2] = 238;
						canMessage.Data[3] = 204;
						CAN_IF.Write(canMessage);
					}
				}
			}
		}

		/// <summary>
		/// Same frame layout as Store FRAM, but it asks for confirmation before anything is sent.
		/// </summary>
		private void rbtnGetFRAM_Click()
		{
			frmNodeSelector frmNodeSelector = new frmNodeSelector(_LastCommandMask.Mask);
			frmNodeSelector.ShowDialog(this);
			if (frmNodeSelector.DialogResult == DialogResult.OK && MessageBox.Show("Executing a Get from FRAM command will overwrite ALL the parameters for nodes: " + frmNodeSelector.NodeMask.ToString() + " to the values in FRAM?\r\n\r\nWould you like to contine?", "Get Node Parameters from FRAM", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				_LastCommandMask = frmNodeSelector.NodeMask;
				for (int i = 0; i < 4; i++)
				{
					if (frmNodeSelector.NodeMask.GetCount(i) > 0)
					{
						CANMessage canMessage = new CANMessage();
						canMessage.ID = _LastCommandMask.GetMask(i);
						canMessage.Len = 4;
						canMessage.MsgType = MsgTypes.MSGTYPE_EXTENDED;
						canMessage.Data[0] = CAN_SeqNo;
						canMessage.Data[1] = 0;
						canMessage.Data[2] = 254;
						canMessage.Data[3] = 204;
						CAN_IF.Write(canMessage);
					}
				}
			}
		}

		/// <summary>
		/// Needs a preview window as the active child. With no child it prompts; with another
		/// window type it does nothing.
		/// </summary>
		private void rbCopy_Click()
		{
			if (base.ActiveMdiChild == null)
			{
				MessageBox.Show("Please open CAN Configuration Preview!");
				return;
			}
			if (base.ActiveMdiChild.GetType().ToString() == "MRC.UI.frmPreviewConfiguration")
			{
				frmPrev = (frmPreviewConfiguration)base.ActiveMdiChild;
				frmPrev.SetWriteMask();
				_can = frmPrev.CopyParameters(_can);
			}
		}

		private void rbSaveConfiguration_Click()
		{
			if (base.ActiveMdiChild == null)
			{
				MessageBox.Show("Preview is not open...");
			}
			else if (base.ActiveMdiChild.GetType().ToString() == "MRC.UI.frmPreviewConfiguration")
			{
				frmPrev = (frmPreviewConfiguration)base.ActiveMdiChild;
				_can = frmPrev.SaveData(_can);
			}
		}

		/// <summary>
		/// Checks the active child's type but calls the stored frmPrev, which is the last preview
		/// opened or used.
		/// </summary>
		private void rbSetDefaults_Click()
		{
			if (base.ActiveMdiChild.GetType().ToString() == "MRC.UI.frmPreviewConfiguration")
			{
				_can = frmPrev.SetNodeDefaults(_can);
				frmPrev.Refresh();
			}
		}

		private void rbAddNode_Click()
		{
			if (base.ActiveMdiChild.GetType().ToString() == "MRC.UI.frmPreviewConfiguration")
			{
				_can = frmPrev.AddNode(_can);
				frmPrev.Refresh();
			}
		}

		private void rbRemoveNode_Click()
		{
			if (base.ActiveMdiChild.GetType().ToString() == "MRC.UI.frmPreviewConfiguration")
			{
				_can = frmPrev.removeNode(_can);
				frmPrev.Refresh();
			}
		}

		/// <summary>
		/// Writes 0 to parameter 10, index 1, on every node through WriteParameter. It therefore
		/// obeys that parameter's Write flag and gets one acknowledged frame per group when
		/// connected.
		/// </summary>
		private void clearNetworkID()
		{
			ExtendedNode ecSet = new ExtendedNode();
			ecSet.SetAllNodes();
			WriteParameter(ecSet, 10, 1, 0u);
		}

		/// <summary>
		/// Dispatches ribbon and menu clicks by tool key; several keys share a handler, and some
		/// listed keys deliberately do nothing.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			string key;
			if ((key = e.Tool.Key) != null)
			{
				switch (key)
				{
				case "Get FRAM":
				case "Store FRAM":
				case "Com Port":
				case "IP Address":
					break;
				case "MassTools":
					OpenWindow("network", 0);
					break;
				case "Help":
				case "Help2":
					OpenHelpFile();
					break;
				case "About":
				{
					frmAboutBox frmAboutBox = new frmAboutBox();
					frmAboutBox.ShowDialog();
					break;
				}
				case "Save":
					SaveParameters();
					break;
				case "Load":
					LoadParameters();
					break;
				case "ClearECCParameters":
					SendClearECCMsg();
					break;
				case "RebootECC":
					SendRebootECCMsg();
					break;
				case "Fault Reset":
					SendGlobalMsg(20);
					break;
				case "Global Jog On":
					if (MessageBox.Show("Run all ECCs and all zones in Jog mode?", "Jog", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						SendGlobalMsg(11);
					}
					break;
				case "Global Jog Off":
					SendGlobalMsg(10);
					break;
				// The node IDs are cleared before the global command 60 is sent; both happen only
				// after the user says yes.
				case "Addressing Start":
					if (MessageBox.Show("Clear NetworkID's and enter Addressing Mode?", "Addressing Mode", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						clearNetworkID();
						SendGlobalMsg(60);
					}
					break;
				case "Addressing End":
					SendGlobalMsg(61);
					break;
				case "Firmware Tools":
					ShowFirmwareTools();
					break;
				case "PCG Tools":
					ShowPCGTools();
					break;
				case "CANMessageViewer":
					OpenWindow("message", 0);
					break;
				case "UserCanMessage":
					UserMessageWindowOpen();
					break;
				// Empties the model and hands the same instance to parameter windows so they
				// redraw blank.
				case "Reset":
					_can.Clear();
					if (_ReloadParametersHandler != null)
					{
						_ReloadParametersHandler(_can);
					}
					break;
				case "EngineeringUser":
					ResetUIProfile("engineering");
					break;
				case "ResetProfile":
					ResetUIProfile(Properties.Settings.Default.Profile);
					break;
				case "Connect":
					btnInit_Click(e.Tool);
					break;
				case "Telnet":
					OpenWindow("telnet", 0);
					break;
				case "Get Info":
					btnInfo_Click();
					break;
				case "Preview":
					frmPrev = new frmPreviewConfiguration(_can, _ParamInfo_ecc);
					frmPrev.MdiParent = this;
					frmPrev.Show();
					break;
				case "Save Config":
					rbSaveConfiguration_Click();
					break;
				case "Set Defaults":
					rbSetDefaults_Click();
					break;
				case "Add Node":
					rbAddNode_Click();
					break;
				case "Remove Node":
					rbRemoveNode_Click();
					break;
				case "Copy":
					rbCopy_Click();
					break;
				// The choice is persisted at once; turning polling on starts the timer only when
				// connected, and btnInit_Click applies it on a later connect.
				case "PollStatus":
				{
					Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["PollStatus"];
					Properties.Settings.Default.PollingEnabled = stateButtonTool.Checked.ToString();
					if (stateButtonTool.Checked)
					{
						if (CAN_IF != null)
						{
							tmrPoll.Enabled = true;
						}
					}
					else
					{
						tmrPoll.Enabled = false;
					}
					break;
				}
				case "Exit":
					tmrRead.Enabled = false;
					Properties.Settings.Default.Save();
					Close();
					break;
				case "PEAK":
				case "RSLinx":
				case "CANView Ethernet":
				case "CANView USB":
				case "Softing":
				case "BradComm":
					rbInitCard_Click(e.Tool);
					break;
				case "Baudrate":
					// The rate is read from the combo by pGetBaudrate when connecting.
					break;
				}
			}
		}

		/// <summary>
		/// When the activated child has its own merged ribbon, selects the parent tab that its
		/// first tab is attached to.
		/// </summary>
		protected override void OnMdiChildActivate(EventArgs e)
		{
			base.OnMdiChildActivate(e);
			Infragistics.Win.UltraWinToolbars.UltraToolbarsManager activeMdiChildManager = ultraToolbarsManager1.ActiveMdiChildManager;
			if (activeMdiChildManager != null)
			{
				Infragistics.Win.UltraWinToolbars.RibbonTab attachedParentTab = activeMdiChildManager.Ribbon.Tabs[0].AttachedParentTab;
				if (attachedParentTab != null)
				{
					ultraToolbarsManager1.Ribbon.SelectedTab = attachedParentTab;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Tool keys created here ("Connect", "PollStatus", "Baudrate" and others)
		/// must match the string lookups elsewhere in this class. It wires ToolClick, both timers,
		/// Load, Closing and FormClosing, sets tmrRead to 25 ms and starts the PollStatus tool
		/// checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Connect", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PCG Tools");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Firmware Tools");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MassTools");
			Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab = new Infragistics.Win.UltraWinToolbars.RibbonTab("Home");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup = new Infragistics.Win.UltraWinToolbars.RibbonGroup("rgrpUtils");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CANMessageViewer");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("rgrpCommands");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClearECCParameters");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RebootECC");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Fault Reset");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Global Jog On");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Global Jog Off");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Store FRAM");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Addressing Start");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Addressing End");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Get FRAM");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("rbOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PollStatus", "");
			Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Connection");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Interface Card");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PEAK", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("RSLinx", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CANView Ethernet", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CANView USB", "");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool = new Infragistics.Win.UltraWinToolbars.LabelTool("Profibus Devices");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Softing", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BradComm", "");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Options");
			Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool = new Infragistics.Win.UltraWinToolbars.TextBoxTool("IP Address");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Telnet", "");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Baudrate");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Com Port");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("OPC Topic");
			Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Tag");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup6 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Connect");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Connect", "");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup7 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Info");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Get Info");
			Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab3 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Configuration");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup8 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Configuration");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Preview");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Config");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Defaults");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Node");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Node");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Connect", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Fault Reset");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help2");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClearECCParameters");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RebootECC");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Fault Reset");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Firmware Tools");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Get FRAM");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Store FRAM");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("RM Can Devices");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("Profibus Devices");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool4 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Baudrate");
			Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool5 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Com Port");
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool3 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("IP Address");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Get Info");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Preview");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Config");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Defaults");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Node");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Node");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PEAK", "");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Connect", "");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CANView Ethernet", "");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CANView USB", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Softing", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("BradComm", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Write On Edit", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MassTools");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CANMessageViewer");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Global Jog Off");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Addressing Start");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Addressing End");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Global Jog On");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PCG Tools");
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help2");
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UserCanMessage");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EngineeringUser");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetProfile");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("RSLinx", "");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool6 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("OPC Topic");
			Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool7 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("MRC Tag");
			Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool4 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Tag");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PollStatus", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool21 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Telnet", "");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chbRemote = new System.Windows.Forms.CheckBox();
			this.btnWrite = new System.Windows.Forms.Button();
			this.chbExtended = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtID = new System.Windows.Forms.TextBox();
			this.txtData7 = new System.Windows.Forms.TextBox();
			this.txtData6 = new System.Windows.Forms.TextBox();
			this.txtData5 = new System.Windows.Forms.TextBox();
			this.txtData4 = new System.Windows.Forms.TextBox();
			this.txtData3 = new System.Windows.Forms.TextBox();
			this.txtData2 = new System.Windows.Forms.TextBox();
			this.txtData1 = new System.Windows.Forms.TextBox();
			this.txtData0 = new System.Windows.Forms.TextBox();
			this.nudLength = new System.Windows.Forms.NumericUpDown();
			this.tmrRead = new System.Windows.Forms.Timer(this.components);
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.rdbStandard = new System.Windows.Forms.RadioButton();
			this.rdbExtended = new System.Windows.Forms.RadioButton();
			this.txtIdTo = new System.Windows.Forms.TextBox();
			this.txtIdFrom = new System.Windows.Forms.TextBox();
			this.btnResetFilter = new System.Windows.Forms.Button();
			this.btnSetFilter = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._frmMainUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmMainUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmMainUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmMainUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmMainAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
			this._frmMain_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._frmMain_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmMain_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmMain_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tmrPoll = new System.Windows.Forms.Timer(this.components);
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			base.SuspendLayout();
			this.groupBox2.Controls.Add(this.chbRemote);
			this.groupBox2.Controls.Add(this.btnWrite);
			this.groupBox2.Controls.Add(this.chbExtended);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.txtID);
			this.groupBox2.Controls.Add(this.txtData7);
			this.groupBox2.Controls.Add(this.txtData6);
			this.groupBox2.Controls.Add(this.txtData5);
			this.groupBox2.Controls.Add(this.txtData4);
			this.groupBox2.Controls.Add(this.txtData3);
			this.groupBox2.Controls.Add(this.txtData2);
			this.groupBox2.Controls.Add(this.txtData1);
			this.groupBox2.Controls.Add(this.txtData0);
			this.groupBox2.Controls.Add(this.nudLength);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(948, 440);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(400, 94);
			this.groupBox2.TabIndex = 42;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Write Messages";
			this.groupBox2.Visible = false;
			this.chbRemote.Location = new System.Drawing.Point(0, 0);
			this.chbRemote.Name = "chbRemote";
			this.chbRemote.Size = new System.Drawing.Size(104, 24);
			this.chbRemote.TabIndex = 0;
			this.btnWrite.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnWrite.Enabled = false;
			this.btnWrite.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnWrite.Location = new System.Drawing.Point(306, 64);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.Size = new System.Drawing.Size(88, 23);
			this.btnWrite.TabIndex = 36;
			this.btnWrite.Text = "Write Message";
			this.chbExtended.Location = new System.Drawing.Point(0, 0);
			this.chbExtended.Name = "chbExtended";
			this.chbExtended.Size = new System.Drawing.Size(104, 24);
			this.chbExtended.TabIndex = 37;
			this.label6.Location = new System.Drawing.Point(0, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 23);
			this.label6.TabIndex = 38;
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 23);
			this.label7.TabIndex = 39;
			this.label8.Location = new System.Drawing.Point(0, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 23);
			this.label8.TabIndex = 40;
			this.txtID.Location = new System.Drawing.Point(0, 0);
			this.txtID.Name = "txtID";
			this.txtID.Size = new System.Drawing.Size(100, 20);
			this.txtID.TabIndex = 41;
			this.txtData7.Location = new System.Drawing.Point(0, 0);
			this.txtData7.Name = "txtData7";
			this.txtData7.Size = new System.Drawing.Size(100, 20);
			this.txtData7.TabIndex = 42;
			this.txtData6.Location = new System.Drawing.Point(0, 0);
			this.txtData6.Name = "txtData6";
			this.txtData6.Size = new System.Drawing.Size(100, 20);
			this.txtData6.TabIndex = 43;
			this.txtData5.Location = new System.Drawing.Point(0, 0);
			this.txtData5.Name = "txtData5";
			this.txtData5.Size = new System.Drawing.Size(100, 20);
			this.txtData5.TabIndex = 44;
			this.txtData4.Location = new System.Drawing.Point(0, 0);
			this.txtData4.Name = "txtData4";
			this.txtData4.Size = new System.Drawing.Size(100, 20);
			this.txtData4.TabIndex = 45;
			this.txtData3.Location = new System.Drawing.Point(0, 0);
			this.txtData3.Name = "txtData3";
			this.txtData3.Size = new System.Drawing.Size(100, 20);
			this.txtData3.TabIndex = 46;
			this.txtData2.Location = new System.Drawing.Point(0, 0);
			this.txtData2.Name = "txtData2";
			this.txtData2.Size = new System.Drawing.Size(100, 20);
			this.txtData2.TabIndex = 47;
			this.txtData1.Location = new System.Drawing.Point(0, 0);
			this.txtData1.Name = "txtData1";
			this.txtData1.Size = new System.Drawing.Size(100, 20);
			this.txtData1.TabIndex = 48;
			this.txtData0.Location = new System.Drawing.Point(0, 0);
			this.txtData0.Name = "txtData0";
			this.txtData0.Size = new System.Drawing.Size(100, 20);
			this.txtData0.TabIndex = 49;
			this.nudLength.Location = new System.Drawing.Point(0, 0);
			this.nudLength.Name = "nudLength";
			this.nudLength.Size = new System.Drawing.Size(120, 20);
			this.nudLength.TabIndex = 50;
			this.tmrRead.Interval = 25;
			this.tmrRead.Tick += new System.EventHandler(tmrRead_Tick);
			this.groupBox5.Controls.Add(this.rdbStandard);
			this.groupBox5.Controls.Add(this.rdbExtended);
			this.groupBox5.Controls.Add(this.txtIdTo);
			this.groupBox5.Controls.Add(this.txtIdFrom);
			this.groupBox5.Controls.Add(this.btnResetFilter);
			this.groupBox5.Controls.Add(this.btnSetFilter);
			this.groupBox5.Controls.Add(this.label10);
			this.groupBox5.Controls.Add(this.label9);
			this.groupBox5.Location = new System.Drawing.Point(948, 584);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(400, 65);
			this.groupBox5.TabIndex = 46;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Message Filter";
			this.groupBox5.Visible = false;
			this.rdbStandard.Location = new System.Drawing.Point(0, 0);
			this.rdbStandard.Name = "rdbStandard";
			this.rdbStandard.Size = new System.Drawing.Size(104, 24);
			this.rdbStandard.TabIndex = 0;
			this.rdbExtended.Location = new System.Drawing.Point(0, 0);
			this.rdbExtended.Name = "rdbExtended";
			this.rdbExtended.Size = new System.Drawing.Size(104, 24);
			this.rdbExtended.TabIndex = 1;
			this.txtIdTo.Location = new System.Drawing.Point(0, 0);
			this.txtIdTo.Name = "txtIdTo";
			this.txtIdTo.Size = new System.Drawing.Size(100, 20);
			this.txtIdTo.TabIndex = 2;
			this.txtIdFrom.Location = new System.Drawing.Point(0, 0);
			this.txtIdFrom.Name = "txtIdFrom";
			this.txtIdFrom.Size = new System.Drawing.Size(100, 20);
			this.txtIdFrom.TabIndex = 3;
			this.btnResetFilter.Location = new System.Drawing.Point(0, 0);
			this.btnResetFilter.Name = "btnResetFilter";
			this.btnResetFilter.Size = new System.Drawing.Size(75, 23);
			this.btnResetFilter.TabIndex = 4;
			this.btnSetFilter.Location = new System.Drawing.Point(0, 0);
			this.btnSetFilter.Name = "btnSetFilter";
			this.btnSetFilter.Size = new System.Drawing.Size(75, 23);
			this.btnSetFilter.TabIndex = 5;
			this.label10.Location = new System.Drawing.Point(0, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 23);
			this.label10.TabIndex = 6;
			this.label9.Location = new System.Drawing.Point(0, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 23);
			this.label9.TabIndex = 7;
			this.ultraStatusBar1.Location = new System.Drawing.Point(0, 777);
			this.ultraStatusBar1.Name = "ultraStatusBar1";
			ultraStatusPanel.Key = "sbProgressLabel";
			ultraStatusPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			ultraStatusPanel2.Key = "sbProgressBar";
			ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ProgressBar;
			ultraStatusPanel2.Visible = false;
			ultraStatusPanel3.Key = "sbProgressCancel";
			ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
			ultraStatusPanel3.Text = "Cancel";
			ultraStatusPanel3.Visible = false;
			ultraStatusPanel4.Key = "CANERROR";
			this.ultraStatusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[4] { ultraStatusPanel, ultraStatusPanel2, ultraStatusPanel3, ultraStatusPanel4 });
			this.ultraStatusBar1.Size = new System.Drawing.Size(1241, 23);
			this.ultraStatusBar1.TabIndex = 80;
			this.ultraStatusBar1.Text = "ultraStatusBar1";
			this.ultraStatusBar1.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
			this.ultraDockManager1.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.WindowsForm;
			this.ultraDockManager1.HostControl = this;
			this.ultraDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Default;
			this._frmMainUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._frmMainUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this._frmMainUnpinnedTabAreaLeft.Location = new System.Drawing.Point(8, 150);
			this._frmMainUnpinnedTabAreaLeft.Name = "_frmMainUnpinnedTabAreaLeft";
			this._frmMainUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
			this._frmMainUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 627);
			this._frmMainUnpinnedTabAreaLeft.TabIndex = 82;
			this._frmMainUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._frmMainUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this._frmMainUnpinnedTabAreaRight.Location = new System.Drawing.Point(1233, 150);
			this._frmMainUnpinnedTabAreaRight.Name = "_frmMainUnpinnedTabAreaRight";
			this._frmMainUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
			this._frmMainUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 627);
			this._frmMainUnpinnedTabAreaRight.TabIndex = 83;
			this._frmMainUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._frmMainUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this._frmMainUnpinnedTabAreaTop.Location = new System.Drawing.Point(8, 150);
			this._frmMainUnpinnedTabAreaTop.Name = "_frmMainUnpinnedTabAreaTop";
			this._frmMainUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
			this._frmMainUnpinnedTabAreaTop.Size = new System.Drawing.Size(1225, 0);
			this._frmMainUnpinnedTabAreaTop.TabIndex = 84;
			this._frmMainUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._frmMainUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this._frmMainUnpinnedTabAreaBottom.Location = new System.Drawing.Point(8, 777);
			this._frmMainUnpinnedTabAreaBottom.Name = "_frmMainUnpinnedTabAreaBottom";
			this._frmMainUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
			this._frmMainUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1225, 0);
			this._frmMainUnpinnedTabAreaBottom.TabIndex = 85;
			this._frmMainAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this._frmMainAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._frmMainAutoHideControl.Name = "_frmMainAutoHideControl";
			this._frmMainAutoHideControl.Owner = this.ultraDockManager1;
			this._frmMainAutoHideControl.Size = new System.Drawing.Size(0, 0);
			this._frmMainAutoHideControl.TabIndex = 86;
			this.ultraTabbedMdiManager1.AllowNestedTabGroups = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTabbedMdiManager1.MdiParent = this;
			this._frmMain_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmMain_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._frmMain_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._frmMain_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmMain_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._frmMain_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1233, 150);
			this._frmMain_Toolbars_Dock_Area_Right.Name = "_frmMain_Toolbars_Dock_Area_Right";
			this._frmMain_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 627);
			this._frmMain_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			this.ultraToolbarsManager1.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.Office2007UICompatibility = false;
			this.ultraToolbarsManager1.Ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[3] { buttonTool, buttonTool2, buttonTool3 });
			buttonTool4.InstanceProps.IsFirstInGroup = true;
			buttonTool7.InstanceProps.IsFirstInGroup = true;
			buttonTool8.InstanceProps.IsFirstInGroup = true;
			this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[8] { stateButtonTool, buttonTool4, buttonTool5, buttonTool6, buttonTool7, buttonTool8, buttonTool9, buttonTool10 });
			this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
			this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
			ribbonTab.Caption = "Home";
			ribbonGroup.Caption = "Utilities";
			buttonTool11.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[1] { buttonTool11 });
			ribbonGroup2.Caption = "Global Commands";
			buttonTool15.InstanceProps.IsFirstInGroup = true;
			buttonTool18.InstanceProps.IsFirstInGroup = true;
			ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[9] { buttonTool12, buttonTool13, buttonTool14, buttonTool15, buttonTool16, buttonTool17, buttonTool18, buttonTool19, buttonTool20 });
			ribbonGroup3.Caption = "Options";
			stateButtonTool2.Checked = true;
			stateButtonTool2.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Always;
			ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[1] { stateButtonTool2 });
			ribbonTab.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[3] { ribbonGroup, ribbonGroup2, ribbonGroup3 });
			ribbonTab2.Caption = "Connection";
			ribbonGroup4.Caption = "Interface Card";
			stateButtonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			stateButtonTool4.InstanceProps.IsFirstInGroup = true;
			stateButtonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			stateButtonTool5.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			stateButtonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			stateButtonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			labelTool.InstanceProps.IsFirstInGroup = true;
			ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[7] { stateButtonTool3, stateButtonTool4, stateButtonTool5, stateButtonTool6, labelTool, stateButtonTool7, stateButtonTool8 });
			ribbonGroup5.Caption = "Options";
			textBoxTool.InstanceProps.Width = 197;
			ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[6] { textBoxTool, stateButtonTool9, comboBoxTool, comboBoxTool2, comboBoxTool3, textBoxTool2 });
			ribbonGroup6.Caption = "";
			stateButtonTool10.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[1] { stateButtonTool10 });
			ribbonGroup7.Caption = "Info";
			ribbonGroup7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[1] { buttonTool21 });
			ribbonGroup7.Visible = false;
			ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[4] { ribbonGroup4, ribbonGroup5, ribbonGroup6, ribbonGroup7 });
			ribbonTab3.Caption = "Configuration";
			ribbonGroup8.Caption = "Configuration";
			ribbonGroup8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[6] { buttonTool22, buttonTool23, buttonTool24, buttonTool25, buttonTool26, buttonTool27 });
			ribbonTab3.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[1] { ribbonGroup8 });
			ribbonTab3.Visible = false;
			this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[3] { ribbonTab, ribbonTab2, ribbonTab3 });
			stateButtonTool11.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			this.ultraToolbarsManager1.Ribbon.QuickAccessToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[2] { stateButtonTool11, buttonTool28 });
			this.ultraToolbarsManager1.Ribbon.TabItemToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[1] { buttonTool29 });
			this.ultraToolbarsManager1.Ribbon.Visible = true;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager1.ShowShortcutsInToolTips = true;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
			appearance.Image = Properties.Resources.appearance56_Image;
			buttonTool30.SharedPropsInternal.AppearancesLarge.Appearance = appearance;
			buttonTool30.SharedPropsInternal.Caption = "Save";
			buttonTool30.SharedPropsInternal.DescriptionOnMenu = "Save Parameters to a File";
			appearance2.Image = Properties.Resources.appearance36_Image;
			buttonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
			buttonTool31.SharedPropsInternal.Caption = "Load";
			buttonTool31.SharedPropsInternal.DescriptionOnMenu = "Load Parameter Set from File";
			appearance3.Image = Properties.Resources.appearance23_Image;
			buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
			buttonTool32.SharedPropsInternal.Caption = "Clear Node Parameters";
			buttonTool32.SharedPropsInternal.ToolTipText = "Reset Parameters to Defaults";
			appearance4.Image = Properties.Resources.reboot;
			buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			buttonTool33.SharedPropsInternal.Caption = "Reboot";
			appearance5.Image = Properties.Resources.reset;
			buttonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
			buttonTool34.SharedPropsInternal.Caption = "Fault Reset";
			appearance6.Image = Properties.Resources.flash;
			buttonTool35.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
			buttonTool35.SharedPropsInternal.Caption = "Firmware Tools";
			buttonTool35.SharedPropsInternal.DescriptionOnMenu = "Load new Firmware on the ECC/EDM";
			buttonTool36.SharedPropsInternal.Caption = "Get FRAM";
			buttonTool37.SharedPropsInternal.Caption = "Store FRAM";
			appearance7.Image = Properties.Resources.appearance30_Image;
			buttonTool38.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
			buttonTool38.SharedPropsInternal.Caption = "Refresh";
			buttonTool38.SharedPropsInternal.DescriptionOnMenu = "Reset the active node status";
			appearance8.FontData.BoldAsString = "True";
			labelTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			labelTool2.SharedPropsInternal.Caption = "RM Can Devices";
			appearance9.FontData.BoldAsString = "True";
			labelTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
			labelTool3.SharedPropsInternal.Caption = "Profibus Devices";
			comboBoxTool4.SharedPropsInternal.Caption = "Baudrate";
			comboBoxTool4.ValueList = valueList;
			comboBoxTool5.SharedPropsInternal.Caption = "Com Port";
			comboBoxTool5.ValueList = valueList2;
			textBoxTool3.SharedPropsInternal.Caption = "IP Address";
			textBoxTool3.Text = "172.31.18.254";
			buttonTool39.SharedPropsInternal.Caption = "Get Info";
			buttonTool40.SharedPropsInternal.Caption = "Preview";
			buttonTool41.SharedPropsInternal.Caption = "Save Config";
			buttonTool42.SharedPropsInternal.Caption = "Set Defaults";
			buttonTool43.SharedPropsInternal.Caption = "Add Node";
			buttonTool44.SharedPropsInternal.Caption = "Remove Node";
			buttonTool45.SharedPropsInternal.Caption = "Copy";
			appearance10.Image = Properties.Resources.peak_can_interface;
			stateButtonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
			stateButtonTool12.SharedPropsInternal.Caption = "PEAK";
			appearance11.Image = Properties.Resources.connect;
			stateButtonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
			appearance12.Image = Properties.Resources.disconnect;
			stateButtonTool13.SharedPropsInternal.AppearancesLarge.PressedAppearance = appearance12;
			appearance13.Image = Properties.Resources.connect;
			stateButtonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
			appearance14.Image = Properties.Resources.disconnect;
			stateButtonTool13.SharedPropsInternal.AppearancesSmall.PressedAppearance = appearance14;
			stateButtonTool13.SharedPropsInternal.Caption = "Connect";
			stateButtonTool13.SharedPropsInternal.DescriptionOnMenu = "<span style=\"font-family:Arial;\">Connect to the CAN network</span>";
			appearance15.Image = Properties.Resources.ecg_icon;
			stateButtonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
			stateButtonTool14.SharedPropsInternal.Caption = "ECG";
			stateButtonTool15.SharedPropsInternal.Caption = "CANView USB";
			stateButtonTool16.SharedPropsInternal.Caption = "Softing";
			stateButtonTool17.SharedPropsInternal.Caption = "BradComm";
			stateButtonTool18.SharedPropsInternal.Caption = "Write On Edit";
			stateButtonTool18.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Always;
			appearance16.Image = Properties.Resources.appearance16_Image;
			buttonTool46.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
			buttonTool46.SharedPropsInternal.Caption = "Parameter Tools";
			buttonTool46.SharedPropsInternal.DescriptionOnMenu = "Retrieve or Write parameters for multiple nodes";
			buttonTool47.SharedPropsInternal.Caption = "Help";
			buttonTool47.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance17.Image = Properties.Resources.can_message_viewer;
			buttonTool48.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
			buttonTool48.SharedPropsInternal.Caption = "CAN Message Viewer";
			buttonTool49.SharedPropsInternal.Caption = "About";
			buttonTool49.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance18.Image = Properties.Resources.jog_stop;
			buttonTool50.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
			buttonTool50.SharedPropsInternal.Caption = "Global Jog Off";
			buttonTool51.SharedPropsInternal.Caption = "Addressing Start";
			buttonTool52.SharedPropsInternal.Caption = "Addressing End";
			appearance19.Image = Properties.Resources.jog_start;
			buttonTool53.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
			buttonTool53.SharedPropsInternal.Caption = "Global Jog On";
			appearance20.Image = Properties.Resources.rs232;
			buttonTool54.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
			buttonTool54.SharedPropsInternal.Caption = "PCG Tools";
			buttonTool54.SharedPropsInternal.DescriptionOnMenu = "Setup or Load new Firmware on the PCG";
			appearance21.Image = Properties.Resources.appearance231;
			buttonTool55.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
			buttonTool55.SharedPropsInternal.Caption = "Reset";
			buttonTool55.SharedPropsInternal.DescriptionOnMenu = "Node status and current parameters";
			buttonTool56.SharedPropsInternal.Caption = "Exit";
			buttonTool56.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance22.Image = Properties.Resources.appearance31_Image;
			buttonTool57.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
			buttonTool57.SharedPropsInternal.Caption = "Help2";
			buttonTool58.SharedPropsInternal.Caption = "UserCanMessage";
			buttonTool58.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			buttonTool59.SharedPropsInternal.Caption = "EngineeringUser";
			buttonTool59.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftE;
			buttonTool60.SharedPropsInternal.Caption = "ResetProfile";
			buttonTool60.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			stateButtonTool19.SharedPropsInternal.Caption = "RSLinx";
			comboBoxTool6.SharedPropsInternal.Caption = "OPC Topic";
			comboBoxTool6.ValueList = valueList3;
			comboBoxTool7.SharedPropsInternal.Caption = "MRC Tag";
			comboBoxTool7.ValueList = valueList4;
			textBoxTool4.SharedPropsInternal.Caption = "Tag";
			stateButtonTool20.Checked = true;
			stateButtonTool20.SharedPropsInternal.Caption = "Poll Status";
			stateButtonTool20.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Always;
			appearance23.Image = Properties.Resources.console;
			stateButtonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
			stateButtonTool21.SharedPropsInternal.Caption = "Open ECG Console";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[49]
			{
				buttonTool30, buttonTool31, buttonTool32, buttonTool33, buttonTool34, buttonTool35, buttonTool36, buttonTool37, buttonTool38, labelTool2,
				labelTool3, comboBoxTool4, comboBoxTool5, textBoxTool3, buttonTool39, buttonTool40, buttonTool41, buttonTool42, buttonTool43, buttonTool44,
				buttonTool45, stateButtonTool12, stateButtonTool13, stateButtonTool14, stateButtonTool15, stateButtonTool16, stateButtonTool17, stateButtonTool18, buttonTool46, buttonTool47,
				buttonTool48, buttonTool49, buttonTool50, buttonTool51, buttonTool52, buttonTool53, buttonTool54, buttonTool55, buttonTool56, buttonTool57,
				buttonTool58, buttonTool59, buttonTool60, stateButtonTool19, comboBoxTool6, comboBoxTool7, textBoxTool4, stateButtonTool20, stateButtonTool21
			});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
			this._frmMain_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmMain_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._frmMain_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._frmMain_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmMain_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._frmMain_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 150);
			this._frmMain_Toolbars_Dock_Area_Left.Name = "_frmMain_Toolbars_Dock_Area_Left";
			this._frmMain_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 627);
			this._frmMain_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			this._frmMain_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmMain_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._frmMain_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._frmMain_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmMain_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 777);
			this._frmMain_Toolbars_Dock_Area_Bottom.Name = "_frmMain_Toolbars_Dock_Area_Bottom";
			this._frmMain_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1241, 0);
			this._frmMain_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			this._frmMain_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmMain_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this._frmMain_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._frmMain_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmMain_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._frmMain_Toolbars_Dock_Area_Top.Name = "_frmMain_Toolbars_Dock_Area_Top";
			this._frmMain_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1241, 150);
			this._frmMain_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			this.tmrPoll.Tick += new System.EventHandler(tmrPoll_Tick);
			base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.DimGray;
			base.ClientSize = new System.Drawing.Size(1241, 800);
			base.Controls.Add(this._frmMainAutoHideControl);
			base.Controls.Add(this.groupBox5);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this._frmMainUnpinnedTabAreaTop);
			base.Controls.Add(this._frmMainUnpinnedTabAreaBottom);
			base.Controls.Add(this._frmMainUnpinnedTabAreaLeft);
			base.Controls.Add(this._frmMainUnpinnedTabAreaRight);
			base.Controls.Add(this._frmMain_Toolbars_Dock_Area_Left);
			base.Controls.Add(this._frmMain_Toolbars_Dock_Area_Right);
			base.Controls.Add(this._frmMain_Toolbars_Dock_Area_Bottom);
			base.Controls.Add(this.ultraStatusBar1);
			base.Controls.Add(this._frmMain_Toolbars_Dock_Area_Top);
			this.DoubleBuffered = true;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.IsMdiContainer = true;
			this.MinimumSize = new System.Drawing.Size(750, 375);
			base.Name = "frmMain";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Valretro Motorized Roller Configurator";
			base.Closing += new System.ComponentModel.CancelEventHandler(frmMain_Closing);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmMain_FormClosing);
			base.Load += new System.EventHandler(frmMain_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
