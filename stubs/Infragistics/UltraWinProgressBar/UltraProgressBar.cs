// Stands in for the Infragistics WinForms controls (commercial, not served): the progress bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public enum ProgressBarStyle { Default, Continuous }

    // Draws the filled part (values outside 0..Maximum are held at its ends) and its Text,
    // where [Value], [Percent] and [Formatted] are replaced.
    public class UltraProgressBar : Control
    {
        private int _value;
        private int _maximum = 100;

        public UltraProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Appearance = new Appearance();
            FillAppearance = new Appearance();
        }

        public Appearance Appearance { get; set; }

        public Appearance FillAppearance { get; set; }

        /// <summary>
        /// Style is stored but never read: OnPaint always draws the fill as one solid rectangle,
        /// whereas Infragistics draws the bar in the chosen style.
        /// </summary>
        public ProgressBarStyle Style { get; set; }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                _value = Math.Max(0, Math.Min(Maximum, value));
                Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            e.Graphics.Clear(Appearance.BackColor.IsEmpty ? SystemColors.Control : Appearance.BackColor);
            int range = Math.Max(1, Maximum);
            int percent = Value * 100 / range;
            Color fill = FillAppearance.BackColor.IsEmpty ? SystemColors.Highlight : FillAppearance.BackColor;
            using (Brush brush = new SolidBrush(fill))
            {
                e.Graphics.FillRectangle(brush, 0, 0, r.Width * Value / range, r.Height);
            }
            ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.SunkenOuter);
            string text = Text.Replace("[Value]", Value.ToString()).Replace("[Percent]", percent.ToString()).Replace("[Formatted]", percent + "%");
            TextRenderer.DrawText(e.Graphics, text, Font, r, Appearance.ForeColor.IsEmpty ? ForeColor : Appearance.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
