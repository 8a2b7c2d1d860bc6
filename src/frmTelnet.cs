/*
 * Opens a TCP connection to port 23 of an IPv4 address given to the constructor, shows each byte
 * received in a multiline text box and sends each typed key as one byte. Reading is a chain of
 * asynchronous receives: WaitForData starts one receive into the shared buffer, SocketListner ends
 * it, turns the bytes into text, passes it to NewDataHandler for the UI thread, and then starts
 * the next receive. Connect can be called again because it first shuts down and replaces the
 * socket, and closing the form calls DisConnect.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;


namespace MRC
{
	public class frmTelnet: System.Windows.Forms.Form
	{
	
		delegate void NewDataDelegate(string newLine);
		/// <summary>
		/// Holds the pending receive so that DisConnect can end it.
		/// </summary>
		private IAsyncResult m_asynResult;

        public AsyncCallback pfnCallBack ;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtData;
		public Socket skTelnet= new Socket(AddressFamily.InterNetwork,
			SocketType.Stream, ProtocolType.Tcp);

		/// <summary>
		/// Only one receive is pending at a time, so this buffer is reused for each read and is
		/// turned into a string before the next receive starts.
		/// </summary>
		private byte[] _serialdata = new byte[1461];

		public frmTelnet(string IpAddress)
		{
			InitializeComponent();
			Connect(IpAddress);
		}

		public void Connect (string IpAddress)
		{
			DisConnect();
			// DisConnect closes the socket, and a closed socket cannot connect again.
			skTelnet = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

			try 
			{
				// IPAddress.Parse throws on a malformed address, and that error is shown by the
				// message box below like a failed connection.
				skTelnet.Connect(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(IpAddress),23));
				WaitForData();
			}catch (Exception er)
			{
				MessageBox.Show("Connection Failed: " + er.Message);
			}
		}

		public void DisConnect()
		{
			if (skTelnet.Connected)
			{
                if (pfnCallBack==null)
                {
				    skTelnet.EndReceive(m_asynResult);
                }
				skTelnet.Disconnect(false);
			}
			// Closed whether or not it is connected, so a failed or dropped link is released too.
			skTelnet.Close();
		}
	

		private void WaitForData()
		{
			if  (pfnCallBack == null) 
			{
				// Created once and then reused for every later receive.
				pfnCallBack = new AsyncCallback (SocketListner);
			}
			m_asynResult = skTelnet.BeginReceive(_serialdata,0,_serialdata.Length,SocketFlags.None,pfnCallBack, null);
		}

		private void SocketListner (IAsyncResult asyn)
		{
			uint recievedBytes;
			try 
			{
				recievedBytes = (uint)skTelnet.EndReceive(asyn);
			}catch (Exception)
			{
				// A failed EndReceive yields an empty string and ends reading.
				recievedBytes = 0;
			}

			string str = "";
			// Each byte becomes the char with the same code, with no multi-byte decoding, so 0x41
			// gives 'A' and 0xE9 gives 'é'.
			for (int i = 0;i < recievedBytes;i++)
			{
				str = str + (char)_serialdata[i];
			}   
			NewDataHandler(str);
			// An empty read means the gateway closed the link, though Connected still reports
			// true, so reading continues only after bytes arrived.
			if (skTelnet.Connected && recievedBytes > 0)
			{
				WaitForData();
			}
		}

        private void txtData_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (skTelnet.Connected)
            {
                byte[] temp = new byte[1];
                // Only the low 8 bits of the typed char are sent.
                temp[0] = (byte)(e.KeyChar);
                skTelnet.Send(temp);
            }
            // Set in every case, so the box never shows the key itself and shows only what the
            // remote end sends back.
            e.Handled = true;
        }

		//NEW DATA HANDLER IS TO BE INVOKED FROM ANOTHER THREAD
		//SO IT NEEDS TO CHECK FOR REQUIRED INVOCKATION
		//Don't process the data if Telnet is not connected
		private void NewDataHandler(string newLine)
		{
			if(InvokeRequired == false)
			{
				txtData.Text += newLine;
				// Moving the caret to the end and scrolling to it keeps the newest output in view.
				txtData.SelectionStart = txtData.Text.Length;
				txtData.ScrollToCaret();
			}
			else
			{
				if (skTelnet.Connected)
				{
					NewDataDelegate newDataHandler = new NewDataDelegate(NewDataHandler);
					// Invoke blocks the socket thread until the UI thread has appended the text,
					// so the next receive starts only after that.
					Invoke(newDataHandler, new object[] { newLine });
				}
			}
		}

		private void frmTelnet_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			DisConnect();
		}

		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.txtData = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtData
            // 
            this.txtData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtData.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtData.Location = new System.Drawing.Point(12, 12);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtData.Size = new System.Drawing.Size(474, 405);
            this.txtData.TabIndex = 4;
            this.txtData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtData_KeyPress);
            // 
            // frmTelnet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 429);
            this.Controls.Add(this.txtData);
            this.Name = "frmTelnet";
            this.Text = "ECG Console";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTelnet_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion


	}
}
