/// <summary>
/// Runs a console-and-graphics loop in Small Basic that counts loop passes against a per-cycle
/// limit and redraws the graphics window after a set number of cycles. All state lives in static
/// fields that _Main sets before the loop. Each pass rewrites the text window with the counter
/// status. Every fps passes the counter wraps and deley advances, and every ddy wraps the window is
/// cleared and the text and image are drawn again.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// Number of loop passes per cycle, set to 30 in _Main, so fpstick runs from 1 to 30 before
    /// wrapping.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive fps;
    private static Microsoft.SmallBasic.Library.Primitive fpstick;
    /// <summary>
    /// Number of completed cycles needed before a redraw, so with fps 30 and ddy 2 the graphics
    /// redraw on every 60th pass.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive ddy;
    private static Microsoft.SmallBasic.Library.Primitive deley;
    /// <summary>
    /// These hold the strings "true" and "false", and Small Basic reads those strings as booleans,
    /// as FontBold does below.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive @true;
    private static Microsoft.SmallBasic.Library.Primitive @false;
    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        fps = (Microsoft.SmallBasic.Library.Primitive)30d;
        fpstick = (Microsoft.SmallBasic.Library.Primitive)0d;
        ddy = (Microsoft.SmallBasic.Library.Primitive)2d;
        deley = (Microsoft.SmallBasic.Library.Primitive)0d;
        @true = (Microsoft.SmallBasic.Library.Primitive)"true";
        @false = (Microsoft.SmallBasic.Library.Primitive)"false";
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)854d;
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)480d;
        Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Microsoft.SmallBasic.Library.Primitive)"맑은 고딕";
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)16d;
        Microsoft.SmallBasic.Library.GraphicsWindow.FontBold = @false;
        // fpstick is reset to 0 inside the body before this test runs again, so with these
        // starting values the test stays true and the loop keeps running.
        while (true)
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((fpstick < fps)))
                break;
            else
            {
                fpstick += (Microsoft.SmallBasic.Library.Primitive)1d;
                Microsoft.SmallBasic.Library.TextWindow.Clear();
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"DEBUG CONSOLE");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"딜레이 / 갱신 대기 시간");
                // Prints the limit and the current count as "30/1" through "30/30".
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(fps + (Microsoft.SmallBasic.Library.Primitive)"/" + fpstick);
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((fpstick >= fps)))
                {
                    fpstick = (Microsoft.SmallBasic.Library.Primitive)0d;
                    deley += (Microsoft.SmallBasic.Library.Primitive)1d;
                    // The redraw runs only when deley reaches ddy, and deley is then zeroed so the
                    // next redraw waits another ddy cycles.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((deley >= ddy)))
                    {
                        deley = (Microsoft.SmallBasic.Library.Primitive)0d;
                        Microsoft.SmallBasic.Library.GraphicsWindow.Clear();
                        // The text is wrapped to the full window width, and the image drawn next
                        // at 0,0 lies over that same corner.
                        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)0d, (Microsoft.SmallBasic.Library.Primitive)0d, Microsoft.SmallBasic.Library.GraphicsWindow.Width, (Microsoft.SmallBasic.Library.Primitive)"Source by Halvoran");
                        Microsoft.SmallBasic.Library.GraphicsWindow.DrawImage((Microsoft.SmallBasic.Library.Primitive)"image/제목 없음.png", (Microsoft.SmallBasic.Library.Primitive)0d, (Microsoft.SmallBasic.Library.Primitive)0d);
                    }
                }
            }
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    public _SmallBasicProgram()
    {
    }
}
