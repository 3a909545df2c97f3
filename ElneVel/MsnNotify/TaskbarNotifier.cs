/*
 * Shows a borderless, topmost popup pinned to the bottom-right corner of the primary screen's
 * working area, animated by a 15 ms timer through the Appearing, Visible and Disappearing states.
 * On each tick the elapsed time since stateStart is measured and the window height is set as a
 * fraction of fullHeight. The bottom edge stays fixed, so the window grows upward and then shrinks
 * back down. Setting the background bitmap before Show sizes the window and fixes fullHeight.
 * Callers must also set TitleRectangle and ContentRectangle, or the text has no area to draw in
 * and content clicks never hit. Hiding closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MsnNotify
{
    /// <summary>
    /// 任务栏气泡提醒：从屏幕右下角滑出，停留后滑回并关闭
    /// </summary>
    public class TaskbarNotifier : Form
    {
        private enum TaskbarStates { Hidden, Appearing, Visible, Disappearing }

        private Bitmap backgroundBitmap;
        private Bitmap closeBitmap;
        private Point closeLocation;
        private string titleText = "";
        private string contentText = "";
        /// <summary>
        /// Durations are in milliseconds and are copied from Show. fullHeight is the target height,
        /// taken from the background bitmap or from the form height at the first Show.
        /// </summary>
        private int showTime, stayTime, hideTime, fullHeight;
        /// <summary>
        /// Start time of the current state only; each state compares elapsed time against its own
        /// duration.
        /// </summary>
        private DateTime stateStart;
        private TaskbarStates state = TaskbarStates.Hidden;
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Rectangle TitleRectangle;
        public Rectangle ContentRectangle;
        public Font TitleFont = new Font(Control.DefaultFont, FontStyle.Bold);
        public Font ContentFont = Control.DefaultFont;
        public Color TitleColor = Color.White;
        public Color ContentColor = Color.Black;
        public event EventHandler ContentClick;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;
            // Heights are computed from elapsed time rather than from tick counts, so a late tick
            // skips ahead instead of slowing the slide.
            timer.Interval = 15;
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Returning true lets the popup appear without taking focus from the active window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            backgroundBitmap = new Bitmap(image);
            backgroundBitmap.MakeTransparent(transparencyColor);
            Size = backgroundBitmap.Size;
            // Recorded before Show shrinks the window, since the animation needs the full height
            // as its target.
            fullHeight = Height;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            closeBitmap = new Bitmap(image);
            closeBitmap.MakeTransparent(transparencyColor);
            closeLocation = position;
        }

        private Rectangle CloseRectangle
        {
            // Empty when no close bitmap is set, so clicks and hover never match the close area.
            get { return closeBitmap == null ? Rectangle.Empty : new Rectangle(closeLocation, closeBitmap.Size); }
        }

        /// <summary>
        /// 显示提醒：timeToShow 毫秒内滑出，停留 timeToStay 毫秒，timeToHide 毫秒内滑回
        /// </summary>
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            titleText = title;
            contentText = content;
            showTime = timeToShow;
            stayTime = timeToStay;
            hideTime = timeToHide;
            // fullHeight is captured only while it is zero, because the window shrinks next and
            // Height would then report the shrunken value.
            if (fullHeight == 0)
                fullHeight = Height;
            // Starts at one pixel rather than zero and sits at the working area's bottom edge.
            SetHeight(1);
            state = TaskbarStates.Appearing;
            stateStart = DateTime.Now;
            base.Show();
            timer.Start();
        }

        private void SetHeight(int height)
        {
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            // The right and bottom edges stay on the working area; only the top edge moves as the
            // height changes.
            SetBounds(wa.Right - Width, wa.Bottom - height, Width, height);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            double ms = (DateTime.Now - stateStart).TotalMilliseconds;
            switch (state)
            {
                case TaskbarStates.Appearing:
                    // With fullHeight 115 and showTime 500, a tick at 250 ms sets 115 * 250 / 500
                    // = 57 pixels. Once ms reaches showTime, the full height is set and Visible
                    // starts its own clock, so a showTime of 0 jumps straight to Visible without
                    // dividing.
                    if (ms >= showTime)
                        SetState(TaskbarStates.Visible, fullHeight);
                    else
                        SetHeight(Math.Max(1, (int)(fullHeight * ms / showTime)));
                    break;
                case TaskbarStates.Visible:
                    if (ms >= stayTime)
                        SetState(TaskbarStates.Disappearing, fullHeight);
                    break;
                case TaskbarStates.Disappearing:
                    // The height shrinks linearly: with hideTime 500, a tick at 100 ms gives 115 *
                    // (1 - 0.2) = 92. Math.Max keeps at least one pixel until HideNotifier runs.
                    if (ms >= hideTime)
                        HideNotifier();
                    else
                        SetHeight(Math.Max(1, (int)(fullHeight * (1 - ms / hideTime))));
                    break;
            }
        }

        private void SetState(TaskbarStates newState, int height)
        {
            state = newState;
            stateStart = DateTime.Now;
            SetHeight(height);
        }

        private void HideNotifier()
        {
            // The timer is stopped before hiding so that no further tick resizes the form being
            // closed.
            timer.Stop();
            state = TaskbarStates.Hidden;
            Hide();
            Close();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (backgroundBitmap != null)
                g.DrawImage(backgroundBitmap, 0, 0, backgroundBitmap.Width, backgroundBitmap.Height);
            if (closeBitmap != null)
                g.DrawImage(closeBitmap, CloseRectangle);
            // The title is centred vertically and keeps the default horizontal alignment. The
            // content is also centred horizontally because Alignment is set between the two draws.
            // Text that overflows its rectangle ends with an ellipsis.
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            using (Brush b = new SolidBrush(TitleColor))
                g.DrawString(titleText, TitleFont, b, TitleRectangle, sf);
            sf.Alignment = StringAlignment.Center;
            using (Brush b = new SolidBrush(ContentColor))
                g.DrawString(contentText, ContentFont, b, ContentRectangle, sf);
            sf.Dispose();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Shows the hand cursor over the close button or the content area, the two regions
            // that react to a click.
            bool hot = CloseRectangle.Contains(e.Location) || ContentRectangle.Contains(e.Location);
            Cursor = hot ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
                return;
            // Only the left button acts, and the close area wins where it overlaps the content
            // area.
            if (CloseRectangle.Contains(e.Location))
                HideNotifier();
            else if (ContentRectangle.Contains(e.Location) && ContentClick != null)
                ContentClick(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer and both bitmaps are created and owned by this form, so they are
                // released with it.
                timer.Dispose();
                if (backgroundBitmap != null) backgroundBitmap.Dispose();
                if (closeBitmap != null) closeBitmap.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
