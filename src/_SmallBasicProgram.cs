/// <summary>
/// Draws a repeating animation in the graphics window while a text window shows a pass counter.
/// _Main sets the shared static fields and then loops: each pass rewrites the text window, every
/// fps passes make one tick, and every ddy ticks the graphics window is cleared and redrawn. A
/// redraw shows a tick clock and eleven random lines through the window centre. Each tick also
/// advances the clock and eases the line size lvalue toward ss, jumping it to 400 every fifteenth
/// tick.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// Number of loop passes that make up one tick; fpstick counts passes toward it.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive fps;
    
    private static Microsoft.SmallBasic.Library.Primitive fpstick;
    
    /// <summary>
    /// Number of ticks between redraws; deley counts ticks toward it.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive ddy;
    
    private static Microsoft.SmallBasic.Library.Primitive deley;
    
    private static Microsoft.SmallBasic.Library.Primitive @true;
    
    private static Microsoft.SmallBasic.Library.Primitive @false;
    
    /// <summary>
    /// Counts ticks, not real time, and rolls over into seconds at 60.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive miliseconds;
    
    private static Microsoft.SmallBasic.Library.Primitive seconds;
    
    /// <summary>
    /// Upper bound for the random line offsets, so it sets how far lines reach from the centre.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive lvalue;
    
    /// <summary>
    /// Value that lvalue is eased toward after each tick.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive ss;
    
    /// <summary>
    /// Counts ticks up to 14 to time the jumps of lvalue to 400.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive a;
    
    private static Microsoft.SmallBasic.Library.Primitive i;
    
    private static Microsoft.SmallBasic.Library.Primitive x;
    
    private static Microsoft.SmallBasic.Library.Primitive y;
    
    /// <summary>
    /// Keeps all state in the static fields. BeginProgram is called before any window is used, and
    /// EndProgram follows the main loop.
    /// </summary>
    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        fps = ((Microsoft.SmallBasic.Library.Primitive)(30));
        fpstick = ((Microsoft.SmallBasic.Library.Primitive)(0));
        ddy = ((Microsoft.SmallBasic.Library.Primitive)(2));
        deley = ((Microsoft.SmallBasic.Library.Primitive)(0));
        @true = ((Microsoft.SmallBasic.Library.Primitive)("true"));
        @false = ((Microsoft.SmallBasic.Library.Primitive)("false"));
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = ((Microsoft.SmallBasic.Library.Primitive)(854));
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = ((Microsoft.SmallBasic.Library.Primitive)(480));
        Microsoft.SmallBasic.Library.GraphicsWindow.FontName = ((Microsoft.SmallBasic.Library.Primitive)("맑은 고딕"));
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = ((Microsoft.SmallBasic.Library.Primitive)(16));
        Microsoft.SmallBasic.Library.GraphicsWindow.FontBold = @false;
        miliseconds = ((Microsoft.SmallBasic.Library.Primitive)(0));
        seconds = ((Microsoft.SmallBasic.Library.Primitive)(0));
        lvalue = ((Microsoft.SmallBasic.Library.Primitive)(10));
        ss = ((Microsoft.SmallBasic.Library.Primitive)(100));
        a = ((Microsoft.SmallBasic.Library.Primitive)(0));
        // fpstick is set back to 0 in the same pass it reaches fps, so this condition stays true
        // and the loop keeps running.
        while ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((fpstick < fps)) == true))
        {
            fpstick = (fpstick + ((Microsoft.SmallBasic.Library.Primitive)(1)));
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            Microsoft.SmallBasic.Library.TextWindow.WriteLine(((Microsoft.SmallBasic.Library.Primitive)("DEBUG CONSOLE")));
            Microsoft.SmallBasic.Library.TextWindow.WriteLine(((Microsoft.SmallBasic.Library.Primitive)("")));
            Microsoft.SmallBasic.Library.TextWindow.WriteLine(((Microsoft.SmallBasic.Library.Primitive)("딜레이 / 갱신 대기 시간")));
            // Prints fps and the already incremented counter, for example "30/1" on the first pass
            // and "30/30" on the pass that ends a tick.
            Microsoft.SmallBasic.Library.TextWindow.WriteLine(((fps + ((Microsoft.SmallBasic.Library.Primitive)("/"))) 
                        + fpstick));
            if ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((fpstick >= fps)) == true))
            {
                fpstick = ((Microsoft.SmallBasic.Library.Primitive)(0));
                deley = (deley + ((Microsoft.SmallBasic.Library.Primitive)(1)));
                // With ddy = 2, the graphics window is redrawn on every second tick.
                if ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((deley >= ddy)) == true))
                {
                    deley = ((Microsoft.SmallBasic.Library.Primitive)(0));
                    Microsoft.SmallBasic.Library.GraphicsWindow.Clear();
                    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)(0)), ((Microsoft.SmallBasic.Library.Primitive)(0)), Microsoft.SmallBasic.Library.GraphicsWindow.Width, ((Microsoft.SmallBasic.Library.Primitive)("Source by Noriel")));
                    // Joins seconds and the tick count with a colon, for example "3:7".
                    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)(0)), ((Microsoft.SmallBasic.Library.Primitive)(16)), Microsoft.SmallBasic.Library.GraphicsWindow.Width, (seconds + ((Microsoft.SmallBasic.Library.Primitive)(":"))) + 
                            miliseconds);
                    i = ((Microsoft.SmallBasic.Library.Primitive)(0));
                    // The loop runs for i from 0 through 10, so each redraw adds eleven lines.
                    while ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= ((Microsoft.SmallBasic.Library.Primitive)(10)))) == true))
                    {
                        x = Microsoft.SmallBasic.Library.Math.GetRandomNumber(lvalue);
                        y = Microsoft.SmallBasic.Library.Math.GetRandomNumber(lvalue);
                        // The random pick of 1 or 2 chooses which diagonal direction the line
                        // takes. Both branches mirror the offsets about (427, 240), so every line
                        // passes through that point, which is half of 854 by 480.
                        if ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)(2)) == ((Microsoft.SmallBasic.Library.Primitive)(1)))) == true))
                        {
                            // Goes from (427 - x, 240 - y) to (427 + x, 240 + y). With x = 5 and y
                            // = 3, that is (422, 237) to (432, 243).
                            Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine(((x * -((Microsoft.SmallBasic.Library.Primitive)(1))) + ((Microsoft.SmallBasic.Library.Primitive)(427))), 
                                        ((y * -((Microsoft.SmallBasic.Library.Primitive)(1))) + ((Microsoft.SmallBasic.Library.Primitive)(240))), (x + ((Microsoft.SmallBasic.Library.Primitive)(427))), 
                                        (y + ((Microsoft.SmallBasic.Library.Primitive)(240))));
                        }
                        else
                        {
                            // Flips only the x offsets, so the line runs from (427 + x, 240 - y)
                            // to (427 - x, 240 + y) and slopes the other way.
                            Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine((x + ((Microsoft.SmallBasic.Library.Primitive)(427))), 
                                        ((y * -((Microsoft.SmallBasic.Library.Primitive)(1))) + ((Microsoft.SmallBasic.Library.Primitive)(240))), ((x * -((Microsoft.SmallBasic.Library.Primitive)(1))) + ((Microsoft.SmallBasic.Library.Primitive)(427))), 
                                        (y + ((Microsoft.SmallBasic.Library.Primitive)(240))));
                        }
                        i = (i + ((Microsoft.SmallBasic.Library.Primitive)(1)));
                    }
                }
                miliseconds = (miliseconds + ((Microsoft.SmallBasic.Library.Primitive)(1)));
                if ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((miliseconds >= ((Microsoft.SmallBasic.Library.Primitive)(60)))) == true))
                {
                    seconds = (seconds + ((Microsoft.SmallBasic.Library.Primitive)(1)));
                    miliseconds = ((Microsoft.SmallBasic.Library.Primitive)(0));
                }
                // a rises by one per tick from 0 to 14, and the tick after that takes the else
                // branch, so the jump to 400 comes every fifteenth tick.
                if ((Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((a < ((Microsoft.SmallBasic.Library.Primitive)(14)))) == true))
                {
                    a = (a + ((Microsoft.SmallBasic.Library.Primitive)(1)));
                }
                else
                {
                    // Sets lvalue before the easing step below, so the value kept for the next
                    // redraw is already 340.
                    lvalue = ((Microsoft.SmallBasic.Library.Primitive)(400));
                    a = ((Microsoft.SmallBasic.Library.Primitive)(0));
                }
                // Moves lvalue one fifth of the way toward ss on each tick. Starting from 10, it
                // becomes 28 and then 42.4. After a jump to 400 it becomes 340 and then 292,
                // closing in on 100.
                lvalue = (lvalue + ((ss - lvalue) 
                                / ((Microsoft.SmallBasic.Library.Primitive)(5))));
            }
        }
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    
    public _SmallBasicProgram()
    {
    }
}
