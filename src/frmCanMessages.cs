/*
 * Shows CAN traffic in a grid. NewMessageHandler drops messages while the viewer is stopped or the
 * filter rejects them, and formats the rest into rows of the staging source udsMessageBuffer. The
 * refresh timer's UpdateFromBuffer then moves those rows into udsMessages, the grid's source,
 * which never holds more than MAX_ROWS rows. Extended-frame messages with a definition in
 * MessageTypes also get a type symbol and decoded field text. While logging is on, each staged
 * batch is appended to a comma-separated file, and LoadLogFile replays that format or a PCAN trace
 * through the same handler.
 */
using System;
using System.Diagnostics;
using MRC.CAN;

namespace MRC
{
	public class frmCanMessages : System.Windows.Forms.Form
	{
		#region Form Controls

		/// <summary>
		/// Rows shown by ultraGrid1; UpdateFromBuffer keeps its count at or below MAX_ROWS by
		/// dropping the oldest rows.
		/// </summary>
		private Infragistics.Win.UltraWinDataSource.UltraDataSource udsMessages;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private System.ComponentModel.IContainer components;

		#endregion Form Controls

		public frmCanMessages()
		{
			InitializeComponent();
		}

		/// <summary>
		/// NodeFilter is set before UpdateWindowTitle because the title is built from _filter.Node,
		/// which the NodeFilter setter writes. The parameterless constructor leaves _MsgTypes
		/// unset.
		/// </summary>
		public frmCanMessages(int NodeFilter, MessageTypes MsgTypes)
		{
			InitializeComponent();
			this.NodeFilter = NodeFilter;
			UpdateWindowTitle();
			_MsgTypes = MsgTypes;
		}


		
		/// <summary>
		/// True only between a successful save dialog in StartFileLogger and the next stop, which
		/// is also when _swLog is open.
		/// </summary>
		private bool bLogMessages = false;
		private System.Windows.Forms.Timer tmrRefresh;
		private System.IO.StreamWriter _swLog;

		/// <summary>
		/// Runs ResizeGridCol once so the Message column fills the grid before any resize event,
		/// then sets a descending sort arrow on every column header.
		/// </summary>
		private void frmCanMessages_Load(object sender, System.EventArgs e)
		{
			ResizeGridCol();
			for (int i=0;i<ultraGrid1.DisplayLayout.Bands[0].Columns.Count; i++)
				ultraGrid1.DisplayLayout.Bands[0].Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

		}

		
		/// <summary>
		/// _stopMessageViewer is read before it is flipped. A true value means the viewer was
		/// stopped, so this starts the timer and shows "Stop". A false value stops the timer and
		/// selects the last row. The viewer starts stopped, so the first click starts it.
		/// </summary>
		private void StartViewer()
		{
			Infragistics.Win.UltraWinToolbars.StateButtonTool b;
			b = (Infragistics.Win.UltraWinToolbars.StateButtonTool) tbMessages.Tools["Start"];
			if (_stopMessageViewer == true)
			{
				b.SharedProps.Caption = "Stop";
				tmrRefresh.Enabled = true;
			}
			else
			{
				b.SharedProps.Caption = "Start";
				tmrRefresh.Enabled = false;
				if (ultraGrid1.Rows.Count > 0)
					ultraGrid1.ActiveRow = (ultraGrid1.Rows[ultraGrid1.Rows.Count - 1]);
			}
			_stopMessageViewer = !_stopMessageViewer;
		}
		
		/// <summary>
		/// The dialog receives the same _filter instance, so any edits it makes take effect without
		/// copying. The node is read back from _filter once the modal dialog closes.
		/// </summary>
		public void ApplyFilter()
		{

			frmFilterSetup frmFilter = new frmFilterSetup(_filter, _NodeFilter, _MsgTypes);

			frmFilter.ShowDialog();

			_NodeFilter = _filter.Node;
			UpdateWindowTitle();

		}

		/// <summary>
		/// Node 0 gives the generic title. Any filter entries add " (Filtered)", for example "Node
		/// 5 CAN Message Window (Filtered)".
		/// </summary>
		private void UpdateWindowTitle()
		{
			if (_filter.Node == 0)
				Text = "CAN Message Window";
			else
				Text = "Node " + _filter.Node.ToString() + " CAN Message Window";
			if (_filter.Count > 0)
				Text = Text + " (Filtered)";
		}

