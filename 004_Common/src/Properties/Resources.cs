using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElneVel.Properties
{
    /// <summary>
    /// 程序用到的图片资源：气泡提醒的皮肤和关闭按钮（占位图，用代码画出，洋红色 255,0,255 为透明色）
    /// </summary>
    internal class Resources
    {
        private static readonly Color Key = Color.FromArgb(255, 0, 255);
        private static readonly Color Border = Color.FromArgb(49, 106, 197);

        /// <summary>
        /// 气泡背景 150x115：边框、标题栏（含信封图标）、内容区
        /// </summary>
        internal static Bitmap skin
        {
            get
            {
                Bitmap bmp = new Bitmap(150, 115);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    using (Brush b = new LinearGradientBrush(new Rectangle(0, 0, 150, 34), Color.FromArgb(90, 150, 230), Border, 90f))
                        g.FillRectangle(b, 0, 0, 150, 34);
                    using (Brush b = new LinearGradientBrush(new Rectangle(0, 34, 150, 81), Color.White, Color.FromArgb(214, 228, 250), 90f))
                        g.FillRectangle(b, 0, 34, 150, 81);
                    using (Pen p = new Pen(Border))
                    {
                        g.DrawRectangle(p, 0, 0, 149, 114);
                        g.DrawRectangle(p, 4, 38, 141, 73);
                    }
                    // 信封图标
                    g.FillRectangle(Brushes.White, 12, 12, 22, 15);
                    using (Pen p = new Pen(Border))
                    {
                        g.DrawRectangle(p, 12, 12, 21, 14);
                        g.DrawLines(p, new Point[] { new Point(12, 12), new Point(23, 21), new Point(33, 12) });
                    }
                }
                return bmp;
            }
        }

        /// <summary>
        /// 关闭按钮 13x13：透明底上的白色方框和叉
        /// </summary>
        internal static Bitmap close
        {
            get
            {
                Bitmap bmp = new Bitmap(13, 13);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Key);
                    using (Pen p = new Pen(Color.White))
                    {
                        g.DrawRectangle(p, 0, 0, 12, 12);
                        g.DrawLine(p, 3, 3, 9, 9);
                        g.DrawLine(p, 9, 3, 3, 9);
                        g.DrawLine(p, 4, 3, 9, 8);
                        g.DrawLine(p, 8, 3, 3, 8);
                    }
                }
                return bmp;
            }
        }
    }
}
