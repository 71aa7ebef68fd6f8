using System;
using CNC_2019_DB;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.BOMInterfaces.bom;
using FENDATIX.WOOD.CNC.DBEntities;
using NCDataImp;

namespace SELDAREX.NCData.HundeggerBVX
{
    /// <summary>
    /// Converts a stored lap into the machine's angle conventions and lengthens an open lap so its
    /// offcut is fully removed.
    /// </summary>
    public class BVX_Lap
    {
        // This is a new class to hold the data needed for the Lap so that it can be included inside the nc file
        // and referenced as needed.

        public BVX_Lap(DBDataVersion ver, Timber tim, TimberNCOperation nco)
        {
            // This function defines the BVX_Lap
            if (ver == DBDataVersion.dv4_0)
            {
                DefineLap4_0(tim, nco);
            }
        }
        public int ReferenceSide { get; set; }
        public double LengthMeas { get; set; }
        public double CrossMeas1 { get; set; }
        public double CrossMeas2 { get; set; }
        public double Length { get; set; }
        public double Angle { get; set; }
        public double Bevel { get; set; }
        public double Rotation { get; set; }
        public string LengthOrientation { get; set; } = "center";
        public string SplinterFree { get; set; } = "no";   // Optional default is no

        /*************************************************************************************************/
        /*                              Data base 4.0                                                    */
        /*************************************************************************************************/
        private void DefineLap4_0(Timber tim, TimberNCOperation nco)
        {
            // Extra length added only for open laps whose rotation points toward the offcut; stays
            // 0 otherwise.
            double extraLength = 0;
            // This defines a 4.0 BVX Lap
            ReferenceSide = nco.ReferenceSide;
            LengthMeas = nco.LengthX;
            CrossMeas1 = nco.CrossMeasY;
            CrossMeas2 = nco.CrossMeasZ;
            if (nco.Orientation == 1)
            {  // This means the lap is on the left top
                LengthOrientation = "left";
                // Left laps turn the angle by -90 and swap bevel and rotation with their signs
                // flipped.
                Angle = nco.Angle - 90;
                Rotation = -1 * nco.Bevel;
                Bevel = -1 * nco.Rotation;
                double b = AngleTools.CorrectAnglePosNeg(Rotation);
                if ((b < 0) && (nco.OpenLap == true))
                {  // This means it has an offcut and should be adjusted
                    // Extension is |(Z + L·sin b)·sin b|; for example Z 40, L 100, b -30 gives
                    // |(40 - 50)·-0.5| = 5.
                    extraLength = Math.Abs((nco.CrossMeasZ + nco.Length * Math.Sin(AngleTools.DegToRad(b))) * Math.Sin(AngleTools.DegToRad(b)));
                }


            }
            else
            {  // This means the lap is on the right top so we need to change some stuff
                // A closed right lap is centred; only an open one is anchored to the right.
                if (nco.OpenLap == true)
                {
                    LengthOrientation = "right";
                }
                else
                {
                    LengthOrientation = "center";
                }
                double ang_c = AngleTools.CorrectAngle(nco.Angle);
                if ((ang_c >= 0 && ang_c < 90) || (ang_c >= 270 && ang_c < 360))
                {
                    Rotation = nco.Bevel;
                }
                else
                {
                    Rotation = AngleTools.CorrectAngle(-nco.Bevel, 0, 360);
                }
                // Right laps turn the angle by +90 and keep the stored rotation as bevel.
                Angle = 90 + nco.Angle;
                Bevel = nco.Rotation;
                double b = AngleTools.CorrectAnglePosNeg(Rotation);
                // On the right side the offcut lies on the positive rotation, the opposite sign to
                // the left branch.
                if ((b > 0) && (nco.OpenLap == true))
                {  // This means it has an offcut and should be adjusted
                    extraLength = Math.Abs((CrossMeas2 + nco.Length * Math.Sin(AngleTools.DegToRad(b))) * Math.Sin(AngleTools.DegToRad(b)));
                }

            }
            // Length is always the stored length plus the offcut extension, which is 0 for closed
            // laps.
            Length = nco.Length + extraLength;
        }
    }
}