		public void NewMessageHandler(CAN.CANMessage NewMsg)
		{
			// Messages are discarded here rather than queued, so nothing arriving while stopped is
			// ever displayed or logged.
			if (this._stopMessageViewer == true) return;	//	Message viewing has been disabled

			if (this._filter.AllowMessage(NewMsg) == false) return; //Message was filtered

			string sRawMessage;
			string sDataMessage;
			string sTypeOfMessage;
			string sMessageText;
			string sMessageID;
			string sDestination;
			sTypeOfMessage = "";
			sMessageText = "";

			// The row goes into the staging buffer, not the grid. It appears on the next timer
			// tick.
			Infragistics.Win.UltraWinDataSource.UltraDataRow dr = udsMessageBuffer.Rows.Add();
			
			if ((NewMsg.MsgType & MRC.CAN.MsgTypes.Extended) != 0)
			{
				// Extended IDs are shown as 8 hex digits and standard IDs as 3. LoadLogFile uses
				// that width to tell the frame kinds apart when a saved log is read back.
				sMessageID = String.Format("{0:X8}h", NewMsg.ID);
				if (NewMsg.IsPLC2Peer)
					sDestination = "";
				else
					sDestination = NewMsg.Source.ToString() + "->" + NewMsg.Destination.ToString();
				GetSymbolicExtMessage(NewMsg, ref sTypeOfMessage, ref sMessageText);
			}
			else
			{
				sDestination = "";
				sMessageID = String.Format("{0:X3}h", NewMsg.ID);
				sTypeOfMessage = "";
				sMessageText = "";
			}

			// The time is H:MM:SS.mmm with MicroSeconds/100 appended by integer division. For
			// example, 9:05:07, 123 ms and MicroSeconds 450 give "9:05:07.1234".
			sRawMessage = NewMsg.TimeStamp.Hour.ToString() + ":" +
				NewMsg.TimeStamp.Minute.ToString().PadLeft(2, '0') + ":" +
				NewMsg.TimeStamp.Second.ToString().PadLeft(2, '0') + "." +
                NewMsg.TimeStamp.Millisecond.ToString().PadLeft(3, '0') + NewMsg.MicroSeconds / 100;
			dr.SetCellValue(0, sRawMessage);

			sRawMessage = sRawMessage + '\t' + sMessageID;
			sRawMessage = sRawMessage + '\t' + sTypeOfMessage;
			sRawMessage = sRawMessage + '\t' + sDestination;
			sRawMessage = sRawMessage + '\t' + NewMsg.Len;
			dr.SetCellValue(1, sMessageID);
			dr.SetCellValue(2, sTypeOfMessage);
			dr.SetCellValue(3, sDestination);
			dr.SetCellValue(4, NewMsg.Len);
			
			// Remote frames fill no data cells, so D0 through D7 keep their empty defaults.
			if ((NewMsg.MsgType & MRC.CAN.MsgTypes.Remote) == MRC.CAN.MsgTypes.Remote)
			{
				sDataMessage = "Remote Request" + '\t'+'\t'+'\t'+'\t' + '\t'+'\t'+'\t'+'\t';
			}
			else
			{
				sDataMessage = "";
				// Data cells 5 to 12 hold D0 to D7. The i < 8 test caps the count, so a length
				// above 8 never writes past D7.
				for (int i=0;i<NewMsg.Len & i < 8;i++)
				{
					dr.SetCellValue(5+i, String.Format("{0:X2} ", NewMsg.Data[i]));
					sDataMessage += String.Format("{0:X2} ", NewMsg.Data[i]) + '\t';
				}
			
				for (int i=NewMsg.Len;i<8;i++)
					sDataMessage += '\t';
			}

			sRawMessage = sRawMessage + '\t' + sDataMessage;
			// Cell 13 is the Message column. It stays empty for standard frames and for extended
			// frames with no definition.
			dr.SetCellValue(13, sMessageText);
			sRawMessage = sRawMessage + sMessageText ;
		}

		public enum MessageDisplayType
		{
			DataOnly,
			SymbolicOnly,
			Both
		}

		/// <summary>
		/// Property to determine whether or not to display text descriptions for the defined messages
		/// </summary>
		public MessageDisplayType DisplayType
		{
			get { return this._symbolicDisplay; }
			// DataOnly hides Type, Message and Node. SymbolicOnly hides ID and DLC through D7.
			// Both shows everything. Callers run ResizeGridCol afterwards because the Message
			// column's visibility may have changed.
			set
			{
				this._symbolicDisplay = value;

				bool bsym = true;
				bool bdata = true;
				if (this._symbolicDisplay == MessageDisplayType.DataOnly) bsym = false;
				else if (this._symbolicDisplay == MessageDisplayType.SymbolicOnly) bdata = false;

				ultraGrid1.DisplayLayout.Bands[0].Columns["Type"].Hidden = !bsym;
				ultraGrid1.DisplayLayout.Bands[0].Columns["Message"].Hidden = !bsym;
				ultraGrid1.DisplayLayout.Bands[0].Columns["Node"].Hidden = !bsym;

				ultraGrid1.DisplayLayout.Bands[0].Columns["ID"].Hidden = !bdata;
				// The loop walks by index from DLC to D7, so it depends on DLC and D0 through D7
				// staying adjacent in the band.
				for (int ci = ultraGrid1.DisplayLayout.Bands[0].Columns["DLC"].Index; ci <= ultraGrid1.DisplayLayout.Bands[0].Columns["D7"].Index; ci++)
					ultraGrid1.DisplayLayout.Bands[0].Columns[ci].Hidden = !bdata;

			}
		}

