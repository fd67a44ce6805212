/*
 * Draws a clickable image button that swaps among three pictures as the mouse hovers over it and
 * presses it, with an optional fill color and centered text drawn on top. The mouse overrides move
 * one state value between normal, hover and pressed, then invalidate the control. OnPaint picks
 * the picture from that state on each repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenbeTia.Controls
{
    /// <summary>
    /// 图片按钮：BackImage1 常态，BackImage2 鼠标经过，BackImage3 按下；ButtonText 画在图片上
    /// </summary>
    public class UserButtonControl : Control
    {
        private Image backImage1;
        private Image backImage2;
        private Image backImage3;
        private string buttonText;
        private Color baseColor = Color.Transparent;
        // 0 常态，1 鼠标经过，2 按下
        private int state = 0;

        public UserButtonControl()
        {
            // UserPaint and AllPaintingInWmPaint make OnPaint do all of the drawing, double
            // buffered. ResizeRedraw repaints on every size change so the stretched image keeps
            // filling the control.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Each property setter invalidates the control, so a new image, text or color appears on
        /// the next paint.
        /// </summary>
        public Image BackImage1
        {
            get { return backImage1; }
            set { backImage1 = value; Invalidate(); }
        }

        public Image BackImage2
        {
            get { return backImage2; }
            set { backImage2 = value; Invalidate(); }
        }

        public Image BackImage3
        {
            get { return backImage3; }
            set { backImage3 = value; Invalidate(); }
        }

        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value; Invalidate(); }
        }

        public Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            state = 1;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            state = 0;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button shows the pressed picture; clicks with other buttons still
            // reach the base handler.
            if (e.Button == MouseButtons.Left)
            {
                state = 2;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing the button over the control goes back to hover; releasing it outside goes
            // to normal, so pressing, dragging off and releasing gives state 0.
            state = ClientRectangle.Contains(e.Location) ? 1 : 0;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A missing hover or pressed picture falls back to BackImage1; if that is also null,
            // no image is drawn.
            Image image = state == 2 ? backImage3 : (state == 1 ? backImage2 : backImage1);
            if (image == null)
            {
                image = backImage1;
            }
            // The default Transparent color has alpha 0, so nothing is filled until a color with
            // some opacity is set.
            if (baseColor.A != 0)
            {
                using (SolidBrush brush = new SolidBrush(baseColor))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            if (!string.IsNullOrEmpty(buttonText))
            {
                // A disabled button draws its text in the system gray.
                TextRenderer.DrawText(e.Graphics, buttonText, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }
    }
}
