using System;
using FENDATIX.WOOD.BOMInterfaces;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.cpp.items;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM;
using FENDATIX.WOOD.BOMInterfaces.bom.interfaces;

namespace SELDAREX.NCData.Design2MachineBTL {
    public class BTLxLongitudinalCut {
        // M
        public int ReferencePlaneID { get; set; }
        
        // A
        public double StartX { get; set; }

        // B
        public double StartY { get; set; }

        // I
        public double Inclination { get; set; }

        // J
        public double AngleStart { get; set; } = 90;

        // K
        public double AngleEnd { get; set; } = 90;

        // Length
        public double Length { get; set; }

        // Depth
        public double Depth { get; set; }

        /// <summary>
        /// Only reference sides 2 and 4 are mapped. For any other side the fields keep their
        /// defaults: plane 0, StartY 0, and both angles at 90.
        /// </summary>
        public BTLxLongitudinalCut(Timber tim, TimberNCOperation nco) {

            // Reference surface. t_op_ori: 1 and 3 operations only take place at the top or bottom of a TimberAssociation
            // Reference surface 2 is actually 4 in BTlx: the opposite side of reference plane #1(top) in BTLx
            // Reference surface 4 is actually 2 in BTlx: the opposite side of reference plane #1(top1) in BTLx
            /* BTLx:
             *      ReferenceSide=1 : FacialFacesOne+Front
             *      ReferenceSide=2 : FacialFacesOne+Rear
             *      ReferenceSide=3 : FacialFacesTwo+Front
             *      ReferenceSide=4 : FacialFacesTwo+Rear
             *     
             *  t_op_ori = 2: CrossMeasZ = distance from referencesurface
             *  t_op_ori = 4: CrossMeasZ = distance from referencesurface
             *  
             * In BTlx: Startdepth is distance from referencesurface
             * 
             */
            if (nco.ReferenceSide == 2) {

                // With no angle the cut is measured from plane 1. StartY is the depth projected
                // through the bevel: CrossMeasZ 10 with bevel 45 gives about 10 × tan 45°, which
                // is 10.
                if (nco.Angle == 0) {
                    StartY = nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90 - nco.Bevel));
                    Inclination = nco.Bevel;
                    ReferencePlaneID = 1;
                } else {
                    StartY = nco.CrossMeasZ;
                    Inclination = 90 - nco.Angle;
                    ReferencePlaneID = 4;
                }

            } else {

                if (nco.ReferenceSide == 4) {
                    if (nco.Angle == 0) {
                        // Plane 3 is plane 1 turned over, so StartY is the depth projected
                        // through the bevel, as for side 2.
                        StartY = nco.CrossMeasZ * Math.Tan(AngleTools.DegToRad(90 - nco.Bevel));
                        Inclination = nco.Bevel;
                        ReferencePlaneID = 3;
                    } else {
                        StartY = nco.CrossMeasZ;
                        Inclination = 90 - nco.Angle;
                        ReferencePlaneID = 2;
                    }
                }
            }
            
        }

    }
}