		/// <summary>
		/// Property to get and set which node to filter on
		/// </summary>
		public int NodeFilter
		{
			get {return _NodeFilter;}
			set 
			{
				_NodeFilter = value;
				// The byte cast keeps only the low 8 bits under C#'s default unchecked arithmetic.
				// For example, 256 becomes node 0, which the title and filter treat as no node.
				_filter.Node = (byte) value;
			}
		}

		/// <summary>
		/// If the message has no definition, both strings keep the empty values the caller passed
		/// in.
		/// </summary>
		private void GetSymbolicExtMessage(CAN.CANMessage NewMsg, ref string sMessageType, ref string sMessageText)
		{
			MessageDef msgdef;
			byte nAckReq;
			
			msgdef = _MsgTypes[NewMsg];
			
			if (msgdef != null)
			{
				nAckReq = msgdef.AckMessage;
				sMessageType = msgdef.Symbol;
				// Messages with a nonzero source and an acknowledge definition are decoded with
				// the acknowledge fields. Source 0 messages use the request definition. A named
				// acknowledge or request that is not defined keeps the first definition. The Type
				// symbol always comes from the first lookup.
				if (NewMsg.Source > 0 & nAckReq > 0)
				{
					msgdef = _MsgTypes[nAckReq] ?? msgdef;
				}

				else {
					if (NewMsg.Source == 0 && msgdef.ReqMessage > 0)
						msgdef = _MsgTypes[msgdef.ReqMessage] ?? msgdef;
				}

				int nlen;
				uint nval;

				foreach(MessageField field in msgdef.Fields)
				{
					if (field.Display == true)
					{
						// A field's length is the bytes left after its start, capped at its
						// declared size. For example, Len 8, ByteNumber 6 and ByteSize 4 give nlen
						// 2. Each displayed field's tooltip text is appended with a trailing
						// space.
						nlen = NewMsg.Len - field.ByteNumber;
						if (field.ByteSize < nlen)
							nlen = field.ByteSize;
						nval = ConvertValue.ToUint32(NewMsg, field.ByteNumber, nlen);
						sMessageText = sMessageText + field.RuntimeToolTip(nval, nlen) + " ";
					}
				}
			}
		}

		/// <summary>
		/// Only command 0x4C is decoded. Data[2] chooses lead-in or lead-out (172/173) or trail-in
		/// or trail-out (188/189). The count is little-endian from Data[6] and Data[7], and the
		/// zone is the low nibble of Data[3].
		/// </summary>
		private void GetSymbolicMessage(CAN.CANMessage NewMsg, ref string sMessageType, ref string sMessageText)
		{
			//the following is to interpret peer to peer messages
			if (NewMsg.Command == 0x4C) //76 : Peer to Peer command
			{
				if ( NewMsg.Data[2] == 172 | NewMsg.Data[2] == 173)
				{
					sMessageType = "DEBUG_";
				
					// For example, Data[6] = 0x10 and Data[7] = 0x02 give count 0x0210 = 528.
					int count = NewMsg.Data[6] + (NewMsg.Data[7] << 8);
					int zone = NewMsg.Data[3] & 0x0F;
				
					if (NewMsg.Data[2] == 172)
					{
						sMessageType = sMessageType + "TRK_IN_LEAD";
						sMessageText = "FIFO POS:";
						// The lead-in count is kept per zone so a later lead-out in the same zone
						// can report the track length. Zones 5 and above have no slot and are not
						// stored.
						if (zone < 5)
							_DebugZoneIn[zone]=count;
					}
					else if (NewMsg.Data[2] == 173)
					{
						sMessageType = sMessageType + "TRK_OUT_LEAD";
						sMessageText = "PKG CNT:";
					}

					if(NewMsg.Data[2] == 172 | NewMsg.Data[2] == 173)
					{						//add common zone and id stuff
						// Zone, product ID, label and the upper nibble of Data[3] are shared by
						// both lead messages, followed by the count as Position.
						sMessageText = "ZN:" + zone.ToString() + " " + AddProductIDString(NewMsg.Data[5], NewMsg.Data[4]) + " " + sMessageText + Convert.ToString((NewMsg.Data[3] & 0xF0) >> 4);
						
						sMessageText += " Position:" + Convert.ToString(count);
					}
					
					if ( NewMsg.Data[2] == 173 && zone < 5)
					{
						sMessageText += " TRK LENGTH:";
	
						// The 16-bit count rolls over after 65535. Example: in = 65000 and out = 100
						// give 65536 - 65000 + 100 = 636. Without rollover the length is out minus
						// in.
						if (count < _DebugZoneIn[zone])
							sMessageText = sMessageText + Convert.ToString(65536 - _DebugZoneIn[zone] + count);
						else
							sMessageText = sMessageText + Convert.ToString(count - _DebugZoneIn[zone]);
						
					}

				}
				else if( NewMsg.Data[2] == 188 | NewMsg.Data[2] == 189)
				{
					sMessageType = "DEBUG_";
					int count = NewMsg.Data[6] + (NewMsg.Data[7] << 8);
				
					if (NewMsg.Data[2] == 188)
					{
						sMessageType = sMessageType + "TRK_IN_TRAIL";
						sMessageText = "FIFO POS:";
					}
					else if (NewMsg.Data[2] == 189)
					{
						sMessageType = sMessageType + "TRK_OUT_TRAIL";
						sMessageText = "PKG CNT:";
					}
					
					// Same layout as the lead messages, but no per-zone count is stored or
					// compared.
					sMessageText = "ZN:" + System.Convert.ToString(NewMsg.Data[3] & 0x0F) + " " + AddProductIDString(NewMsg.Data[5], NewMsg.Data[4]) + " " + sMessageText + System.Convert.ToString((NewMsg.Data[3] & 0xF0)>>4); 
					sMessageText += " Position:" + Convert.ToString(count);
				}
			} // end of Peer 2 Peer 

		}

