/*
 * Turns one TimberNCOperation into the values of a BTLx saw cut. The constructor fixes the
 * reference plane at 2, maps the operation's orientation sign to "start" or "end", and copies the
 * length and cross measures as the start position and depth. It then converts the operation's
 * angle and keeps its bevel as the inclination.
 */
using System;
using FENDATIX.WOOD.BOMInterfaces;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using FENDATIX.WOOD.BOMInterfaces.cpp.items;
using FENDATIX.WOOD.BOMInterfaces.clc.model;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM;
using FENDATIX.WOOD.BOMInterfaces.bom.interfaces;
using SELDAREX.NCData.BVN;

namespace SELDAREX.NCData.Design2MachineBTL {
    public class BTLxSaw {

        public int ReferencePlaneID { get; set; }
        public String Orientation { get; set; }
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double StartDepth { get; set; }

        public double Angle { get; set; }
        public double Inclination { get; set; }

        public BTLxSaw(Timber tim, TimberNCOperation nco) {

            // Faces which represent top and bottom of Timber
            ReferencePlaneID = 2; // FacialFacesOne

            // Start/End
            if (nco.Orientation == -1) {
                // Only an orientation of -1 selects "end"; every other value, including 0, gives
                // "start".
                Orientation = "end";
                
            } else {
                Orientation = "start";
            }

            // StartX for CNC
            StartX = nco.LengthX;

            // StartY for CNC
            StartY = nco.CrossMeasY;

            // StartDepth for CNC
            StartDepth = nco.CrossMeasZ;
            
            // The angle is mirrored about 90: an operation angle of 90 stays 90, and 60 becomes
            // 120.
            Angle = 180 - nco.Angle;
            Inclination = nco.Bevel;
        }
    }
}
