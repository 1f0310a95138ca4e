using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

// Runs the program once, through its own start, and keeps what the tests look at after chosen
// ticks: the text window's lines, what the graphics window shows (null while it is not open) and
// the program's fields. After the last of those ticks its console writer holds it for good.
public sealed class Run : TextWriter
{
    private static readonly int[] Ticks = { 1, 30, 31, 59, 60, 90, 120, 450, 480, 1800 };
    private static readonly Dictionary<int, (string[] Screen, Bitmap Window, Dictionary<string, string> Fields)> Kept =
        new Dictionary<int, (string[], Bitmap, Dictionary<string, string>)>();
    private static readonly ManualResetEvent Done = new ManualResetEvent(false);
    private readonly List<string> screen = new List<string>();
    private int tick;

    static Run()
    {
        Console.SetOut(new Run());
        new Thread(() => Assembly.Load("Program").EntryPoint.Invoke(null, null)) { IsBackground = true }.Start();
    }

    public override Encoding Encoding => Encoding.UTF8;

    public static (string[] Screen, Bitmap Window, Dictionary<string, string> Fields) At(int tick)
    {
        Done.WaitOne(TimeSpan.FromMinutes(1));
        return Kept[tick];
    }

    // The first line of each tick comes right after the text window is cleared, once the tick
    // before it has drawn all it draws.
    public override void WriteLine(string value)
    {
        if (value == "DEBUG CONSOLE")
        {
            if (Ticks.Contains(tick))
            {
                var fields = Assembly.Load("Program").GetType("_SmallBasicProgram").GetFields(BindingFlags.NonPublic | BindingFlags.Static);
                Kept[tick] = (screen.ToArray(), Window(), fields.ToDictionary(field => field.Name, field => field.GetValue(null).ToString()));
            }
            if (tick == Ticks.Last())
            {
                Done.Set();
                Thread.Sleep(Timeout.Infinite);
            }
            tick++;
            screen.Clear();
        }
        screen.Add(value);
    }

    private static Bitmap Window()
    {
        var form = Application.OpenForms.Cast<Form>().SingleOrDefault();
        if (form == null)
        {
            return null;
        }
        var window = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
        form.Invoke((Action)(() => form.DrawToBitmap(window, new Rectangle(Point.Empty, window.Size))));
        return window;
    }
}
