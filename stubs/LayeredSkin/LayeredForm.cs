// Stand-in for LayeredSkin (LayeredSkin.dll, a closed WinForms skin library): the members PCMaster's
// comm forms use. LayeredForm is an ordinary borderless Form; the show/hide animations are not played.
using System;
using System.Windows.Forms;

namespace LayeredSkin
{
    public enum TextShowModes
    {
        Ordinary,
        Halo,
    }

    public static class NativeMethods
    {
        // Starts moving the window under the mouse: done by LayeredForm itself while the button is held.
        public static void MouseToMoveControl(IntPtr handle)
        {
            LayeredSkin.Forms.LayeredForm form = Control.FromHandle(handle) as LayeredSkin.Forms.LayeredForm;
            if (form != null)
                form.BeginMove();
        }
    }
}

namespace LayeredSkin.Animations
{
    public class AnimationEventArgs : EventArgs
    {
    }

    public abstract class AnimationEffect
    {
    }

    public class GradualCurtainEffect : AnimationEffect
    {
        public int ChangeHeight { get; set; } = 10;
    }

    public class Animation
    {
        public AnimationEffect Effect { get; set; }
        public bool Asc { get; set; }
        public event EventHandler<AnimationEventArgs> AnimationEnd;
    }
}

namespace LayeredSkin.Forms
{
    public enum AnimationTypes
    {
        None,
        GradualCurtainEffect,
        Custom,
    }

    // A layered window has no frame: the form stays borderless whatever FormBorderStyle is set to.
    public class LayeredForm : Form
    {
        private System.Drawing.Point moveStart;
        private bool moving;

        public LayeredForm()
        {
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        }

        public AnimationTypes AnimationType { get; set; }
        public TextShowModes CaptionShowMode { get; set; }
        public bool DrawIcon { get; set; }
        public LayeredSkin.Animations.Animation Animation { get; } = new LayeredSkin.Animations.Animation();

        public new FormBorderStyle FormBorderStyle { get; set; }

        internal void BeginMove()
        {
            moveStart = Control.MousePosition;
            moving = true;
            Capture = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                BeginMove();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (moving && (Control.MouseButtons & MouseButtons.Left) != 0)
            {
                System.Drawing.Point now = Control.MousePosition;
                Location = new System.Drawing.Point(Left + now.X - moveStart.X, Top + now.Y - moveStart.Y);
                moveStart = now;
            }
            else
                moving = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            moving = false;
            Capture = false;
        }
    }
}
