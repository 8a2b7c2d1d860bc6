using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace MRC
{
    /// <summary>
    /// Loads new firmware on the PCG, an RS232 device: the Intel HEX file is sent over the serial
    /// port line by line as it stands, and the PCG reads the records itself.
    /// </summary>
    public partial class PCG : Form
    {
        private Stream _port;

        public PCG()
        {
            InitializeComponent();
            cboPort.Items.AddRange(SerialPort.GetPortNames());
            txtFile.Text = Properties.Settings.Default.PCGFirmware;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog OD = new OpenFileDialog();

            OD.DefaultExt = ".hex";
            OD.Filter = "Firmware Source (.hex)|*.hex";
            if (OD.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = OD.FileName;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string[] Lines;
            try
            {
                Lines = File.ReadAllLines(txtFile.Text);
                spPCG.PortName = cboPort.Text;
                try
                {
                    spPCG.Open();
                    _port = spPCG.BaseStream;
                }
                catch (IOException)
                {
                    // Mono's SerialPort sets DTR/RTS on open, which a pseudo terminal refuses:
                    // such a port is opened as its device file.
                    _port = new FileStream(cboPort.Text, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                }
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
                return;
            }
            // Saved with the other settings when the main window closes.
            Properties.Settings.Default.PCGFirmware = txtFile.Text;
            lblStatus.Text = "Sending";
            SetSending(true);
            bgwSend.RunWorkerAsync(Lines);
        }

        private void SetSending(bool Sending)
        {
            btnSend.Enabled = !Sending;
            btnBrowse.Enabled = !Sending;
            btnClose.Enabled = !Sending;
            btnCancel.Enabled = Sending;
        }

        private void bgwSend_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] Lines = (string[])e.Argument;
            for (int i = 0; i < Lines.Length; i++)
            {
                if (bgwSend.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                byte[] Line = Encoding.ASCII.GetBytes(Lines[i] + "\r\n");
                _port.Write(Line, 0, Line.Length);
                bgwSend.ReportProgress((i + 1) * 100 / Lines.Length);
            }
        }

        private void bgwSend_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbSend.Value = e.ProgressPercentage;
        }

        private void bgwSend_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _port.Close();
            spPCG.Close();
            lblStatus.Text = e.Error != null ? e.Error.Message : (e.Cancelled ? "Cancelled" : "Done");
            SetSending(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            bgwSend.CancelAsync();
        }
    }
}
