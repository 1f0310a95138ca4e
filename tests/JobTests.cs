/*
 * Checks the program's debug readout and graphics window at chosen ticks, using the screen lines,
 * window snapshot and static field text that Run.At keeps for each tick. A pixel darker than half
 * brightness counts as drawn. Rows 0 to 16 hold the credit, rows 16 to 32 the counter, and the
 * rows from 40 down to 40 above the bottom hold the burst. All the tests read one shared run, so
 * each tick a test asks for must be in Run's list of kept ticks.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

public class JobTests
{
    /// <summary>
    /// This is the middle of the 854 by 480 client area: 854 / 2 = 427 and 480 / 2 = 240.
    /// </summary>
    private static readonly Point Centre = new Point(427, 240);

    private static bool Dark(Color colour) => colour.GetBrightness() < 0.5f;

    // Dark pixels in the rows from top to bottom; the credit and counter lie above row 40.
    private static List<Point> Dark(Bitmap window, int top, int bottom) =>
        (from y in Enumerable.Range(top, bottom - top)
         from x in Enumerable.Range(0, window.Width)
         where Dark(window.GetPixel(x, y))
         select new Point(x, y)).ToList();

    private static List<Point> Burst(Bitmap window) => Dark(window, 40, window.Height - 40);

    [Fact]
    public void GraphicsWindowOpensAtTheFirstRedrawWith854x480ClientArea()
    {
        // Tick 59 is kept while no form is open, so its Window is null, and tick 60 is the first
        // tick that has a window.
        Assert.Null(Run.At(59).Window);
        Assert.Equal(new Size(854, 480), Run.At(60).Window.Size);
    }

    [Fact]
    public void TextWindowShowsTheDebugReadout()
    {
        Assert.Equal(new[] { "DEBUG CONSOLE", "", "딜레이 / 갱신 대기 시간", "30/1" }, Run.At(1).Screen);
    }

    [Fact]
    public void ReadoutRollsOverFrom30To1()
    {
        Assert.Equal("30/30", Run.At(30).Screen[3]);
        // The number after the slash counts from 1 to 30 and then starts again, so tick 31 shows
        // 30/1.
        Assert.Equal("30/1", Run.At(31).Screen[3]);
    }

    [Fact]
    public void FirstBurstStaysWithin28PixelsOfTheCentre()
    {
        var burst = Burst(Run.At(60).Window);
        Assert.Contains(Centre, burst);
        Assert.All(burst, point => Assert.True(System.Math.Abs(point.X - Centre.X) <= 28 && System.Math.Abs(point.Y - Centre.Y) <= 28, point.ToString()));
    }

    [Fact]
    public void SpreadEasesAndAPulseSwellsTheBurst()
    {
        Assert.Equal("42.4", Run.At(60).Fields["lvalue"]);
        Assert.Equal("340", Run.At(450).Fields["lvalue"]);
        Assert.Contains(Burst(Run.At(480).Window), point => System.Math.Abs(point.X - Centre.X) > 100);
    }

    // Each line runs from centre - (x, y) to centre + (x, y) or mirrored, so the burst is
    // symmetric about the centre.
    [Fact]
    public void EveryLineCrossesTheCentre()
    {
        var window = Run.At(480).Window;
        var burst = Burst(window);
        // Mirrors each point through the centre, so (430, 250) maps to (424, 230), and accepts any
        // dark pixel in the 3 by 3 block around that spot to allow for rounding.
        Assert.All(burst, point => Assert.True(
            (from dx in new[] { -1, 0, 1 } from dy in new[] { -1, 0, 1 } select window.GetPixel(2 * Centre.X - point.X + dx, 2 * Centre.Y - point.Y + dy))
            .Any(Dark), point.ToString()));
    }

    [Fact]
    public void RedrawComesEvery60Ticks()
    {
        Assert.Equal(Burst(Run.At(60).Window), Burst(Run.At(90).Window));
        Assert.NotEqual(Burst(Run.At(60).Window), Burst(Run.At(120).Window));
    }

    [Fact]
    public void CreditStaysAndCounterAdvances()
    {
        Assert.NotEmpty(Dark(Run.At(60).Window, 0, 16));
        Assert.Equal(Dark(Run.At(60).Window, 0, 16), Dark(Run.At(120).Window, 0, 16));
        Assert.NotEqual(Dark(Run.At(60).Window, 16, 32), Dark(Run.At(120).Window, 16, 32));
    }

    [Fact]
    public void CounterCarriesIntoSecondsAfter60Cycles()
    {
        // 1800 ticks are 60 cycles of the 30-tick readout.
        Assert.Equal("1", Run.At(1800).Fields["seconds"]);
        Assert.Equal("0", Run.At(1800).Fields["miliseconds"]);
    }
}
