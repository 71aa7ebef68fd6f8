/*
 * Places the points of a closed lap from one NC operation. The base point comes straight from the
 * operation, and then MBRPoint and MURPoint are offset from it by half the lap length along the
 * bevel. The branch is chosen on the corrected Angle, and MBLPoint and MULPoint stay as Lap
 * created them.
 */
using System;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using SELDAREX.NCData.Tools;
using FendaTix.AutoCAD.Tools;

namespace SELDAREX.NCData.Operations
{
    class ClosedLap: Lap
    {
        public ClosedLap(Timber tim,TimberNCOperation nco ):base(tim,nco)
        {
            // Specific Code for Closed Laps
            // Start with Base Point
            BasePoint.X = nco.LengthX;
            // Y takes CrossMeasZ and Z takes CrossMeasY, so the two cross measures swap axes.
            BasePoint.Y = nco.CrossMeasZ;
            BasePoint.Z = nco.CrossMeasY;

            double bevDeg;
            double angle = AngleTools.CorrectAngle(nco.Angle);
            // TO AVOID MISCALCULATIONS ANGLE WILL BE NORMALIZED
            if ((angle >= 0.0 && angle < 90.0) || (angle >= 270.0 && angle < 360.0))
            {
                bevDeg = nco.Bevel;
                double deltaX;
                double deltaY;
                double deltaXrear;
                // Example: Length 100, Bevel 30, base X 500 and base Y 20 give deltaX 43.30,
                // deltaY 25 and deltaXrear 45 × tan 30 = 25.98, so MBRPoint is (456.70, 45) and
                // MURPoint.X is 430.72.
                deltaX = (nco.Length / 2.0) * Math.Cos(AngleTools.DegToRad(bevDeg));
                deltaY = (nco.Length / 2.0) * Math.Sin(AngleTools.DegToRad(bevDeg));
                deltaXrear = (BasePoint.Y + deltaY) * Math.Tan(AngleTools.DegToRad(bevDeg));
                MBRPoint.X = BasePoint.X - deltaX;
                MBRPoint.Y = BasePoint.Y + deltaY;
                MURPoint.X = MBRPoint.X - deltaXrear;

            }
            else
            {
                // Angles from 90 up to 270 negate Bevel before correcting it, subtract deltaY
                // instead of adding it, and scale deltaX by Orientation.
                bevDeg= AngleTools.CorrectAngle(-nco.Bevel, 0, 360);
                double deltaX;
                double deltaY;
                double deltaXrear;
                deltaX = (nco.Length / 2.0) * Math.Cos(AngleTools.DegToRad(bevDeg)) * nco.Orientation;
                deltaY = (nco.Length / 2.0) * Math.Sin(AngleTools.DegToRad(bevDeg));
                deltaXrear = (BasePoint.Y - deltaY) * Math.Tan(AngleTools.DegToRad(bevDeg));
                MBRPoint.X = BasePoint.X - deltaX;
                MBRPoint.Y = BasePoint.Y - deltaY;
                MURPoint.X = MBRPoint.X + deltaXrear;
            }
           
        }
    }
}