		/// <summary>
		/// The upper nibble of IDByte1 chooses the format. 0xF0 marks an unexpected ID. Any other
		/// nonzero nibble is printed as the masked byte, so a nibble of 3 shows as "Scanner:48".
		/// </summary>
		private string AddProductIDString(byte IDByte1, byte IDByte0)
		{
			string sProductID = "ID:";
			byte source_bits = (byte)(IDByte1 & (byte)0xF0);

			if (source_bits == 0xF0)
			{
				// Source 15 indicates unexpected ID, Byte 0 is 4th ID byte
				sProductID += "Unexpected(" + IDByte0.ToString() + ")";
			}
			else // valid CAN Node ID
			{
				sProductID += IDByte0.ToString();
				if (source_bits > 0)
				{
					sProductID += " Scanner:" + Convert.ToString(source_bits);
				}
			}

			return sProductID;
		}

		private void LoadLogFile()
		{
			System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
			dialog.DefaultExt = ".csv";
			dialog.Filter = "Message Log (.csv)|*.csv|PCAN Trace (*.trc)|*.trc";
			System.Windows.Forms.DialogResult result = dialog.ShowDialog();

			if (result == System.Windows.Forms.DialogResult.OK)
			{
				bool bPCAN;
				// Any file name containing ".trc" is parsed as a PCAN trace. Anything else is
				// parsed as the viewer's own log.
				bPCAN = dialog.FileName.Contains(".trc");

				bool bWasStopped;
				bWasStopped=this._stopMessageViewer;
				// The handler drops messages while the viewer is stopped, so the flag is cleared
				// for the replay and restored afterwards.
				this._stopMessageViewer = false;
                System.IO.StreamReader reader = new System.IO.StreamReader(dialog.FileName);
				string sText;
				uint CanID;
				byte nLen;
                byte[] data = new byte[8];

				while ((sText = reader.ReadLine()) != null)
				{
					if (bPCAN == true)
					{
						//Parse out the data from the PCAN Trace file
						if (sText.StartsWith(";") == false)
						{
							//ioPCAN-USB.trc||2006/05/18 09:13:47.849 - Rx - 11100007   10  00 19 00 0A 00 00 00 00
							try
							{
								// Trace lines are read at fixed character positions: the ID is 8
								// hex digits at offset 31, the length is one digit at 43, and data
								// bytes start at 48, every 3 characters. A line too short, or a
								// length of 9, throws and is skipped.
								CanID = ConvertValue.ToUint32("0x" + sText.Substring(31,8));
								// If TryParse fails, nLen is 0 and the message is added with no
								// data bytes.
								byte.TryParse(sText.Substring(43,1), out nLen);
								data = new byte[8];
								int i;
								for (i = 0; i < nLen; i++)
								{
									data[i] = ConvertValue.ToByte(sText.Substring(48 + i * 3, 2), "hex");
								}
								// Trace frames are always added as extended.
								CAN.CANMessage msg = new CANMessage(CanID, MsgTypes.Extended, nLen, data);
								NewMessageHandler(msg);
							}
							catch (Exception e)
							{
								//Ignore errors that are thrown here because it is probably due to missed data..
							}
						}
					}
					else if (sText.StartsWith("'"))
					{
						// The viewer's own log: Time, ID (hex with a trailing h, 8 digits for an
						// extended frame), Type, Node, DLC, D0-D7 and Message, comma-joined.
						try
						{
							// The leading apostrophe comes from SaveCurrentMessages and marks a
							// data line. Lines without it are ignored.
							string[] cells = sText.Substring(1).Split(',');
							string sID = cells[1].TrimEnd('h');
							CanID = ConvertValue.ToUint32("0x" + sID);
							byte.TryParse(cells[4], out nLen);
							data = new byte[8];
							for (int i = 0; i < nLen && i < 8; i++)
							{
								data[i] = ConvertValue.ToByte(cells[5 + i], "hex");
							}
							NewMessageHandler(new CANMessage(CanID, sID.Length == 8 ? MsgTypes.Extended : MsgTypes.MSGTYPE_STANDARD, nLen, data));
						}
						catch (Exception)
						{
							// A line cut short is skipped, as in a trace file.
						}
					}
				}

				//Update the display to show all the data.
				UpdateFromBuffer();
				this._stopMessageViewer = bWasStopped;
                reader.Close();
			}
		}
		
