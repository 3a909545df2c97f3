/*
 * Supplies the popup's images as solid-colour bitmaps that are drawn on each request.
 */
using System.Drawing;

namespace ElneVel.Properties
{
    /// <summary>
    /// 程序用到的图片资源：气泡提醒的皮肤和关闭按钮（空白占位图，洋红色 255,0,255 为透明色，占位图不用此色）
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// 气泡背景 150x115：单色占位图
        /// </summary>
        internal static Bitmap skin
        {
            // Each read builds a new Bitmap, so every caller owns the bitmap it receives.
            get { return Blank(150, 115, Color.CornflowerBlue); }
        }

        /// <summary>
        /// 关闭按钮 13x13：单色占位图
        /// </summary>
        internal static Bitmap close
        {
            // A 13x13 square in one colour, used as the close button image.
            get { return Blank(13, 13, Color.Navy); }
        }

        private static Bitmap Blank(int width, int height, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            // Clear fills the whole bitmap; disposing the Graphics releases only the drawing
            // surface and leaves bmp intact.
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(color);
            return bmp;
        }
    }
}
