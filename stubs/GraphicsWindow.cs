// Stand-in for Small Basic's GraphicsWindow: a Windows Forms window on a thread of its own, showing
// a bitmap that the drawing calls paint on that thread, in a dark pen and brush on white. It opens
// at the first drawing call; closing it ends the program.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class GraphicsWindow
    {
        private static Form form;
        private static Bitmap bitmap;

        /// <summary>
        /// The value is read only when the window opens, so setting it later does not resize the
        /// window here, unlike Small Basic, which resizes it.
        /// </summary>
        public static Primitive Width { get; set; }

        public static Primitive Height { get; set; }

        public static Primitive FontName { get; set; }

        public static Primitive FontSize { get; set; }

        public static Primitive FontBold { get; set; }

        public static void Clear() => Draw(graphics => graphics.Clear(Color.White));

        public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text) => Draw(graphics =>
        {
            var style = Primitive.ConvertToBoolean(FontBold) ? FontStyle.Bold : FontStyle.Regular;
            using (var font = new Font(FontName.ToString(), (float)FontSize.Number, style, GraphicsUnit.Pixel))
            {
                // Text is always black here, while Small Basic paints it in
                // GraphicsWindow.BrushColor.
                graphics.DrawString(text.ToString(), font, Brushes.Black, new RectangleF((float)x.Number, (float)y.Number, (float)width.Number, bitmap.Height));
            }
        });

        public static void DrawLine(Primitive x1, Primitive y1, Primitive x2, Primitive y2) =>
            Draw(graphics => graphics.DrawLine(Pens.Black, (float)x1.Number, (float)y1.Number, (float)x2.Number, (float)y2.Number));

        private static void Draw(Action<Graphics> paint)
        {
            if (form == null)
            {
                Open();
            }
            form.Invoke((Action)(() =>
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    paint(graphics);
                }
                form.Invalidate();
            }));
        }

        private static void Open()
        {
            bitmap = new Bitmap((int)Width.Number, (int)Height.Number);
            var shown = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                form = new Form { ClientSize = bitmap.Size };
                form.Paint += (sender, e) => e.Graphics.DrawImage(bitmap, 0, 0);
                form.Shown += (sender, e) => shown.Set();
                form.FormClosed += (sender, e) => Environment.Exit(0);
                Application.Run(form);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
        }
    }
}
