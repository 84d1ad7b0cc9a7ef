// Stand-in for Small Basic's runtime library, on Windows Forms.
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private string text;
        public static implicit operator Primitive(string value) => new Primitive { text = value };
        public static implicit operator Primitive(double value) => value.ToString(CultureInfo.InvariantCulture);
        public static implicit operator double(Primitive value) => IsNumber(value, out var number) ? number : 0;
        public static Primitive operator +(Primitive a, Primitive b) => IsNumber(a, out var x) && IsNumber(b, out var y) ? (Primitive)(x + y) : a.text + b.text;
        public static Primitive operator <(Primitive a, Primitive b) => ((double)a < (double)b).ToString();
        public static Primitive operator >(Primitive a, Primitive b) => b < a;
        public static Primitive operator >=(Primitive a, Primitive b) => ((double)a >= (double)b).ToString();
        public static Primitive operator <=(Primitive a, Primitive b) => b >= a;
        public static bool ConvertToBoolean(Primitive value) => value.text?.ToLowerInvariant() == "true";
        public override string ToString() => text;
        private static bool IsNumber(Primitive value, out double number) => double.TryParse(value.text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }
    public static class TextWindow
    {
        public static void Clear() => Console.Clear();
        public static void WriteLine(Primitive data) => Console.WriteLine(data.ToString());
        /// <summary>
        /// Always waits for a key here, whereas Small Basic waits only when the text window is
        /// already showing.
        /// </summary>
        public static void PauseIfVisible() => Console.ReadKey(true);
    }
    public static class GraphicsWindow
    {
        private static readonly Form window = Open();
        private static Size size = new Size(640, 400);
        public static Primitive Width
        {
            get => size.Width;
            set { size.Width = (int)value; Clear(); }
        }
        public static Primitive Height
        {
            get => size.Height;
            set { size.Height = (int)value; Clear(); }
        }
        /// <summary>
        /// These start empty in this stub, so FontSize reads as 0 until set, whereas Small Basic
        /// starts with a default font, size and weight.
        /// </summary>
        public static Primitive FontName { get; set; }
        public static Primitive FontSize { get; set; }
        public static Primitive FontBold { get; set; }
        public static void Clear() => Draw(graphics => graphics.Clear(Color.White));
        public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text) => Draw(graphics =>
        {
            using (var font = new Font(FontName.ToString(), (float)FontSize, Primitive.ConvertToBoolean(FontBold) ? FontStyle.Bold : 0))
                graphics.DrawString(text.ToString(), font, Brushes.Black, new RectangleF((float)x, (float)y, (float)width, size.Height));
        });
        /// <summary>
        /// Loads the image only from a file path, whereas Small Basic also accepts a name returned
        /// by ImageList or a web address.
        /// </summary>
        public static void DrawImage(Primitive imageName, Primitive x, Primitive y) => Draw(graphics =>
        {
            using (var image = Image.FromFile(imageName.ToString()))
                graphics.DrawImage(image, (float)x, (float)y, image.Width, image.Height);
        });
        private static Form Open()
        {
            var form = new Form();
            var shown = new ManualResetEvent(false);
            form.Shown += (sender, e) => shown.Set();
            form.FormClosed += (sender, e) => Environment.Exit(0);
            new Thread(() => Application.Run(form)) { IsBackground = true }.Start();
            shown.WaitOne();
            return form;
        }
        private static void Draw(Action<Graphics> draw) => window.Invoke((Action)(() =>
        {
            window.ClientSize = size;
            if (window.BackgroundImage?.Size != size)
                window.BackgroundImage = new Bitmap(size.Width, size.Height);
            using (var graphics = Graphics.FromImage(window.BackgroundImage))
                draw(graphics);
            window.Invalidate();
        }));
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram() { }
        public static void EndProgram() { }
    }
}
