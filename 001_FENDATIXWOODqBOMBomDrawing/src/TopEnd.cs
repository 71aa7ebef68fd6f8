/*
 * Holds the dimension labels for one end of a timber piece and writes them as black text in the
 * shared small font onto a GDI+ Graphics surface at fixed pixel positions. One constructor takes
 * ready-made strings, including E. The other takes angles in radians and lengths as numbers and
 * formats them with the format strings on BomTimberDrawing. A caller builds an instance and then
 * calls InsertTextLeft or InsertTextRight. Each of these switches on Type, and also on SideType
 * for "2" and "-2", to a private method that places that shape's labels. Left-side positions use x
 * from 1 to 80 and right-side positions use x from 280 to 375, so both ends can share one canvas.
 */
namespace FENDATIX.WOOD.qBOM.BomDrawing
{
  using System.Drawing;

  public class TopEnd
  {
    /// <summary>
    /// Stores the values as given, with no unit conversion or formatting. SideType is left null, so
    /// for Type "2" or "-2" the dispatchers fall through to the plain
    /// InsertTextLeft2/InsertTextLeft_2 layout (or the Right equivalents).
    /// </summary>
    public TopEnd(string type, string alpha, string beta, string a, string b, string c, string d, string e)
    {
      Type = type;
      Alpha = alpha;
      Beta = beta;
      // Calling ToString on a string returns the same text, but a null a (or b to e on the lines
      // below) throws NullReferenceException here, whereas a null alpha or beta is simply stored.
      A = a.ToString();
      B = b.ToString();
      C = c.ToString();
      D = d.ToString();
      E = e.ToString();
    }

    /// <summary>
    /// Numeric constructor: converts both angles from radians to degrees and turns the four lengths
    /// into text. E is never set here and stays null, so only layouts that do not draw E show
    /// complete text for instances built this way.
    /// </summary>
    public TopEnd(string type, double alpha, double beta, double a, double b, double c, double d, string sideType)
    {
      Type = type;
      // 57.29577951308232 is 180/π. For example, alpha = 0.5235987755982988 (π/6) becomes 30.0
      // before ANGLEFORMAT decides how many digits appear.
      Alpha = string.Format(BomTimberDrawing.ANGLEFORMAT, alpha * 57.29577951308232);
      Beta = string.Format(BomTimberDrawing.ANGLEFORMAT, beta * 57.29577951308232);
      // Lengths are formatted as given, with no unit conversion; only the format string on
      // BomTimberDrawing controls their appearance.
      A = string.Format(BomTimberDrawing.LENGHTFORMAT, a);
      B = string.Format(BomTimberDrawing.LENGHTFORMAT, b);
      C = string.Format(BomTimberDrawing.LENGHTFORMAT, c);
      D = string.Format(BomTimberDrawing.LENGHTFORMAT, d);
      // SideType only has an effect when Type is "2" or "-2", where it picks one of three label
      // placements.
      SideType = sideType;
    }

    /// <summary>
    /// Shape code compared as text by both dispatchers. The recognised values are "2", "-2", "3",
    /// "4", "-4", "5", "-5", "6", "-6", "7", "8", "-8", "9" and "-9". Any other value, including
    /// null, makes both Insert methods draw nothing.
    /// </summary>
    public string Type { get; set; }

    /// <summary>
    /// Angle label text; after the numeric constructor this holds degrees.
    /// </summary>
    public string Alpha { get; set; }

    /// <summary>
    /// Second angle label; only the type 3 and type 7 layouts draw it.
    /// </summary>
    public string Beta { get; set; }

    /// <summary>
    /// Length labels A to D are plain text. Which position each occupies depends on the layout; for
    /// example, D is drawn top-most in type 3 but bottom-most in type -6.
    /// </summary>
    public string A { get; set; }

    public string B { get; set; }

    public string C { get; set; }

    public string D { get; set; }

    /// <summary>
    /// Only the type 8 and -8 layouts draw E, which only the string constructor sets.
    /// </summary>
    public string E { get; set; }

    /// <summary>
    /// Compared against "2" and "-2"; any other value, including null, selects the default variant.
    /// </summary>
    public string SideType { get; set; }