		/// <summary>
		/// The stop branch also runs when bStart is true but a log is already open. The caller
		/// passes the opposite of bLogMessages, so each click alternates between starting and
		/// stopping.
		/// </summary>
		private void StartFileLogger(bool bStart)
		{
			Infragistics.Win.UltraWinToolbars.StateButtonTool st;
			st = (Infragistics.Win.UltraWinToolbars.StateButtonTool) tbMessages.Tools["Start Logging"];
			if ((bStart == true) && (bLogMessages == false))
			{
				System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
				dialog.DefaultExt = ".csv";
				dialog.Filter = "Message Log (.csv)|*.csv";
				System.Windows.Forms.DialogResult result = dialog.ShowDialog();

				if (result == System.Windows.Forms.DialogResult.OK)
				{
					_swLog = new System.IO.StreamWriter(dialog.FileName, false);
					st.SharedProps.Caption = "Stop Log";
					bLogMessages = true;
					// Rows already in the grid are written first. Later rows are appended by
					// UpdateFromBuffer on each tick, so the file keeps arrival order.
					SaveCurrentMessages(udsMessages);
				}
                else
                {
                    // Unchecking the button with events disabled stops the change from raising
                    // ToolClick again and re-entering this method after a cancelled dialog.
                    tbMessages.EventManager.AllEventsEnabled = false;
                    st.Checked = false;
                    tbMessages.EventManager.AllEventsEnabled = true;
                }
			}
			else
			{
				_swLog.Close();
				_swLog = null;
				st.SharedProps.Caption = "Start Log";
				bLogMessages = false;
			}
		}

		/// <summary>
		/// Each row is written as an apostrophe followed by its cells joined by commas. TrimEnd
		/// removes every trailing comma, so empty cells at the end, such as an empty Message, are
		/// dropped. LoadLogFile reads cells only by index up to the data length. A write failure
		/// stops logging and returns.
		/// </summary>
		private void SaveCurrentMessages(Infragistics.Win.UltraWinDataSource.UltraDataSource ds)
		{
			for (int i=0;i<ds.Rows.Count;i++)
			{
				string str = "'";
				for (int fld = 0; fld < ds.Band.Columns.Count; fld++)
				{
					str += ds.Rows[i].GetCellValue(fld).ToString() + ",";
				}
				try
				{
					_swLog.WriteLine(str.TrimEnd(','));
				}
				catch(Exception e)
				{
					StartFileLogger(false);
					Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : SaveCurrentMessages (" + e.Message + ")");
					return;
				}
			}
		}

		private void tmrRefresh_Tick(object sender, System.EventArgs e)
		{
			UpdateFromBuffer();
			return;
		}

		/// <summary>
		/// Logging runs before trimming, so every staged row reaches the file even when too many
		/// arrive to display.
		/// </summary>
		private void UpdateFromBuffer()
		{
			if (bLogMessages == true)
			{
				SaveCurrentMessages(udsMessageBuffer);
			}

			int first_index = 0;

			// When the batch alone is over the cap, the grid is cleared and only the newest rows
			// are copied. For example, 650 staged rows copy rows 150 to 649. Otherwise the oldest
			// grid rows are removed until both counts together fit. For example, 450 shown plus
			// 100 staged removes 50.
			if (udsMessageBuffer.Rows.Count > MAX_ROWS)
			{
				udsMessages.Rows.Clear();
				first_index = udsMessageBuffer.Rows.Count - MAX_ROWS;
			}
			else
			{
				while (udsMessages.Rows.Count + udsMessageBuffer.Rows.Count > MAX_ROWS)
				{
					udsMessages.Rows.RemoveAt(0, false);
				}
			}

			for (int i = first_index; i < udsMessageBuffer.Rows.Count; i++)
			{
				Infragistics.Win.UltraWinDataSource.UltraDataRow new_row = udsMessages.Rows.Add();
				for (int fld = 0; fld < udsMessageBuffer.Band.Columns.Count; fld++)
				{
					new_row.SetCellValue(fld, udsMessageBuffer.Rows[i].GetCellValue(fld));
				}
			}

			//Slow down and speed up the refresh rate to accomodate more messages to display.
			//If we have a lot of messages to process then try not to process them all at once.
			//Throttle how many get displayed for faster responsiveness and less freezing up.
			int nRefresh = tmrRefresh.Interval;
			// The new interval is the staged rate times a quarter of this batch plus the last
			// batch, using integer division of the sum. For example, interval 50, 200 staged and
			// 100 last give rate 4.0, then 300/4 = 75, so 300 ms. An empty buffer gives 0, which
			// resets the interval to 50 ms.
			double nMessagesPerMS = (double) udsMessageBuffer.Rows.Count / nRefresh;
			nRefresh = (int) (((udsMessageBuffer.Rows.Count + _LastBufferSize) / 4) * nMessagesPerMS);
			_LastBufferSize = udsMessageBuffer.Rows.Count;
			if (nRefresh > 0) 
				tmrRefresh.Interval = nRefresh;
			else
				tmrRefresh.Interval = 50;

			// Clearing after copying makes each staged row reach the grid and the log once.
			udsMessageBuffer.Rows.Clear();

				// Making the last row active keeps the newest message in view.
				if (ultraGrid1.Rows.Count > 0)
					ultraGrid1.ActiveRow = (ultraGrid1.Rows[ultraGrid1.Rows.Count-1]);
			return;
		}

