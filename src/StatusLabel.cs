/*
 * A Label that shows an on/off state by switching between two colour pairs. Setting Value ANDs it
 * with Mask and turns the label on if any masked bit is set. On then paints the On or Off colours
 * through the base Label properties. The public BackColor and ForeColor are hidden and ignore
 * writes, so colours change only through the four On/Off properties. Mask is read only when Value
 * is assigned, so set it first.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MRC
{
    public class StatusLabel : Label
    {
		Color m_BackColorOff = Color.DarkGray;
		Color m_BackColorOn = Color.Lime;
		Color m_ForeColorOff = Color.White;
		Color m_ForeColorOn = Color.Black;


		public StatusLabel( )
        {
            InitializeComponent();

            // Turning AutoSize off keeps the fixed size set in InitializeComponent.
            AutoSize = base.AutoSize = false;
        }

		// Blocking these properties, and replacing them with On & Off versions.
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new Color BackColor
		{
			get { return (m_BackColorOff); }
			set { /* Do Nothing */ }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new Color ForeColor
		{
			get { return (m_ForeColorOff); }
			set { /* Do Nothing */ }
		}


        bool _on;
        public bool On
        {
            get
            {
                return _on;
            }
            set
            {
                // Colours are repainted only when the state actually changes.
                if (_on != value)
                {
                    _on = value;

                    if (_on)
                    {
						base.BackColor = m_BackColorOn;
						base.ForeColor = m_ForeColorOn;
                    }
                    else
                    {
						base.BackColor = m_BackColorOff;
						base.ForeColor = m_ForeColorOff;
                    }
                }
            }
        }

        uint _curValue;
        public uint Value
        {
            get
            {
                return _curValue;
            }
            set
            {
                _curValue = value;

                // With Mask 0x04, Value 0x06 gives 0x04, so the label is on, while Value 0x03
                // gives 0, so it is off. A Mask of 0 keeps the label off.
                if ((this.Value & _mask) == 0)
                {
                    On = false;
                }
                else
                {
                    On = true;
                }
            }
        }

        uint _mask;
        public uint Mask
        {
            get
            {
                return _mask;
            }
            set
            {
                _mask = value;
            }
        }

		public Color BackColorOff
		{
			get { return (m_BackColorOff); }
			// The Off setters repaint the base Label at once; the On setters only take effect the
			// next time On changes.
			set { m_BackColorOff = value; base.BackColor = value; }
		}

		public Color BackColorOn
		{
			get { return (m_BackColorOn); }
			set { m_BackColorOn = value; }
		}

		public Color ForeColorOff
		{
			get { return (m_ForeColorOff); }
			set { m_ForeColorOff = value; base.ForeColor = value; }
		}

		public Color ForeColorOn
		{
			get { return (m_ForeColorOn); }
			set { m_ForeColorOn = value; }
		}

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			SuspendLayout();

			base.BackColor = Color.DarkGray;
			BorderStyle = BorderStyle.FixedSingle;
			Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			base.ForeColor = Color.White;
			Size = new Size(218, 148);
			TextAlign = ContentAlignment.MiddleCenter;

			ResumeLayout(false);
        }
    }
}