    /// <summary>
    /// Draws the labels for the left-hand end of the drawing. The Graphics object is only drawn on
    /// and is neither disposed nor transformed here.
    /// </summary>
    public void InsertTextLeft(Graphics img)
    {
      // A switch on a string uses ordinal equality, so " 2" or "+2" match no case and nothing is
      // drawn.
      switch (Type)
      {
        case "2":
          // Both SideType "2" and "-2" move Alpha from x=55 to x=75 while A stays in place;
          // InsertTextLeft22 and InsertTextLeft2_2 draw at identical positions.
          if (SideType == "2")
          {
            this.InsertTextLeft22(img);
          }
          else if (SideType == "-2")
          {
            this.InsertTextLeft2_2(img);
          }
          else
          {
            this.InsertTextLeft2(img);
          }

          break;
        // Negative type codes use vertically flipped layouts. Compared with type "2", A moves from
        // y=25 to y=75 and Alpha from y=55 to y=45.
        case "-2":
          if (SideType == "2")
          {
            this.InsertTextLeft_22(img);
          }
          else if (SideType == "-2")
          {
            this.InsertTextLeft_2_2(img);
          }
          else
          {
            this.InsertTextLeft_2(img);
          }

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
    /// Mirror of InsertTextLeft for the right-hand end. It uses the same Type and SideType cases,
    /// but positions are offset to x 280 to 375.
    /// </summary>
    public void InsertTextRight(Graphics img)
    {
      // The cases match InsertTextLeft one for one, so a Type added to one switch needs the same
      // case in the other, or that end will draw without labels.
      switch (Type)
      {
        case "2":
          if (SideType == "2")
          {
            this.InsertTextRight22(img);
          }
          else if (SideType == "-2")
          {
            this.InsertTextRight2_2(img);
          }
          else
          {
            this.InsertTextRight2(img);
          }

          break;
        case "-2":
          if (SideType == "2")
          {
            this.InsertTextRight_22(img);
          }
          else if (SideType == "-2")
          {
            this.InsertTextRight_2_2(img);
          }
          else
          {
            this.InsertTextRight_2(img);
          }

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
    /// In each DrawString call the coordinates give the upper-left corner of the text in the
    /// Graphics' current units, and a new black SolidBrush is created for every label.
    /// </summary>
    private void InsertTextLeft2(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 55.0f, 55.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 25.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Same positions as InsertTextLeft2_2. Only Alpha differs from InsertTextLeft2, shifted 20 to
    /// the right.
    /// </summary>
    private void InsertTextLeft22(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 75.0f, 55.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 25.0f, StringFormat.GenericDefault);
    }

    private void InsertTextLeft2_2(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 75.0f, 55.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 25.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Flipped version of InsertTextLeft2: A moves to the bottom (y=75) and Alpha moves up 10 to
    /// y=45.
    /// </summary>
    private void InsertTextLeft_2(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 55.0f, 45.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Identical positions to InsertTextLeft_2_2; Alpha is shifted to x=75 compared with
    /// InsertTextLeft_2.
    /// </summary>
    private void InsertTextLeft_22(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 75.0f, 45.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 75.0f, StringFormat.GenericDefault);
    }

    private void InsertTextLeft_2_2(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 75.0f, 45.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Draws three lengths and one angle. A is at the top (y=25), B on the far left at y=60, and C
    /// at the bottom (y=70).
    /// </summary>
    private void InsertTextLeft_9(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 70.0f, 43.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 32.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 5.0f, 60.0f, StringFormat.GenericDefault);

      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 32.0f, 70.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Compared with type -9, the top and bottom labels swap: C goes on top (y=20) and A at the
    /// bottom. B rises to y=38 and sits at x=1.
    /// </summary>
    private void InsertTextLeft9(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 70.0f, 55.0f, StringFormat.GenericDefault);

      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 30.0f, 20.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 1.0f, 38.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 32.0f, 70.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Five lengths are stacked from top to bottom as E, D, C, B, A; D, C and B share the left
    /// column at x=1. This is the reverse of the type 8 order.
    /// </summary>
    private void InsertTextLeft_8(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 70.0f, 55.0f, StringFormat.GenericDefault);

      img.DrawString(this.E, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 20.0f, StringFormat.GenericDefault);
      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 1.0f, 33.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 1.0f, 46.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 1.0f, 65.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 25.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Five lengths from top to bottom as A, B, C, D, E, with the angle at y=45. This uses the E
    /// label, which only the string constructor fills.
    /// </summary>
    private void InsertTextLeft8(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 70.0f, 45.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 20.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 1.0f, 33.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 1.0f, 48.0f, StringFormat.GenericDefault);
      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 1.0f, 65.0f, StringFormat.GenericDefault);
      img.DrawString(this.E, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Draws no angle, only two lengths: C at the bottom (y=75) and A on the left at y=60.
    /// </summary>
    private void InsertTextLeft_5(Graphics img)
    {
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 75.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 5.0f, 60.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Upright form of type -5: C moves to the top (y=25) and A moves up to y=40.
    /// </summary>
    private void InsertTextLeft5(Graphics img)
    {
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 35.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 5.0f, 40.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// One of two layouts that draw Beta. The two angles stack at x=70 with Alpha at y=42 and Beta
    /// at y=55, and A, B and C run from top to bottom.
    /// </summary>
    private void InsertTextLeft7(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 70.0f, 42.0f, StringFormat.GenericDefault);

      img.DrawString(this.Beta, BomFonts.Instance.Small, new SolidBrush(Color.Black), 70.0f, 55.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 20.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 1.0f, 48.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 20.0f, 70.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// C is at the top (y=15), B on the left at y=58, and D at the bottom (y=75). Alpha is at y=44,
    /// far right of the left-side labels at x=80.
    /// </summary>
    private void InsertTextLeft_6(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 80.0f, 44.0f, StringFormat.GenericDefault);

      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 45.0f, 15.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 15.0f, 58.0f, StringFormat.GenericDefault);
      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 31.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Vertical mirror of type -6: D moves to the top and C to the bottom (y=80), B moves up to
    /// y=42, and Alpha moves down to y=55.
    /// </summary>
    private void InsertTextLeft6(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 80.0f, 55.0f, StringFormat.GenericDefault);

      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 31.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 15.0f, 42.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 40.0f, 80.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// B is at the bottom (y=75), A on the left at y=60, and Alpha at y=55.
    /// </summary>
    private void InsertTextLeft_4(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 75.0f, 55.0f, StringFormat.GenericDefault);

      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 30.0f, 75.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 10.0f, 60.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Upright form of type -4: B goes to the top (y=25), A to y=35, and Alpha rises to y=42.
    /// </summary>
    private void InsertTextLeft4(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 80.0f, 42.0f, StringFormat.GenericDefault);

      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 30.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 10.0f, 35.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// The densest left layout, with both angles and four lengths. Beta is above Alpha at x=70, and
    /// D, B, A and C run from top to bottom.
    /// </summary>
    private void InsertTextLeft3(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 70.0f, 56.0f, StringFormat.GenericDefault);

      img.DrawString(this.Beta, BomFonts.Instance.Small, new SolidBrush(Color.Black), 70.0f, 42.0f, StringFormat.GenericDefault);
      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 30.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 10.0f, 35.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 10.0f, 60.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 30.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Right-hand counterpart of InsertTextLeft2: Alpha at x=320 and A at x=350, at the same y
    /// values of 55 and 25.
    /// </summary>
    private void InsertTextRight2(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 320.0f, 55.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 25.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Same positions as InsertTextRight2_2; Alpha moves 10 to the left of the default placement,
    /// while on the left side it moves 20 to the right.
    /// </summary>
    private void InsertTextRight22(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 310.0f, 55.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 25.0f, StringFormat.GenericDefault);
    }

    private void InsertTextRight2_2(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 310.0f, 55.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 25.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Flipped form: A at the bottom (y=75) and Alpha at y=45, the same y values as
    /// InsertTextLeft_2.
    /// </summary>
    private void InsertTextRight_2(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 320.0f, 45.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Same positions as InsertTextRight_2_2, with Alpha at x=310.
    /// </summary>
    private void InsertTextRight_22(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 310.0f, 45.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 75.0f, StringFormat.GenericDefault);
    }

    private void InsertTextRight_2_2(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 310.0f, 45.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Right-hand counterpart of InsertTextLeft_9 with the same y values. B sits in the outer
    /// column at x=372.
    /// </summary>
    private void InsertTextRight_9(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 290.0f, 43.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 340.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 372.0f, 60.0f, StringFormat.GenericDefault);

      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 340.0f, 70.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// The y values match InsertTextLeft9, but A is at x=345 here, not at 340 like C.
    /// </summary>
    private void InsertTextRight9(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 280.0f, 55.0f, StringFormat.GenericDefault);

      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 340.0f, 20.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 372.0f, 38.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 345.0f, 70.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// The order E, D, C, B, A from top to bottom matches InsertTextLeft_8. The outer column is at
    /// x=372, and A and E use inner x values of 340 and 330.
    /// </summary>
    private void InsertTextRight_8(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 290.0f, 55.0f, StringFormat.GenericDefault);

      img.DrawString(this.E, BomFonts.Instance.Small, new SolidBrush(Color.Black), 330.0f, 20.0f, StringFormat.GenericDefault);
      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 372.0f, 33.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 372.0f, 46.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 372.0f, 65.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 340.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// The A-to-E order matches InsertTextLeft8, but the bottom label is at y=75 and Alpha at y=45.
    /// </summary>
    private void InsertTextRight8(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 290.0f, 45.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 345.0f, 20.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 372.0f, 33.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 372.0f, 48.0f, StringFormat.GenericDefault);
      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 372.0f, 65.0f, StringFormat.GenericDefault);

      img.DrawString(this.E, BomFonts.Instance.Small, new SolidBrush(Color.Black), 345.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Alpha and Beta stack at x=280 with the same y values of 42 and 55 as the left-hand type 7
    /// layout. A and C are at x=360 and B at x=370.
    /// </summary>
    private void InsertTextRight7(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 280.0f, 42.0f, StringFormat.GenericDefault);

      img.DrawString(this.Beta, BomFonts.Instance.Small, new SolidBrush(Color.Black), 280.0f, 55.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 360.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 370.0f, 48.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 360.0f, 70.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// The y values differ from the left-hand type -6 layout: C is at y=25 here, not 15, and Alpha
    /// at y=42, not 44.
    /// </summary>
    private void InsertTextRight_6(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 300.0f, 42.0f, StringFormat.GenericDefault);

      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 340.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 370.0f, 58.0f, StringFormat.GenericDefault);
      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 348.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Alpha is at y=57, not 55 as on the left; D, B and C keep the left-hand y values of 25, 42
    /// and 75.
    /// </summary>
    private void InsertTextRight6(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 300.0f, 57.0f, StringFormat.GenericDefault);

      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 348.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 370.0f, 42.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 340.0f, 75.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Like the left-hand type -5, no angle is drawn; C is at the bottom and A in the outer column
    /// at x=370.
    /// </summary>
    private void InsertTextRight_5(Graphics img)
    {
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 75.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 370.0f, 60.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// C is at y=20, not the left-hand y=25, and A is at y=40.
    /// </summary>
    private void InsertTextRight5(Graphics img)
    {
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 20.0f, StringFormat.GenericDefault);

      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 370.0f, 40.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Alpha is at y=56, not the left-hand 55; B and A keep y values of 75 and 60.
    /// </summary>
    private void InsertTextRight_4(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 300.0f, 56.0f, StringFormat.GenericDefault);

      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 75.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 375.0f, 60.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Same y values as InsertTextLeft4: Alpha at 42, B at 25 and A at 35.
    /// </summary>
    private void InsertTextRight4(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 300.0f, 42.0f, StringFormat.GenericDefault);

      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 375.0f, 35.0f, StringFormat.GenericDefault);
    }

    /// <summary>
    /// Right-hand counterpart of InsertTextLeft3 with the same vertical order: Beta above Alpha at
    /// x=300, then D, B, A and C.
    /// </summary>
    private void InsertTextRight3(Graphics img)
    {
      img.DrawString(this.Alpha, BomFonts.Instance.Small, new SolidBrush(Color.Black), 300.0f, 56.0f, StringFormat.GenericDefault);

      img.DrawString(this.Beta, BomFonts.Instance.Small, new SolidBrush(Color.Black), 300.0f, 42.0f, StringFormat.GenericDefault);
      img.DrawString(this.D, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 25.0f, StringFormat.GenericDefault);
      img.DrawString(this.B, BomFonts.Instance.Small, new SolidBrush(Color.Black), 375.0f, 35.0f, StringFormat.GenericDefault);
      img.DrawString(this.A, BomFonts.Instance.Small, new SolidBrush(Color.Black), 375.0f, 60.0f, StringFormat.GenericDefault);
      img.DrawString(this.C, BomFonts.Instance.Small, new SolidBrush(Color.Black), 350.0f, 75.0f, StringFormat.GenericDefault);
    }
  }
}