		/// <summary>
		/// Cap on rows kept in udsMessages.
		/// </summary>
		private const int MAX_ROWS = 500;


		private void ultraGrid1_Resize(object sender, System.EventArgs e)
		{
			ResizeGridCol();
		}

		/// <summary>
		/// The Message column gets whatever interior width the other visible columns and the
		/// vertical scrollbar leave, but never less than its content-based auto-size width. Nothing
		/// is done in DataOnly, where Message is hidden.
		/// </summary>
		private void ResizeGridCol()
		{
			int nTotalWidth=0;
			if (this.DisplayType != MessageDisplayType.DataOnly)
			{

				foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in ultraGrid1.DisplayLayout.Bands[0].Columns)
				{
					if (col.IsVisibleInLayout == true)
						nTotalWidth += col.Width;
				}
				Infragistics.Win.UltraWinGrid.UltraGridColumn msgcol = ultraGrid1.DisplayLayout.Bands[0].Columns["Message"];
			
				// The loop counted Message too when it was visible, so its width is taken back out
				// before the remainder is computed.
				nTotalWidth -=msgcol.Width;

				Infragistics.Win.UltraWinGrid.RowScrollbarUIElement scb;
				scb = (Infragistics.Win.UltraWinGrid.RowScrollbarUIElement) ultraGrid1.DisplayLayout.UIElement.GetDescendant(typeof(Infragistics.Win.UltraWinGrid.RowScrollbarUIElement));
			
				if (scb != null)
					nTotalWidth += scb.Rect.Width;

				int newwidth = ultraGrid1.DisplayLayout.UIElement.RectInsideBorders.Width - nTotalWidth;
				int nMinWidth = msgcol.CalculateAutoResizeWidth(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.None, true);
				if (newwidth <= nMinWidth)
					newwidth = nMinWidth;

				msgcol.Width = newwidth;

			}
		}
		
		#region Form and Utility Functions

		private MessageFilter _filter = new MessageFilter();
		private MessageTypes _MsgTypes;

		private int _NodeFilter = 0;
		/// <summary>
		/// Starts true, so incoming messages are dropped until Start is clicked.
		/// </summary>
		private bool _stopMessageViewer = true;
		private MessageDisplayType _symbolicDisplay = MessageDisplayType.Both;
		/// <summary>
		/// Last lead-in count for zones 0 to 4, read when a lead-out in the same zone arrives.
		/// </summary>
		private int[] _DebugZoneIn = new Int32[5];

		/// <summary>
		/// Previous batch size for the interval formula in UpdateFromBuffer, starting at 100 before
		/// any tick.
		/// </summary>
		private int _LastBufferSize = 100;

		/// <summary>
		/// Read-only pairing of a message with an index, set only through its constructor.
		/// </summary>
		private struct MessageStatus
		{
			private CANMessage Msg;
            private int iIndex;
			public MessageStatus(CANMessage CanMsg, int Index)
			{
				Msg = CanMsg;
				iIndex = Index;
			}

			public CANMessage CANMessage
			{
				get{return Msg;}
			}

            public int Position
            {
                get { return iIndex; }
            }
		}

