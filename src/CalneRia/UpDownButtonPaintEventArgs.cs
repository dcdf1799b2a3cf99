/*
 * Carries the hover, press and up-or-down-half state of a spin button pair along with the usual
 * Graphics and clip rectangle, so a handler matching the delegate can draw each state; all three
 * flags are fixed at construction and read-only afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneRia
{ //事件委托
    public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);

    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {//属性
        bool l_mouse_over = false;
        bool l_mouse_press = false;
        /// <summary>
        /// True when the pointer is over the up half rather than the down half.
        /// </summary>
        bool l_mouse_in_up_button = false;

        public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect, bool mouseOver, bool mousePress, bool mouseInUpButton)
            : base(graphics, clipRect)
        { //构造函数
            this.l_mouse_over = mouseOver;
            this.l_mouse_press = mousePress;
            this.l_mouse_in_up_button = mouseInUpButton;
        }

        public bool MouseInUpButton
        {
            get { return this.l_mouse_in_up_button; }
        }

        public bool MouseOver
        {
            get { return this.l_mouse_over; }
        }

        public bool MousePress
        {
            get { return this.l_mouse_press; }
        }
    }

}
