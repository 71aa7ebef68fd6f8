/*
 * Converts one timber lap operation into the parameter set of a lap process. The constructor reads
 * the timber's height, width and length and the operation's side, orientation, angle, bevel,
 * rotation and cross measures, and fills the properties in one pass. The plane ID and Orientation
 * are set first because every later branch reads them. Angles of 90 or 270 degrees take an end-cut
 * branch that spans the whole timber length. Other angles take an open lap placed from LengthX, or
 * a closed lap whose start and depth come from a ClosedLap built from the same inputs.
 */
namespace SELDAREX.NCData.Design2MachineBTL
{
    using global::FendaTix.AutoCAD.Tools;
    using FENDATIX.WOOD.BOMInterfaces.bom.items;
    using System;
    using System.Runtime.CompilerServices;
    using SELDAREX.NCData.Operations;

    public class BTLxLap
    {
        /// <summary>
        /// In degrees; the constructor always passes it through CorrectAngle with the range 0 to
        /// 180.
        /// </summary>
        public double Angle { get; set; }

        public double Depth { get; set; }

        public double Inclination { get; set; }

        public double Length { get; set; }

        /// <summary>
        /// The constructor writes only "start" or "end" here.
        /// </summary>
        public string Orientation { get; set; }

        /// <summary>
        /// Set from the operation's reference side; stays 0 when that side is outside 1 to 4.
        /// </summary>
        public int ReferencePlaneID { get; set; }

        /// <summary>
        /// The constructor always passes it through CorrectAngle with the range -89 to 89.
        /// </summary>
        public double Slope { get; set; }

        public double StartX { get; set; }

        public double StartY { get; set; }

        public double Width { get; set; }