		/// <summary>
		/// KeyPreview is set, so F1 reaches the form even when the grid has focus. The help path is
		/// the lowercased executable path with mrc.exe replaced by mrc.chm and any bin\debug or
		/// bin\release folder removed.
		/// </summary>
		private void frmCanMessages_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F1) 
			{
				string chmfile;
				chmfile = System.Windows.Forms.Application.ExecutablePath.ToLower().Replace("mrc.exe","mrc.chm");
				chmfile = chmfile.Replace("\\bin\\debug", "");
				chmfile = chmfile.Replace("\\bin\\release", "");
				System.Windows.Forms.Help.ShowHelp(this, "file://"+chmfile, "message_viewer.html");
			}

		}

		private void tbMessages_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Data":
					this.DisplayType = MessageDisplayType.DataOnly;
                    ResizeGridCol();
					break;

				case "Symbols":
					this.DisplayType = MessageDisplayType.SymbolicOnly;
                    ResizeGridCol();
					break;
				
				case "Both":
					this.DisplayType = MessageDisplayType.Both;
                    ResizeGridCol();
					break;
				
				case "Filters":
					ApplyFilter();
					break;

				// Only the displayed rows are cleared. Staged rows still arrive on the next tick.
				case "Clear":
					this.udsMessages.Rows.Clear();
                    ResizeGridCol();
					break;
				
				case "Open Log":
					LoadLogFile();
					break;
				
				case "Start Logging":
					StartFileLogger(!this.bLogMessages);
					break;
				
				case "Start":
					StartViewer();
					break;
			}
		}
		
		#endregion Form and Utility Functions

		#region Windows Form Code


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// A log still running when the window closes is closed with it, so its buffered
				// lines reach the file.
				if (_swLog != null)
					_swLog.Close();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Node");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DLC");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D0");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D1");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D2");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D3");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D4");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D5");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D6");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D7");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Message");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Node");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DLC");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D0");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D2");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D3");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D4");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D5");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D6");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D7");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Message", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Node");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DLC");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D0");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D1");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D2");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D3");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D4");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D5");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D6");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D7");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Message");
			Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("rbMessages");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("rbgrpSetup");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnData = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnSymbols = new Infragistics.Win.UltraWinToolbars.ButtonTool("Symbols");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnBoth = new Infragistics.Win.UltraWinToolbars.ButtonTool("Both");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnFilters2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Filters");
			Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("rbgrpControl");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnMsg_Open = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Log");
			Infragistics.Win.UltraWinToolbars.StateButtonTool btnMsg_Log = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Start Logging", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnClear2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
			Infragistics.Win.UltraWinToolbars.StateButtonTool btnStart = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Start", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool btnFilters = new Infragistics.Win.UltraWinToolbars.ButtonTool("Filters");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCanMessages));
			Infragistics.Win.UltraWinToolbars.ButtonTool btnClear = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool btnMsg_Log2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Start Logging", "");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool btnSymbols2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Symbols");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool btnBoth2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Both");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool btnData2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool btnStart2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Start", "");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool btnMsg_Open2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Log");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			this.udsMessages = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
			this.udsMessageBuffer = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this._frmCanMessages_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tbMessages = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._frmCanMessages_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmCanMessages_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmCanMessages_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.udsMessages.BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.udsMessageBuffer.BeginInit();
            this.tbMessages.BeginInit();
			this.SuspendLayout();
			// 
			// udsMessages
			// 
			ultraDataColumn1.DefaultValue = "";
			ultraDataColumn2.DefaultValue = "0";
			ultraDataColumn5.DefaultValue = "0";
			this.udsMessages.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14});
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.DataMember = "Band 0";
			this.ultraGrid1.DataSource = this.udsMessages;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid1.DisplayLayout.Appearance = appearance1;
			ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 84;
			ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 70;
			ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 72;
			ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 54;
			ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Width = 34;
			ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Width = 30;
			ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Width = 30;
			ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Width = 30;
			ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn9.Header.VisiblePosition = 8;
			ultraGridColumn9.Width = 30;
			ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn10.Header.VisiblePosition = 9;
			ultraGridColumn10.Width = 30;
			ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn11.Header.VisiblePosition = 10;
			ultraGridColumn11.Width = 30;
			ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn12.Header.VisiblePosition = 11;
			ultraGridColumn12.Width = 30;
			ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn13.Header.VisiblePosition = 12;
			ultraGridColumn13.Width = 30;
			ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn14.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridColumn14.Header.VisiblePosition = 13;
			ultraGridColumn14.Width = 90;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
			this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
			this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance5;
			appearance6.BorderColor = System.Drawing.Color.Silver;
			appearance6.TextTrimming = Infragistics.Win.TextTrimming.Word;
			this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance6;
			this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
			appearance7.BackColor = System.Drawing.SystemColors.Control;
			appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance7.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance7;
			appearance8.TextHAlignAsString = "Left";
			this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance8;
			this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortSingle;
			this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance9.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ultraGrid1.DisplayLayout.Override.RowAlternateAppearance = appearance9;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			appearance10.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance10;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid1.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
			this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraGrid1.Location = new System.Drawing.Point(8, 189);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(720, 260);
			this.ultraGrid1.TabIndex = 44;
			this.ultraGrid1.Text = "ultraGrid2";
			this.ultraGrid1.Resize += new System.EventHandler(this.ultraGrid1_Resize);
			// 
			// tmrRefresh
			// 
			this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
			// 
			// udsMessageBuffer
			// 
			ultraDataColumn15.DefaultValue = "";
			ultraDataColumn16.DefaultValue = "0";
			ultraDataColumn19.DefaultValue = "0";
			this.udsMessageBuffer.Band.Columns.AddRange(new object[] {
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28});
			// 
			// _frmCanMessages_Toolbars_Dock_Area_Left
			// 
			this._frmCanMessages_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmCanMessages_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._frmCanMessages_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._frmCanMessages_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmCanMessages_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._frmCanMessages_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 189);
			this._frmCanMessages_Toolbars_Dock_Area_Left.Name = "_frmCanMessages_Toolbars_Dock_Area_Left";
			this._frmCanMessages_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 260);
			this._frmCanMessages_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMessages;
			// 
			// tbMessages
			// 
			this.tbMessages.DesignerFlags = 1;
			this.tbMessages.DockWithinContainer = this;
			this.tbMessages.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			ribbonTab1.Caption = "Messages";
			ribbonGroup1.Caption = "Setup";
			btnData.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			btnData.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			btnSymbols.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			btnSymbols.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			btnBoth.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			btnBoth.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			btnFilters2.InstanceProps.IsFirstInGroup = true;
			btnFilters2.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnData,
            btnSymbols,
            btnBoth,
            btnFilters2});
			ribbonGroup2.Caption = "Control";
			btnMsg_Open.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			btnMsg_Log.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			btnClear2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			btnStart.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
			ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnMsg_Open,
            btnMsg_Log,
            btnClear2,
            btnStart});
			ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
			this.tbMessages.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
			this.tbMessages.Ribbon.Visible = true;
			this.tbMessages.ShowFullMenusDelay = 500;
			appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
			btnFilters.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
			btnFilters.SharedPropsInternal.Caption = "Filters";
			appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
			btnClear.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
			btnClear.SharedPropsInternal.Caption = "Clear";
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			btnMsg_Log2.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
			btnMsg_Log2.SharedPropsInternal.Caption = "Start Logging";
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			btnSymbols2.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
			btnSymbols2.SharedPropsInternal.Caption = "Symbols";
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			btnBoth2.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
			btnBoth2.SharedPropsInternal.Caption = "Both";
			appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
			btnData2.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
			btnData2.SharedPropsInternal.Caption = "Data";
			appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
			btnStart2.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
			btnStart2.SharedPropsInternal.Caption = "Start";
			appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
			btnMsg_Open2.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
			btnMsg_Open2.SharedPropsInternal.Caption = "Open Log";
			this.tbMessages.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnFilters,
            btnClear,
            btnMsg_Log2,
            btnSymbols2,
            btnBoth2,
            btnData2,
            btnStart2,
            btnMsg_Open2});
			this.tbMessages.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMessages_ToolClick);
			// 
			// _frmCanMessages_Toolbars_Dock_Area_Right
			// 
			this._frmCanMessages_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmCanMessages_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._frmCanMessages_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._frmCanMessages_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmCanMessages_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._frmCanMessages_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(728, 189);
			this._frmCanMessages_Toolbars_Dock_Area_Right.Name = "_frmCanMessages_Toolbars_Dock_Area_Right";
			this._frmCanMessages_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 260);
			this._frmCanMessages_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMessages;
			// 
			// _frmCanMessages_Toolbars_Dock_Area_Top
			// 
			this._frmCanMessages_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmCanMessages_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._frmCanMessages_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._frmCanMessages_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmCanMessages_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._frmCanMessages_Toolbars_Dock_Area_Top.Name = "_frmCanMessages_Toolbars_Dock_Area_Top";
			this._frmCanMessages_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(736, 189);
			this._frmCanMessages_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMessages;
			// 
			// _frmCanMessages_Toolbars_Dock_Area_Bottom
			// 
			this._frmCanMessages_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmCanMessages_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._frmCanMessages_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._frmCanMessages_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmCanMessages_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._frmCanMessages_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 449);
			this._frmCanMessages_Toolbars_Dock_Area_Bottom.Name = "_frmCanMessages_Toolbars_Dock_Area_Bottom";
			this._frmCanMessages_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(736, 8);
			this._frmCanMessages_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMessages;
			// 
			// frmCanMessages
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(736, 457);
			this.Controls.Add(this.ultraGrid1);
			this.Controls.Add(this._frmCanMessages_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._frmCanMessages_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._frmCanMessages_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._frmCanMessages_Toolbars_Dock_Area_Top);
			this.KeyPreview = true;
			this.Name = "frmCanMessages";
			this.Text = "Can Message Viewer";
			this.Load += new System.EventHandler(this.frmCanMessages_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCanMessages_KeyDown);
            this.udsMessages.EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.udsMessageBuffer.EndInit();
            this.tbMessages.EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rows added by NewMessageHandler and emptied by UpdateFromBuffer on each refresh. Its
		/// columns mirror udsMessages so cells copy by index.
		/// </summary>
		private Infragistics.Win.UltraWinDataSource.UltraDataSource udsMessageBuffer;
		/// <summary>
		/// Ribbon manager whose tool keys are the case labels in tbMessages_ToolClick and the names
		/// looked up in StartViewer and StartFileLogger.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMessages;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmCanMessages_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmCanMessages_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmCanMessages_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmCanMessages_Toolbars_Dock_Area_Bottom;

		#endregion Windows Form Code
	}
}
