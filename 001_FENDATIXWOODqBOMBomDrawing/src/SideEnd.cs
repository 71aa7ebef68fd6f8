/*
 * Holds text labels for one end shape and writes them as black text onto a Graphics at fixed
 * positions: two angles, up to five lengths and an inclination. Each constructor turns its inputs
 * into display strings once. The string constructor keeps them as given and rounds the
 * inclination; the numeric one formats them and converts the two angles from radians to degrees.
 * InsertTextLeft and InsertTextRight switch on Type, and for "2" and "-2" also on TopType, to pick
 * one private layout method that draws some of the labels at hard-coded coordinates. Left layouts
 * use x from 1 to 75 and right layouts x from 260 to 372. A negative Type code mostly mirrors its
 * positive layout top to bottom, codes with no case draw nothing, and the only shared state is the
 * public properties, read at draw time, so the two insert methods can be called alone or in either
 * order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FENDATIX.WOOD.qBOM.BomDrawing
{
  /// <summary>
  /// Only display strings are kept, so all rounding and unit conversion happens in the
  /// constructors, and the draw methods only place text.
  /// </summary>
  public class SideEnd
  {
    /// <summary>
    /// Takes labels the caller has already formatted and stores them unchanged, except N, which is
    /// rebuilt from inclin.
    /// </summary>
    public SideEnd(string type, string alpha, string beta, string a, string b, string c, string d, string e, double inclin,string topType)
    {
      Type = type;
      Alpha = alpha;
      Beta = beta;
      // a is already a string, so ToString returns the same text; a null argument for a to e
      // throws NullReferenceException here rather than when drawing.
      A = a.ToString();
      B = b.ToString();
      C = c.ToString();
      D = d.ToString();
      E = e.ToString();
      // The cast to decimal throws OverflowException for NaN, infinity or values beyond decimal
      // range. Math.Round on decimal with no mode rounds half to even, so 12.5 gives "12°", 13.5
      // gives "14°" and 12.6 gives "13°".
      N = Math.Round((decimal)inclin,0).ToString() + "°";
      TopType=topType;
    }

    /// <summary>
    /// Formats numeric values through the shared BomTimberDrawing format strings. There is no e
    /// parameter, so E is not assigned here and stays null; only the Type "8" and "-8" layouts read
    /// E.
    /// </summary>
    public SideEnd(string type, double alpha, double beta, double a, double b, double c, double d, double inclin, string topType)
    {
      Type = type;
      // 57.29577951308232 is 180/π, turning radians into degrees before formatting: alpha = 0.5
      // becomes about 28.6479, which ANGLEFORMAT then writes out.
      Alpha = string.Format(BomTimberDrawing.ANGLEFORMAT, alpha * 57.29577951308232);
      Beta = string.Format(BomTimberDrawing.ANGLEFORMAT, beta * 57.29577951308232);
      // Lengths are formatted exactly as passed, with no unit conversion.
      A = string.Format(BomTimberDrawing.LENGHTFORMAT, a);
      B = string.Format(BomTimberDrawing.LENGHTFORMAT, b);
      C = string.Format(BomTimberDrawing.LENGHTFORMAT, c);
      D = string.Format(BomTimberDrawing.LENGHTFORMAT, d);
      // Unlike alpha and beta, inclin gets no radian-to-degree conversion and no rounding, so it
      // is shown in whatever unit it arrives in.
      N = string.Format(BomTimberDrawing.ANGLEFORMAT, inclin);
      TopType = topType;
    }

    /// <summary>
    /// Layout code matched as an exact string by both insert methods, so "02" or " 2" match no
    /// case.
    /// </summary>
    public string Type { get; set; }
    public string Alpha { get; set; }
    public string Beta { get; set; }
    /// <summary>
    /// Which of A to E appear depends on the layout; for example, Type "5" draws only A and C.
    /// </summary>
    public string A { get; set; }
    public string B { get; set; }
    public string C { get; set; }
    public string D { get; set; }
    public string E { get; set; }
    /// <summary>
    /// Inclination text, drawn only by the TopType "2" and "-2" variants of Type "2" and "-2",
    /// after the prefix "Inclination=".
    /// </summary>
    public string N { get; set; }
    /// <summary>
    /// Read only when Type is "2" or "-2": "2" and "-2" choose the inclination layouts, and any
    /// other value, null included, chooses the plain one.
    /// </summary>
    public string TopType { get; set; }

    /// <summary>
    /// Draws the labels for the left end; every layout reached from here starts its text at an x
    /// from 1 to 75. Coordinates are in the Graphics' current page units and transform, so the
    /// caller's picture of the end must sit at matching positions. Type values with no case, such
    /// as "1", "-3", "-7" or null, draw nothing and raise no error.
    /// </summary>
    public void InsertTextLeft(System.Drawing.Graphics img)
    {
      switch (Type)
      {
        // TopType "2" and "-2" reach methods that draw the same three labels at the same spots, so
        // either sign adds the inclination line; every other TopType gives the two-label layout.
        case "2":
          if (TopType == "2"){InsertTextLeft22(img);}
          else if (TopType == "-2") {InsertTextLeft2_2(img);}
          else {InsertTextLeft2(img);}
          break;
        case "-2":
          if (TopType == "2") { InsertTextLeft_22(img); }
          else if (TopType == "-2") { InsertTextLeft_2_2(img); }
          else { InsertTextLeft_2(img); }
          break;
        case "3":
          InsertTextLeft3(img);
          break;
        case "4":
          InsertTextLeft4(img);
          break;
        case "-4":
          InsertTextLeft_4(img);
          break;
        case "5":
          InsertTextLeft5(img);
          break;
        case "-5":
          InsertTextLeft_5(img);
          break;
        case "6":
          InsertTextLeft6(img);
          break;
        case "-6":
          InsertTextLeft_6(img);
          break;
        case "7":
          InsertTextLeft7(img);
          break;
        case "8":
          InsertTextLeft8(img);
          break;
        case "-8":
          InsertTextLeft_8(img);
          break;
        case "9":
          InsertTextLeft9(img);
          break;
        case "-9":
          InsertTextLeft_9(img);
          break;
      }
    }

    /// <summary>
    /// Top-to-bottom mirror of InsertTextLeft9. C moves from the top (y 15) to the bottom (y 85),
    /// Alpha moves from y 65 to y 35, and A and B swap rows on the left edge.
    /// </summary>
    private void InsertTextLeft_9(System.Drawing.Graphics img)
    {
      // With a point and GenericDefault, the coordinates give the top-left corner of the text, so
      // each label grows right and down from its position.
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        70, 35, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 30, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 60, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        32, 85, StringFormat.GenericDefault);
    }

    /// <summary>
    /// C runs across the top, B and then A stack on the left edge at x 1, and Alpha sits further
    /// right at x 70.
    /// </summary>
    private void InsertTextLeft9(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        70, 65, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        35, 15, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 30, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 65, StringFormat.GenericDefault);
    }
    /// <summary>
    /// Five lengths: E at the top, D, C and B down the left edge at y 26, 46 and 68, and A at the
    /// bottom, the reverse of InsertTextLeft8.
    /// </summary>
    private void InsertTextLeft_8(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        70, 65, StringFormat.GenericDefault);
      img.DrawString(E, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        35, 15, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 26, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 46, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 68, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        25, 80, StringFormat.GenericDefault);

    }

    /// <summary>
    /// Same rows as the negative layout, but ordered A, B, C, D, E from top to bottom, with Alpha
    /// at y 35 instead of 65.
    /// </summary>
    private void InsertTextLeft8(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
    70, 35, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        25, 10, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 28, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 48, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 70, StringFormat.GenericDefault);
      img.DrawString(E, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        35, 80, StringFormat.GenericDefault);

    }

    /// <summary>
    /// No angle label: only C at the bottom and A near the left edge. Alpha, Beta, B and D are
    /// never drawn for Type "5" or "-5".
    /// </summary>
    private void InsertTextLeft_5(System.Drawing.Graphics img)
    {
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
    35, 85, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        5, 65, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Mirror of InsertTextLeft_5: C moves up to y 15 and A to y 37.
    /// </summary>
    private void InsertTextLeft5(System.Drawing.Graphics img)
    {
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
    35, 15, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        5, 37, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Like Type "3", this draws both angles, but here Alpha sits above Beta at x 70, next to A, B
    /// and C on the left edge. There is no "-7" case.
    /// </summary>
    private void InsertTextLeft7(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        70, 35, StringFormat.GenericDefault);
      img.DrawString(Beta, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        70, 65, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 25, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 48, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        1, 70, StringFormat.GenericDefault);
    }

    /// <summary>
    /// C at the top, B in the middle, D at the bottom, and Alpha at y 35.
    /// </summary>
    private void InsertTextLeft_6(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
         57, 35, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        40, 04, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        15, 62, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        30, 88, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Each label keeps its x across the mirror: D stays at x 30 and C at x 40, while their rows
    /// swap relative to InsertTextLeft_6.
    /// </summary>
    private void InsertTextLeft6(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        57, 65, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        30, 5, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
       15, 36, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        40, 90, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Only Alpha, B and A: B on the bottom edge, with A just above it near the left.
    /// </summary>
    private void InsertTextLeft_4(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        75, 60, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        30, 85, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        10, 67, StringFormat.GenericDefault);
    }
    /// <summary>
    /// Top-to-bottom mirror of InsertTextLeft_4: B at y 5, A at y 25, and Alpha at y 35 instead of
    /// 60.
    /// </summary>
    private void InsertTextLeft4(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        75, 35, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        30, 5, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
       10, 25, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Four lengths and both angles: D on top, B and A on the left edge, C on the bottom, and Beta
    /// above Alpha at x 75. There is no "-3" case, so this is drawn for Type "3" only.
    /// </summary>
    private void InsertTextLeft3(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        75, 65, StringFormat.GenericDefault);
      img.DrawString(Beta, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        75,35, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
       30, 5, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        10, 25, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
       10, 67, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
      30, 85, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Plain layout for Type "-2" when TopType is neither "2" nor "-2": Alpha at (60, 35) and A on
    /// the bottom edge.
    /// </summary>
    private void InsertTextLeft_2(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        60, 35, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        30, 85, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Inclination variant for Type "-2". Alpha shifts right from x 60 to 75, and the N line goes
    /// on the top edge, opposite A. With the string constructor it reads, for example,
    /// "Inclination=13°".
    /// </summary>
    private void InsertTextLeft_22(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        75, 35, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        30, 85, StringFormat.GenericDefault);
      img.DrawString("Inclination=" +N, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        50,10, StringFormat.GenericDefault); 
    }
    /// <summary>
    /// Draws exactly what InsertTextLeft_22 draws, so the sign of TopType makes no difference to
    /// the left labels.
    /// </summary>
    private void InsertTextLeft_2_2(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        75, 35, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        30, 85, StringFormat.GenericDefault);
      img.DrawString("Inclination=" + N, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        50,10, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Plain Type "2" layout, the top-to-bottom mirror of InsertTextLeft_2: A at the top and Alpha
    /// at y 65.
    /// </summary>
    private void InsertTextLeft2(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        60, 65, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        25, 15, StringFormat.GenericDefault);
    }

    /// <summary>
    /// A is now at the top, so the inclination line moves to the bottom at y 88 and stays on the
    /// edge opposite A.
    /// </summary>
    private void InsertTextLeft22(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        75, 65, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        25, 15, StringFormat.GenericDefault);
      img.DrawString("Inclination=" + N, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        50,88, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Same output as InsertTextLeft22.
    /// </summary>
    private void InsertTextLeft2_2(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        75, 65, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        25, 15, StringFormat.GenericDefault);
      img.DrawString("Inclination=" + N, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        50,88, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Right-end counterpart of InsertTextLeft, with the same Type and TopType dispatch and the
    /// same silent no-op for unmatched codes; every layout reached from here starts its text at an
    /// x from 260 to 372. Positions roughly mirror the left ones across the width but are not exact
    /// reflections. Neither method clears the Graphics, so calling both draws both ends on the same
    /// surface.
    /// </summary>
    public void InsertTextRight(System.Drawing.Graphics img)
    {
      switch (Type)
      {
        // As on the left, TopType "2" and "-2" reach methods with identical output.
        case "2":
          if (TopType == "2") { InsertTextRight22(img); }
          else if (TopType == "-2") { InsertTextRight2_2(img); }
      else { InsertTextRight2(img); }
          break;
        case "-2":
          if (TopType == "2") { InsertTextRight_22(img); }
          else if (TopType == "-2") { InsertTextRight_2_2(img); }
          else { InsertTextRight_2(img); }
          break;
        case "3":
          InsertTextRight3(img);
          break;
        case "4":
          InsertTextRight4(img);
          break;
        case "-4":
          InsertTextRight_4(img);
          break;
        case "5":
          InsertTextRight5(img);
          break;
        case "-5":
          InsertTextRight_5(img);
          break;
        case "6":
          InsertTextRight6(img);
          break;
        case "-6":
          InsertTextRight_6(img);
          break;
        case "7":
          InsertTextRight7(img);
          break;
        case "8":
          InsertTextRight8(img);
          break;
        case "-8":
          InsertTextRight_8(img);
          break;
        case "9":
          InsertTextRight9(img);
          break;
        case "-9":
          InsertTextRight_9(img);
          break;
      }
    }

    /// <summary>
    /// A and B sit at y 30 and 70 here, against 30 and 60 on the left, so they are spread further
    /// apart on this end.
    /// </summary>
    private void InsertTextRight_9(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        310, 41, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 30, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 70, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        345, 85, StringFormat.GenericDefault);
    }

    /// <summary>
    /// C at the top, B and A stacked at x 372, and Alpha at y 60 rather than the 65 used by
    /// InsertTextLeft9.
    /// </summary>
    private void InsertTextRight9(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        310, 60, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        345, 15, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 30, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 70, StringFormat.GenericDefault);
    }
    /// <summary>
    /// Same row order as InsertTextLeft_8, with E at the top and A at the bottom. Alpha moves to x
    /// 280, on the inner side of the lengths, which stack at x 372.
    /// </summary>
    private void InsertTextRight_8(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        280, 65, StringFormat.GenericDefault);
      img.DrawString(E, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        330, 15, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 26, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 46, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 68, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        340, 80, StringFormat.GenericDefault);

    }

    /// <summary>
    /// A at the top and E at the bottom; the B, C and D rows at y 28, 48 and 70 match
    /// InsertTextLeft8 exactly.
    /// </summary>
    private void InsertTextRight8(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
    280, 35, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        340, 10, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 28, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 48, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        372, 70, StringFormat.GenericDefault);
      img.DrawString(E, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        330, 80, StringFormat.GenericDefault);

    }

    /// <summary>
    /// Alpha above Beta at x 280; the lengths sit at x 370 rather than the 372 used by most right
    /// layouts.
    /// </summary>
    private void InsertTextRight7(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        280, 35, StringFormat.GenericDefault);
      img.DrawString(Beta, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        280, 65, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        370, 25, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        370, 48, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        370, 70, StringFormat.GenericDefault);
    }

    /// <summary>
    /// As on the left, each label keeps its x when the rows mirror: C at 335, D at 345 and B at
    /// 365.
    /// </summary>
    private void InsertTextRight_6(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
    325, 35, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        335, 4, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        365, 62, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        345, 88, StringFormat.GenericDefault);
    }

    /// <summary>
    /// D on top, B in the middle, C at y 90 and Alpha at y 65.
    /// </summary>
    private void InsertTextRight6(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        325, 65, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        345, 5, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
       365,36, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
       335, 90, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Only C and A; A sits at y 60 here, against y 65 on the left.
    /// </summary>
    private void InsertTextRight_5(System.Drawing.Graphics img)
    {
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
    345, 85, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        370, 60, StringFormat.GenericDefault);
    }

    /// <summary>
    /// C at the top (y 15) and A at y 37, the same rows as InsertTextLeft5.
    /// </summary>
    private void InsertTextRight5(System.Drawing.Graphics img)
    {
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
    345, 15, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        370, 37, StringFormat.GenericDefault);
    }
    /// <summary>
    /// B drops to y 90 here, against 85 on the left, with A above it at x 365.
    /// </summary>
    private void InsertTextRight_4(System.Drawing.Graphics img)
    {

      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        280, 60, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        340, 90, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        365, 67, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Mirror of InsertTextRight_4: B at y 5, A at y 25 and Alpha at y 35.
    /// </summary>
    private void InsertTextRight4(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        280, 35, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        340, 5, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
       365, 25, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Beta above Alpha at x 275, D on top, B and A at x 365, and C on the bottom; drawn for Type
    /// "3" only.
    /// </summary>
    private void InsertTextRight3(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        275, 65, StringFormat.GenericDefault);
      img.DrawString(Beta, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        275, 35, StringFormat.GenericDefault);
      img.DrawString(D, BomFonts.Instance.Small, new SolidBrush(Color.Black),
       340, 5, StringFormat.GenericDefault);
      img.DrawString(B, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        365, 25, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
       365, 67, StringFormat.GenericDefault);
      img.DrawString(C, BomFonts.Instance.Small, new SolidBrush(Color.Black),
      340, 85, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Plain Type "-2" layout: Alpha at x 315 and A on the bottom edge.
    /// </summary>
    private void InsertTextRight_2(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        315, 35, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        350, 85, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Alpha moves left to x 305, and the inclination text starts at x 260 on the top edge,
    /// opposite A.
    /// </summary>
    private void InsertTextRight_22(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        305, 35, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        350, 85, StringFormat.GenericDefault);
      img.DrawString("Inclination=" + N, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        260,10, StringFormat.GenericDefault);
    }
    /// <summary>
    /// Identical output to InsertTextRight_22.
    /// </summary>
    private void InsertTextRight_2_2(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        305, 35, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        350, 85, StringFormat.GenericDefault);
      img.DrawString("Inclination=" + N, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        260, 10, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Mirror of InsertTextRight_2: A at the top and Alpha at y 65.
    /// </summary>
    private void InsertTextRight2(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        315, 65, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        350, 15, StringFormat.GenericDefault);
    }

    /// <summary>
    /// A now sits on top, so the inclination line goes to the bottom edge at y 88.
    /// </summary>
    private void InsertTextRight22(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        305, 65, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        350, 15, StringFormat.GenericDefault);
      img.DrawString("Inclination=" +N, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        260,88, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Same output as InsertTextRight22.
    /// </summary>
    private void InsertTextRight2_2(System.Drawing.Graphics img)
    {
      img.DrawString(Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        305, 65, StringFormat.GenericDefault);
      img.DrawString(A, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        350, 15, StringFormat.GenericDefault);
      img.DrawString("Inclination=" + N, BomFonts.Instance.Small, new SolidBrush(Color.Black),
        260,88, StringFormat.GenericDefault);
    }
  }
}
