// Stand-in for the device SDK's image view, written from the calls in src/ and the designer: it shows
// its buffer, with a status line of the image's size under it.
using System;
using System.Drawing;
using System.Windows.Forms;
using Visionscape.Communications;

namespace Visionscape.Display.Image
{
    public class BufferView : UserControl
    {
        ImageBuffer m_Buffer;
        bool m_ShowStatusBar;
        Label m_Status = new Label();

        public BufferView()
        {
            BorderStyle = BorderStyle.FixedSingle;
            DoubleBuffered = true;
            m_Status.Dock = DockStyle.Bottom;
            m_Status.Height = 16;
            m_Status.Visible = false;
            Controls.Add(m_Status);
        }

        public bool AutoZoom { get; set; }

        public double ZoomFactor { get; set; }

        public int ScrollPositionX { get; set; }

        public int ScrollPositionY { get; set; }

        public bool ShowStatusBar
        {
            get { return m_ShowStatusBar; }
            set
            {
                m_ShowStatusBar = value;
                m_Status.Visible = value;
            }
        }

        public ImageBuffer Buffer
        {
            get { return m_Buffer; }
            set
            {
                m_Buffer = value;
                m_Status.Text = value == null ? "" : value.Bitmap.Width + " x " + value.Bitmap.Height;
                Invalidate();
            }
        }

        /// <summary>
        /// Draws the image fitted above the status line when AutoZoom is on, else at ZoomFactor.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Buffer == null)
            {
                return;
            }
            Bitmap image = m_Buffer.Bitmap;
            int height = ClientSize.Height - (m_ShowStatusBar ? m_Status.Height : 0);
            double zoom = AutoZoom ? Math.Min((double)ClientSize.Width / image.Width, (double)height / image.Height) : ZoomFactor;
            e.Graphics.DrawImage(image, -ScrollPositionX, -ScrollPositionY, (float)(image.Width * zoom), (float)(image.Height * zoom));
        }
    }
}
