// Stand-in for the Small Basic library: only the members that the program calls, drawing with
// Windows Forms and System.Drawing on the program's own thread.
namespace Microsoft.SmallBasic.Library
{
  public struct Primitive
  {
    private readonly string text;
    private Primitive(string text)
    {
      this.text = text;
    }
    public static implicit operator Primitive(string value)
    {
      return new Primitive(value);
    }
    public static implicit operator Primitive(double value)
    {
      return new Primitive(value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
    }
    public static implicit operator Primitive(bool value)
    {
      return new Primitive(value ? "True" : "False");
    }
    public static implicit operator double(Primitive value)
    {
      double number;
      double.TryParse(value.text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number);
      return number;
    }
    public static bool ConvertToBoolean(Primitive value)
    {
      return string.Equals(value.text, "True", System.StringComparison.OrdinalIgnoreCase);
    }
    public override string ToString()
    {
      return text ?? "";
    }
  }
  public static class Math
  {
    public static Primitive Pi
    {
      get { return System.Math.PI; }
    }
    public static Primitive Abs(Primitive number)
    {
      return System.Math.Abs(number);
    }
    public static Primitive Sin(Primitive angle)
    {
      return System.Math.Sin(angle);
    }
    public static Primitive Cos(Primitive angle)
    {
      return System.Math.Cos(angle);
    }
    public static Primitive Power(Primitive baseNumber, Primitive exponent)
    {
      return System.Math.Pow(baseNumber, exponent);
    }
    public static Primitive Remainder(Primitive dividend, Primitive divisor)
    {
      return dividend % divisor;
    }
  }
  public static class GraphicsWindow
  {
    internal static readonly System.Windows.Forms.Form Window = new System.Windows.Forms.Form { StartPosition = System.Windows.Forms.FormStartPosition.Manual };
    private static readonly System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 2);
    private static System.Drawing.Bitmap bitmap;
    private static string fontName = "Arial";
    private static float fontSize = 12;
    private static bool fontItalic;
    public static Primitive Title
    {
      set { Window.Text = value.ToString(); }
    }
    public static Primitive Top
    {
      set { Window.Top = (int)value; }
    }
    public static Primitive Left
    {
      set { Window.Left = (int)value; }
    }
    public static Primitive Width
    {
      set { Window.ClientSize = new System.Drawing.Size((int)value, Window.ClientSize.Height); }
    }
    public static Primitive Height
    {
      set { Window.ClientSize = new System.Drawing.Size(Window.ClientSize.Width, (int)value); }
    }
    public static Primitive PenWidth
    {
      set { pen.Width = (float)value; }
    }
    public static Primitive PenColor
    {
      // Only known color names work here, and any other string gives an empty color; Small Basic
      // also accepts hex color strings.
      set { pen.Color = System.Drawing.Color.FromName(value.ToString()); }
    }
    public static Primitive FontName
    {
      set { fontName = value.ToString(); }
    }
    public static Primitive FontSize
    {
      set { fontSize = (float)value; }
    }
    public static Primitive FontItalic
    {
      set { fontItalic = Primitive.ConvertToBoolean(value); }
    }
    /// <summary>
    /// Unlike Small Basic, which shows the graphics window on its first drawing call, this stub
    /// creates the bitmap only here, so any drawing call made before Show fails.
    /// </summary>
    public static void Show()
    {
      bitmap = new System.Drawing.Bitmap(Window.ClientSize.Width, Window.ClientSize.Height);
      using (System.Drawing.Graphics graphics = Canvas())
      {
        graphics.Clear(System.Drawing.Color.White);
      }
      Window.BackgroundImage = bitmap;
      Window.Show();
    }
    public static void DrawLine(Primitive x1, Primitive y1, Primitive x2, Primitive y2)
    {
      using (System.Drawing.Graphics graphics = Canvas())
      {
        graphics.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2);
      }
    }
    public static void SetPixel(Primitive x, Primitive y, Primitive color)
    {
      bitmap.SetPixel((int)x, (int)y, System.Drawing.Color.FromName(color.ToString()));
      Window.Invalidate();
    }
    public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text)
    {
      using (System.Drawing.Graphics graphics = Canvas())
      using (System.Drawing.Font font = new System.Drawing.Font(fontName, fontSize, fontItalic ? System.Drawing.FontStyle.Italic : System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel))
      {
        graphics.DrawString(text.ToString(), font, System.Drawing.Brushes.Black, new System.Drawing.RectangleF((float)x, (float)y, (float)width, bitmap.Height));
      }
    }
    private static System.Drawing.Graphics Canvas()
    {
      Window.Invalidate();
      return System.Drawing.Graphics.FromImage(bitmap);
    }
  }
  public static class Program
  {
    public static void Delay(Primitive milliseconds)
    {
      // Handles pending window messages before sleeping, because this window runs on the program's
      // own thread and would otherwise not repaint during the delay.
      System.Windows.Forms.Application.DoEvents();
      System.Threading.Thread.Sleep((int)milliseconds);
    }
  }
  public static class TextWindow
  {
    // The program never shows a text window, and this stand-in has none to show, so there is
    // nothing to wait for.
    public static void PauseIfVisible()
    {
    }
  }
}
namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    public static void BeginProgram()
    {
    }
    // Keeps the program running until the graphics window is closed.
    public static void EndProgram()
    {
      System.Windows.Forms.Application.Run(GraphicsWindow.Window);
    }
  }
}