        /// <summary>
        /// All results go into the properties; nothing is returned or kept from the arguments.
        /// </summary>
        public BTLxLap(Timber tim, TimberNCOperation nco)
        {
            // Grows only when the reversed bevel is negative; otherwise the added length stays 0.
            double extraLength = 0.0;
            // Sides map in reverse, so plane = 5 - side, e.g. side 2 gives plane 3; any other side
            // leaves the ID at 0, which later falls into the width-B branch.
            switch (nco.ReferenceSide)
            {
                case 1:
                    this.ReferencePlaneID = 4;
                    break;

                case 2:
                    this.ReferencePlaneID = 3;
                    break;

                case 3:
                    this.ReferencePlaneID = 2;
                    break;

                case 4:
                    this.ReferencePlaneID = 1;
                    break;
            }
            // Only -1 gives "start"; 1, 0 or any other value gives "end". This must come before
            // the slope signs, which test for "end".
            if (nco.Orientation == -1)
            {
                this.Orientation = "start";
            }
            else
            {
                this.Orientation = "end";
            }
            // Cross cuts at 90 or 270 degrees (tolerant compare) take the end-cut branch; every
            // other angle takes the lap branch below.
            if (CompareTools.IsSameAngle(nco.Angle, 90.0) || CompareTools.IsSameAngle(nco.Angle, 270.0))
            {
                // Orientation 1 starts at the far end of the timber, any other value at 0.
                if (nco.Orientation == 1)
                {
                    this.StartX = tim.Length;
                }
                else
                {
                    this.StartX = 0.0;
                }
                // 270 is turned back by 180 before correction, so 270 and 90 both yield an Angle
                // of 90.
                if (CompareTools.IsSameAngle(nco.Angle, 270.0))
                {
                    this.Angle = AngleTools.CorrectAngle(nco.Angle - 180.0, 0.0, 180.0);
                }
                else
                {
                    this.Angle = nco.Angle;
                }
                // At 270 the cross measure counts from the opposite edge, e.g. H 200 and
                // CrossMeasY 60 give StartY 140.
                if (CompareTools.IsSameAngle(nco.Angle, 90.0))
                {
                    this.StartY = 0.0;
                }
                else
                {
                    this.StartY = tim.H - nco.CrossMeasY;
                }
                // Provisional; it is replaced below when the slope is positive on plane 1 or 3.
                this.Width = nco.Length;
                // Bevel 10 gives 100; bevel 0 gives 90, which skips the StartX shift below.
                this.Inclination = AngleTools.CorrectAngle(90.0 + nco.Bevel, 0.0, 180.0);
                double reversedBevel = AngleTools.CorrectAnglePosNeg(-nco.Bevel);
                // Shifts StartX by the run of the tilted face over the depth CrossMeasZ. Example:
                // Inclination 100 and CrossMeasZ 20 give tan(-10°) ≈ -0.176, a product ≈ -3.53, so
                // orientation 1 moves StartX out by 3.53 and other orientations move it in by
                // 3.53.
                if (!CompareTools.IsSameAngle(this.Inclination, 90.0))
                {
                    if (nco.Orientation == 1)
                    {
                        this.StartX -= nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90.0 - this.Inclination));
                        if (reversedBevel < 0.0)
                        {
                            extraLength = Math.Abs(((nco.CrossMeasZ + (nco.Length * Math.Sin(AngleTools.DegToRad(reversedBevel)))) * Math.Sin(AngleTools.DegToRad(reversedBevel))));
                        }
                    }
                    else
                    {
                        this.StartX += nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90.0 - this.Inclination));
                        if (reversedBevel < 0.0)
                        {
                            extraLength = Math.Abs(((nco.CrossMeasZ + (nco.Length * Math.Sin(AngleTools.DegToRad(reversedBevel)))) * Math.Sin(AngleTools.DegToRad(reversedBevel))));
                        }
                    }
                }
                // +1 only for planes 1 or 3 with Orientation "end", otherwise -1.
                double slopeSign = ((((this.ReferencePlaneID == 3) && (this.Orientation == "end")) || ((this.ReferencePlaneID == 1) && (this.Orientation == "end"))) ? 1 : -1);
                // Example: sign +1 and rotation 10 give Slope 10; sign -1 gives -10.
                this.Slope = AngleTools.CorrectAngle(slopeSign * nco.Rotation, -89.0, 89.0);
                // Example: H 200, rotation 10°, sign +1, CrossMeasZ 40 give 40 - 0.5·200·0.176 ≈
                // 22.37.
                this.Depth = nco.CrossMeasZ + ((-1.0 * slopeSign) * ((0.5 * tim.H) * Math.Tan(AngleTools.DegToRad(nco.Rotation))));
                // Only a positive slope on plane 1 or 3 widens the lap; other planes keep the
                // width set above.
                if (((this.Slope > 0.0) && (this.ReferencePlaneID == 1)) || ((this.Slope > 0.0) && (this.ReferencePlaneID == 3)))
                {
                    // Example: H 200, Slope 10 (tan ≈ 0.176) and Depth 22.37 give 200 + (22.37 +
                    // 35.27)·0.176 ≈ 210.16.
                    this.Width = tim.H + ((this.Depth + (tim.H * Math.Tan(AngleTools.DegToRad(this.Slope)))) * Math.Tan(AngleTools.DegToRad(this.Slope)));
                }
                this.Length = tim.Length;
            }
            else
            {
                // Stays null for open laps; it is read below only when OpenLap is false, which is
                // exactly when it is built.
                ClosedLap lap = null;
                if (nco.OpenLap)
                {
                    // Places the start back from LengthX by half the height's run at the cut
                    // angle, e.g. LengthX 500, H 200 and angle 45 give 400.
                    this.StartX = nco.LengthX - ((0.5 * tim.H) * Math.Tan((Math.PI * nco.Angle) / 180.0));
                }
                else
                {
                    // A closed lap takes StartX from MURPoint and forces "end", overriding the
                    // operation's orientation before the slope sign is computed.
                    lap = new ClosedLap(tim, nco);
                    this.StartX = lap.MURPoint.X;
                    this.Orientation = "end";
                }
                // Planes 1 and 3 use the height H; planes 2, 4 and an unmapped 0 use the width B.
                if ((this.ReferencePlaneID == 1) || (this.ReferencePlaneID == 3))
                {
                    // Measured from the centre line, e.g. H 200 and CrossMeasY 30 give 70.
                    this.StartY = (tim.H / 2.0) - nco.CrossMeasY;
                    // Example with angle 60 before correction: orientation 1 gives 210, an open
                    // lap 150, a closed lap -30.
                    if (nco.Orientation == 1)
                    {
                        this.Angle = AngleTools.CorrectAngle(270.0 - nco.Angle, 0.0, 180.0);
                        this.Inclination = AngleTools.CorrectAngle(90.0 + nco.Bevel, 0.0, 180.0);
                    }
                    else if (nco.OpenLap)
                    {
                        this.Angle = AngleTools.CorrectAngle(90.0 + nco.Angle, 0.0, 180.0);
                        this.Inclination = AngleTools.CorrectAngle(90.0 + nco.Bevel, 0.0, 180.0);
                    }
                    else
                    {
                        this.Angle = AngleTools.CorrectAngle(nco.Angle - 90.0, 0.0, 180.0);
                        // Only this closed-lap case inclines at 90 - bevel, the mirror of the
                        // other cases.
                        this.Inclination = AngleTools.CorrectAngle(90.0 - nco.Bevel, 0.0, 180.0);
                    }
                    // Its sign decides below whether extra length is added.
                    double reversedBevel = AngleTools.CorrectAnglePosNeg(-nco.Bevel);
                    if (!CompareTools.IsSameAngle(this.Inclination, 90.0))
                    {
                        if (nco.Orientation == 1)
                        {
                            this.StartX -= nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90.0 - this.Inclination));
                            if (reversedBevel < 0.0)
                            {
                                // Example: CrossMeasZ 20, Length 100 and reversed bevel -10 (sin ≈
                                // -0.174) give |(20 - 17.4)·(-0.174)| ≈ 0.46.
                                extraLength = Math.Abs(((nco.CrossMeasZ + (nco.Length * Math.Sin(AngleTools.DegToRad(reversedBevel)))) * Math.Sin(AngleTools.DegToRad(reversedBevel))));
                            }
                        }
                        else
                        {
                            // A closed lap keeps the MURPoint X unshifted here; only an open lap
                            // moves StartX.
                            if (nco.OpenLap)
                            {
                                this.StartX += nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90.0 - this.Inclination));
                            }
                            if (reversedBevel < 0.0)
                            {
                                extraLength = Math.Abs(((nco.CrossMeasZ + (nco.Length * Math.Sin(AngleTools.DegToRad(reversedBevel)))) * Math.Sin(AngleTools.DegToRad(reversedBevel))));
                            }
                        }
                    }
                    this.Width = tim.H;
                    // Closed laps always reach this with "end", so on planes 1 and 3 their sign is
                    // always +1.
                    double slopeSign = ((((this.ReferencePlaneID == 3) && (this.Orientation == "end")) || ((this.ReferencePlaneID == 1) && (this.Orientation == "end"))) ? 1 : -1);
                    this.Slope = AngleTools.CorrectAngle(slopeSign * nco.Rotation, -89.0, 89.0);
                    if (nco.OpenLap)
                    {
                        this.Depth = nco.CrossMeasZ + ((-1.0 * slopeSign) * ((0.5 * tim.H) * Math.Tan(AngleTools.DegToRad(nco.Rotation))));
                    }
                    else
                    {
                        // For a closed lap, depth is the straight distance between the two
                        // ClosedLap points instead of the rotation formula.
                        this.Depth = lap.MURPoint.Distance(lap.MBRPoint);
                    }
                    if (((this.Slope > 0.0) && (this.ReferencePlaneID == 1)) || ((this.Slope > 0.0) && (this.ReferencePlaneID == 3)))
                    {
                        this.Width = tim.H + ((this.Depth + (tim.H * Math.Tan(AngleTools.DegToRad(this.Slope)))) * Math.Tan(AngleTools.DegToRad(this.Slope)));
                    }
                    // Example: lap length 100 plus the extra 0.46 gives 100.46.
                    this.Length = nco.Length + extraLength;
                }
                else
                {
                    // Same centre-line measure as above, but across the width B.
                    this.StartY = (tim.B / 2.0) - nco.CrossMeasY;
                    if (nco.Orientation == 1)
                    {
                        this.Angle = AngleTools.CorrectAngle(270.0 - nco.Angle, 0.0, 180.0);
                    }
                    else if (nco.OpenLap)
                    {
                        this.Angle = AngleTools.CorrectAngle(90.0 + nco.Angle, 0.0, 180.0);
                    }
                    else
                    {
                        this.Angle = AngleTools.CorrectAngle(nco.Angle - 90.0, 0.0, 180.0);
                    }
                    // Unlike planes 1 and 3, every case here inclines at 90 + bevel.
                    this.Inclination = AngleTools.CorrectAngle(90.0 + nco.Bevel, 0.0, 180.0);
                    double reversedBevel = AngleTools.CorrectAnglePosNeg(-nco.Bevel);
                    if (!CompareTools.IsSameAngle(this.Inclination, 90.0))
                    {
                        if (nco.Orientation == 1)
                        {
                            this.StartX -= nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90.0 - this.Inclination));
                            if (reversedBevel < 0.0)
                            {
                                extraLength = Math.Abs(((nco.CrossMeasZ + (nco.Length * Math.Sin(AngleTools.DegToRad(reversedBevel)))) * Math.Sin(AngleTools.DegToRad(reversedBevel))));
                            }
                        }
                        else
                        {
                            if (nco.OpenLap)
                            {
                                this.StartX += nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90.0 - this.Inclination));
                            }
                            if (reversedBevel < 0.0)
                            {
                                extraLength = Math.Abs(((nco.CrossMeasZ + (nco.Length * Math.Sin(AngleTools.DegToRad(reversedBevel)))) * Math.Sin(AngleTools.DegToRad(reversedBevel))));
                            }
                        }
                    }
                    this.Width = tim.B;
                    // +1 only for planes 2 or 4 with Orientation "end", otherwise -1.
                    double slopeSign = ((((this.ReferencePlaneID == 4) && (this.Orientation == "end")) || ((this.ReferencePlaneID == 2) && (this.Orientation == "end"))) ? 1 : -1);
                    this.Slope = AngleTools.CorrectAngle(slopeSign * nco.Rotation, -89.0, 89.0);
                    if (nco.OpenLap)
                    {
                        this.Depth = nco.CrossMeasZ + ((-1.0 * slopeSign) * ((0.5 * tim.B) * Math.Tan(AngleTools.DegToRad(nco.Rotation))));
                    }
                    else
                    {
                        this.Depth = lap.MURPoint.Distance(lap.MBRPoint);
                    }
                    // Same widening rule as planes 1 and 3, using B, e.g. B 120, Slope 10 and
                    // Depth 30 give 120 + (30 + 21.16)·0.176 ≈ 129.
                    if (((this.Slope > 0.0) && (this.ReferencePlaneID == 2)) || ((this.Slope > 0.0) && (this.ReferencePlaneID == 4)))
                    {
                        this.Width = tim.B + ((this.Depth + (tim.B * Math.Tan(AngleTools.DegToRad(this.Slope)))) * Math.Tan(AngleTools.DegToRad(this.Slope)));
                    }
                    // The lap branches add the bevel extra to the operation's length, unlike the
                    // end cut, which spans the whole timber.
                    this.Length = nco.Length + extraLength;
                }
            }
        }
    }
}
