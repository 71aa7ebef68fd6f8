using FendaTix.AutoCAD.Tools;
using System;

namespace SELDAREX.NCData
{
    /// <summary>
    /// Angle normalisation in degrees. RadToDeg and DegToRad convert between units.
    /// </summary>
    public static class AngleTools
    {
        public static double RadToDeg(double angle)
        {
            return (angle * (180 / Math.PI));
        }

        public static double DegToRad(double angle)
        {
            return (Math.PI * angle) / 180;
        }

        /// <summary>
        /// Maps the angle into [−180, 180). For example, 190 gives −170, and 180 gives −180.
        /// </summary>
        public static double CorrectAnglePosNeg(double angle)
        {
            double ang = CorrectAngle(angle);
            if (ang >= 0 && ang < 180) return ang;
            else return ang - 360;
        }

        /// <summary>
        /// Applies one shift of 360 at most. Exactly 360 is kept as is, and −90 becomes 270.
        /// </summary>
        public static double CorrectAngle(double angle)
        {
            if (angle < 0) angle = 360 + angle;
            else if (angle > 360) angle -= 360;
            return angle;
        }

        /// <summary>
        /// If no shifted value lands in [min, max], returns the midpoint. For example, 400 in [0,
        /// 90] gives 40, while 200 gives 45. A value still below min after one turn back is moved
        /// up by max: in the [0, 180] of the lap writers a half turn, so 240 gives 60.
        /// </summary>
        public static double CorrectAngle(double angle,double min,double max)
        {
            if (angle >= min && angle <= max) return angle;
            
            if(angle<0)
            { 
              angle = 360 + angle;
              if (angle >= min && angle <= max) return angle;
              return (max + min) / 2;
            }

            angle = angle - 360;
            if (angle >= min && angle <= max) return angle;

            if (angle < min && angle < max)
            { 
              angle = angle + max;
              if (angle >= min && angle <= max) return angle;
            }
            return (max+min)/2;
        }
    }
}
