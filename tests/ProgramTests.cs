/*
 * Starts the program once on a background thread with console output captured, then polls output
 * and window for up to a minute. Tests expect repeated debug blocks counting 1 to 30, and after 61
 * blocks an 854 by 480 window with a pixel whose red is below 128 in row 10's first 100 columns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class ProgramTests
{
    private static readonly StringWriter Output = new StringWriter { NewLine = "\n" };
    static ProgramTests()
    {
        Console.SetOut(Output);
        new Thread(Program.Main) { IsBackground = true }.Start();
    }
    [Fact]
    public void DebugConsoleCountsTicksFromOneToThirtyAndStartsOver() => Assert.True(WritesTicks(31));
    [Fact]
    public void GraphicsWindowDrawsCreditEverySixtyTicks()
    {
        Assert.True(WritesTicks(61));
        var window = Application.OpenForms[0];
        Assert.Equal(new Size(854, 480), window.ClientSize);
        Assert.True(SpinWait.SpinUntil(() => (bool)window.Invoke((Func<bool>)(() =>
            Enumerable.Range(0, 100).Any(x => ((Bitmap)window.BackgroundImage).GetPixel(x, 10).R < 128))), 60000));
    }
    private static bool WritesTicks(int count)
    {
        var tick = "DEBUG CONSOLE\n\n딜레이 / 갱신 대기 시간\n30/";
        // With count 31 the last block reads 1 again, as 30 % 30 + 1 is 1.
        var ticks = string.Concat(Enumerable.Range(0, count).Select(i => tick + (i % 30 + 1) + "\n"));
        return SpinWait.SpinUntil(() => { lock (Console.Out) return Output.ToString().Contains(ticks); }, 60000);
    }
}
