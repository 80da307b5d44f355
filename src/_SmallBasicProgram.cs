/// <summary>
/// Opens a 550 by 550 graphics window and animates 55 steps of one counter. Each step draws a
/// vertical bar whose height grows with the square of the counter, then chooses the pen width from
/// a sine and the pen colour from the counter modulo 3, waits 50 ms, and plots one dot of a small
/// cosine trace. Two captions in different fonts are drawn after the loop. The window is sized and
/// placed before Show, and all library calls sit between BeginProgram and EndProgram.
/// </summary>
internal sealed class _SmallBasicProgram
{
  /// <summary>
  /// Loop counter from 1 to 55; it sets the bar position and the phase of the width, colour and
  /// dot.
  /// </summary>
  private static Microsoft.SmallBasic.Library.Primitive i;
  internal static void _Main()
  {
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"Drawing some stuff";
    Microsoft.SmallBasic.Library.GraphicsWindow.Top = (Microsoft.SmallBasic.Library.Primitive)50;
    Microsoft.SmallBasic.Library.GraphicsWindow.Left = (Microsoft.SmallBasic.Library.Primitive)50;
    Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)550;
    Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)550;
    Microsoft.SmallBasic.Library.GraphicsWindow.Show();
    i = (Microsoft.SmallBasic.Library.Primitive)1;
    while (true)
    {
      if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)55)))
      {
        break;
      }
      // Bars stand on the bottom edge, spaced 10 apart. For i=1 the bar runs from (0,550) to
      // (0,549.84). For i=55 it runs from (540,550) up to y=550-22²=66.
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine((i - (Microsoft.SmallBasic.Library.Primitive)1) * (Microsoft.SmallBasic.Library.Primitive)10, (Microsoft.SmallBasic.Library.Primitive)550, (i - (Microsoft.SmallBasic.Library.Primitive)1) * (Microsoft.SmallBasic.Library.Primitive)10, (Microsoft.SmallBasic.Library.Primitive)550 - Microsoft.SmallBasic.Library.Math.Power(i / (Microsoft.SmallBasic.Library.Primitive)2.5, (Microsoft.SmallBasic.Library.Primitive)2));
      // The width and colour set here apply to the next bar; the first bar uses the current pen.
      // The width repeats every 5 steps. For i=1 it is 10·sin(π/5)≈5.88, and for i=5 it is 0.
      Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = (Microsoft.SmallBasic.Library.Primitive)10 * Microsoft.SmallBasic.Library.Math.Abs(Microsoft.SmallBasic.Library.Math.Sin(Microsoft.SmallBasic.Library.Math.Pi * (i / (Microsoft.SmallBasic.Library.Primitive)5)));
      // Remainder 0 gives red, 1 gives green, and 2 gives blue.
      if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Math.Remainder(i, (Microsoft.SmallBasic.Library.Primitive)3) == (Microsoft.SmallBasic.Library.Primitive)0))
      {
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"Red";
      }
      else
      {
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Math.Remainder(i, (Microsoft.SmallBasic.Library.Primitive)3) == (Microsoft.SmallBasic.Library.Primitive)1))
        {
          Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"Green";
        }
        else
        {
          Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"Blue";
        }
      }
      Microsoft.SmallBasic.Library.Program.Delay((Microsoft.SmallBasic.Library.Primitive)50);
      // x runs from 51 to 105, and y swings between 40 and 60 with a period of 28 steps. For i=14,
      // y=50+10·cos(π)=40.
      Microsoft.SmallBasic.Library.GraphicsWindow.SetPixel((Microsoft.SmallBasic.Library.Primitive)50 + i, (Microsoft.SmallBasic.Library.Primitive)50 + (Microsoft.SmallBasic.Library.Primitive)10 * Microsoft.SmallBasic.Library.Math.Cos(Microsoft.SmallBasic.Library.Math.Pi * i / (Microsoft.SmallBasic.Library.Primitive)14), (Microsoft.SmallBasic.Library.Primitive)"Red");
      i += (Microsoft.SmallBasic.Library.Primitive)1;
    }
    Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Microsoft.SmallBasic.Library.Primitive)"Times New Roman";
    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)20;
    // Text wraps within the given width, here 500 px starting at x=50.
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)75, (Microsoft.SmallBasic.Library.Primitive)500, (Microsoft.SmallBasic.Library.Primitive)"Look at that wave!");
    Microsoft.SmallBasic.Library.GraphicsWindow.FontName = (Microsoft.SmallBasic.Library.Primitive)"Courier New";
    Microsoft.SmallBasic.Library.GraphicsWindow.FontItalic = (Microsoft.SmallBasic.Library.Primitive)"True";
    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = (Microsoft.SmallBasic.Library.Primitive)12;
    // A width of 200 wraps this longer caption over several lines.
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((Microsoft.SmallBasic.Library.Primitive)50, (Microsoft.SmallBasic.Library.Primitive)400, (Microsoft.SmallBasic.Library.Primitive)200, (Microsoft.SmallBasic.Library.Primitive)"I may have spent too much time making this...");
    // Waits for a key only when the text window is visible.
    Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }
  public _SmallBasicProgram()
  {
  }
}
