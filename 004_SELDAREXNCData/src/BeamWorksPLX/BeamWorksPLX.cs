/*
 * Turns the end cuts of one Timber into saw parameters for a BeamWorks PLX product, returned as a
 * ToolProductParams XML element. GetOperations first derives one bevel angle per end from the
 * top-end codes. The side-end codes then choose which parameter groups to write: the left side
 * fills A1 and B1, the right side C1 and D1, and each group holds _a, _b, _angle and _bevel items
 * built by AddParam. When neither side code matches but an end is bevelled, bevel-only cuts are
 * written instead, and when nothing applies the method returns null.
 */
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using System;
using System.Xml.Linq;

namespace SELDAREX.NCData.BeamWorksPLX
{
    /// <summary>
    /// Holds no state; every member is static, so GetOperations can be called for any Timber in any
    /// order.
    /// </summary>
    public static class BeamWorksPLX
    {
        /// <summary>
        /// Returns null rather than an empty element when the timber has no end work, so a caller
        /// that adds the result to a parent gets nothing added. Reads TopLeftEnd, TopRightEnd,
        /// SideLeftEnd and SideRightEnd of tim, so none of them may be null.
        /// </summary>
        public static XElement GetOperations(Timber tim)
        {
            // 90 stands for a square end here; the bevel-only check below tests against exactly
            // 90.
            double AngleBevelX1 = 0;
            double AngleBevelX2 = 0;

            // Only top codes -2 and 2 set a bevel: -2 takes Alfa as is and 2 takes its supplement,
            // so Alfa 60 gives 60 for -2 and 120 for 2. Every other code leaves the end at 90.
            switch (tim.TopLeftEnd.Code)
            {
                case (-2):
                    AngleBevelX1 = tim.TopLeftEnd.Alfa;
                    break;
                case (2):
                    AngleBevelX1 = 180 - tim.TopLeftEnd.Alfa;
                    break;
                default:
                    AngleBevelX1 = 90;
                    break;
            }

            // The top-right code picks the bevel for the right end the same way.
            switch (tim.TopRightEnd.Code)
            {
                case (-2):
                    AngleBevelX2 = tim.TopRightEnd.Alfa;
                    break;
                case (2):
                    AngleBevelX2 = 180 - tim.TopRightEnd.Alfa;
                    break;
                default:
                    AngleBevelX2 = 90;
                    break;
            }
            // Collects the items of both ends in switch order; if it stays empty and neither end
            // is bevelled, the method returns null.
            XElement tool = new XElement("Params");
            // The left side code picks the cut. Most positive codes write the A1 group and most
            // negative ones B1, codes 3 and 7 write both, 9 writes B1 and -9 writes A1. Codes not
            // listed add nothing here. Every group on this side takes AngleBevelX1 as its bevel.
            switch (tim.SideLeftEnd.Code)
            {
                // short dove
                case 2:
                    tool.Add(AddParam("A1_a", tim.SideLeftEnd.A));
                    tool.Add(AddParam("A1_b", tim.SideLeftEnd.B));
                    tool.Add(AddParam("A1_angle", tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("A1_bevel", AngleBevelX1));
                    break;
                // long dove
                case -2:
                    tool.Add(AddParam("B1_a", tim.SideLeftEnd.A));
                    // b is the timber width tim.B here, not the end's own B as in case 2.
                    tool.Add(AddParam("B1_b", tim.B));
                    tool.Add(AddParam("B1_angle", tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("B1_bevel", AngleBevelX1));
                    break;
                // verdeelstuk
                case 3:
                    // Writes two groups from one end: A1 from D, B and the supplement of Beta, and
                    // B1 from C, A and the supplement of Alfa. For example, Beta 70 gives an
                    // A1_angle of 110.
                    tool.Add(AddParam("A1_a", tim.SideLeftEnd.D));
                    tool.Add(AddParam("A1_b", tim.SideLeftEnd.B));
                    tool.Add(AddParam("A1_angle", 180 - tim.SideLeftEnd.Beta));
                    tool.Add(AddParam("A1_bevel", AngleBevelX1));

                    tool.Add(AddParam("B1_a", tim.SideLeftEnd.C));
                    tool.Add(AddParam("B1_b", tim.SideLeftEnd.A));
                    tool.Add(AddParam("B1_angle", 180 - tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("B1_bevel", AngleBevelX1));
                    break;
                // enkel schuin snitje KORT
                case 4:
                    // Cases 4 and -4 swap the end's A and B into a and b and write the supplement
                    // of Alfa.
                    tool.Add(AddParam("A1_a", tim.SideLeftEnd.B));
                    tool.Add(AddParam("A1_b", tim.SideLeftEnd.A));
                    tool.Add(AddParam("A1_angle", 180 - tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("A1_bevel", AngleBevelX1));
                    break;
                // enkel schuin snitje LANG
                case -4:
                    tool.Add(AddParam("B1_a", tim.SideLeftEnd.B));
                    tool.Add(AddParam("B1_b", tim.SideLeftEnd.A));
                    tool.Add(AddParam("B1_angle", 180 - tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("B1_bevel", AngleBevelX1));
                    break;
                // enkel schuin snitje LANG
                case 6:
                    // a is the slope's run across the full width, B / tan(Alfa), so B 100 and Alfa
                    // 45 give a = 100. As Alfa nears 0 the value grows without bound, and Alfa 0
                    // gives infinity.
                    tool.Add(AddParam("A1_a", tim.B / Math.Tan(DegToRad(tim.SideLeftEnd.Alfa))));
                    tool.Add(AddParam("A1_b", tim.B));
                    tool.Add(AddParam("A1_angle", tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("A1_bevel", AngleBevelX1));
                    break;
                // enkel schuin snitje KORT
                case -6:
                    tool.Add(AddParam("B1_a", tim.B / Math.Tan(DegToRad(tim.SideLeftEnd.Alfa))));
                    tool.Add(AddParam("B1_b", tim.B));
                    tool.Add(AddParam("B1_angle", tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("B1_bevel", AngleBevelX1));
                    break;
                // dubbel schuin snitje KORT-LANG
                case 7:
                    // The A1 group covers the width left after A and B are taken off. With tim.B
                    // 200, A 50 and B 30, b is 120, and at Beta 45 a is 120 too. The B1 group then
                    // covers A alone at angle Alfa.
                    tool.Add(AddParam("A1_a", (tim.B - tim.SideLeftEnd.A - tim.SideLeftEnd.B) / Math.Tan(DegToRad(tim.SideLeftEnd.Beta))));
                    tool.Add(AddParam("A1_b", tim.B - tim.SideLeftEnd.A - tim.SideLeftEnd.B));
                    tool.Add(AddParam("A1_angle", tim.SideLeftEnd.Beta));
                    tool.Add(AddParam("A1_bevel", AngleBevelX1));

                    tool.Add(AddParam("B1_a", tim.SideLeftEnd.A / Math.Tan(DegToRad(tim.SideLeftEnd.Alfa))));
                    tool.Add(AddParam("B1_b", tim.SideLeftEnd.A));
                    tool.Add(AddParam("B1_angle", tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("B1_bevel", AngleBevelX1));
                    break;
                // dubbel schuin snitje LANG-KORT
                case 9:
                    // Cases 9 and -9 write only the A-based slope, a = A / tan(Alfa): 9 into B1
                    // and -9 into A1.
                    tool.Add(AddParam("B1_a", tim.SideLeftEnd.A / Math.Tan(DegToRad(tim.SideLeftEnd.Alfa))));
                    tool.Add(AddParam("B1_b", tim.SideLeftEnd.A));
                    tool.Add(AddParam("B1_angle", tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("B1_bevel", AngleBevelX1));
                    break;
                // dubbel schuin snitje LANG-KORT
                case -9:
                    tool.Add(AddParam("A1_a", tim.SideLeftEnd.A / Math.Tan(DegToRad(tim.SideLeftEnd.Alfa))));
                    tool.Add(AddParam("A1_b", tim.SideLeftEnd.A));
                    tool.Add(AddParam("A1_angle", tim.SideLeftEnd.Alfa));
                    tool.Add(AddParam("A1_bevel", AngleBevelX1));
                    break;
            }
            // The right side mirrors the left, with C1 in place of A1 and D1 in place of B1, and
            // takes AngleBevelX2. Unlike left case 2, right case 2 takes b from tim.B.
            switch (tim.SideRightEnd.Code)
            {
                // kwart dove KORT
                case 2:
                    tool.Add(AddParam("C1_a", tim.SideRightEnd.A));
                    tool.Add(AddParam("C1_b", tim.B));
                    tool.Add(AddParam("C1_angle", tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("C1_bevel", AngleBevelX2));
                    break;
                // kwart dove LANG
                case -2:
                    tool.Add(AddParam("D1_a", tim.SideRightEnd.A));
                    tool.Add(AddParam("D1_b", tim.B));
                    tool.Add(AddParam("D1_angle", tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("D1_bevel", AngleBevelX2));
                    break;
                // verdeelstuk
                case 3:
                    // Same two-group split as left case 3, here written into C1 and D1.
                    tool.Add(AddParam("C1_a", tim.SideRightEnd.D));
                    tool.Add(AddParam("C1_b", tim.SideRightEnd.B));
                    tool.Add(AddParam("C1_angle", 180 - tim.SideRightEnd.Beta));
                    tool.Add(AddParam("C1_bevel", AngleBevelX2));

                    tool.Add(AddParam("D1_a", tim.SideRightEnd.C));
                    tool.Add(AddParam("D1_b", tim.SideRightEnd.A));
                    tool.Add(AddParam("D1_angle", 180 - tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("D1_bevel", AngleBevelX2));
                    break;
                // enkel schuin snitje KORT
                case 4:
                    tool.Add(AddParam("C1_a", tim.SideRightEnd.B));
                    tool.Add(AddParam("C1_b", tim.SideRightEnd.A));
                    tool.Add(AddParam("C1_angle", 180 - tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("C1_bevel", AngleBevelX2));
                    break;
                // enkel schuin snitje LANG
                case -4:
                    tool.Add(AddParam("D1_a", tim.SideRightEnd.B));
                    tool.Add(AddParam("D1_b", tim.SideRightEnd.A));
                    tool.Add(AddParam("D1_angle", 180 - tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("D1_bevel", AngleBevelX2));
                    break;

                // enkel schuin snitje LANG
                case 6:
                    tool.Add(AddParam("C1_a", tim.B / Math.Tan(DegToRad(tim.SideRightEnd.Alfa))));
                    tool.Add(AddParam("C1_b", tim.B));
                    tool.Add(AddParam("C1_angle", tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("C1_bevel", AngleBevelX2));
                    break;
                // enkel schuin snitje KORT
                case -6:
                    tool.Add(AddParam("D1_a", tim.B / Math.Tan(DegToRad(tim.SideRightEnd.Alfa))));
                    tool.Add(AddParam("D1_b", tim.B));
                    tool.Add(AddParam("D1_angle", tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("D1_bevel", AngleBevelX2));
                    break;
                // dubbel schuin snitje KORT-LANG
                case 7:
                    // Same width-remainder calculation as left case 7, using the right end's A, B
                    // and Beta.
                    tool.Add(AddParam("C1_a", (tim.B - tim.SideRightEnd.A - tim.SideRightEnd.B) / Math.Tan(DegToRad(tim.SideRightEnd.Beta))));
                    tool.Add(AddParam("C1_b", tim.B - tim.SideRightEnd.A - tim.SideRightEnd.B));
                    tool.Add(AddParam("C1_angle", tim.SideRightEnd.Beta));
                    tool.Add(AddParam("C1_bevel", AngleBevelX2));

                    tool.Add(AddParam("D1_a", tim.SideRightEnd.A / Math.Tan(DegToRad(tim.SideRightEnd.Alfa))));
                    tool.Add(AddParam("D1_b", tim.SideRightEnd.A));
                    tool.Add(AddParam("D1_angle", tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("D1_bevel", AngleBevelX2));
                    break;
                // dubbel schuin snitje LANG-KORT
                case 9:
                    tool.Add(AddParam("D1_a", tim.SideRightEnd.A / Math.Tan(DegToRad(tim.SideRightEnd.Alfa))));
                    tool.Add(AddParam("D1_b", tim.SideRightEnd.A));
                    tool.Add(AddParam("D1_angle", tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("D1_bevel", AngleBevelX2));
                    break;
                // dubbel schuin snitje LANG-KORT
                case -9:
                    tool.Add(AddParam("C1_a", tim.SideRightEnd.A / Math.Tan(DegToRad(tim.SideRightEnd.Alfa))));
                    tool.Add(AddParam("C1_b", tim.SideRightEnd.A));
                    tool.Add(AddParam("C1_angle", tim.SideRightEnd.Alfa));
                    tool.Add(AddParam("C1_bevel", AngleBevelX2));
                    break;
            }

            // Runs only when neither side switch added an item. If either side added anything,
            // this whole block is skipped, including the other end's bevel.
            if (!tool.HasElements)
                if (AngleBevelX1 != 90 || AngleBevelX2 != 90)
                {
                    // Each bevelled end gets a plain cut with a and b 0 and angle 90, carrying
                    // only the bevel. For example, top-left code 2 with Alfa 60 and an unmatched
                    // side code yields only A1, with bevel 120.
                    if (AngleBevelX1 != 90)
                    {
                        tool.Add(AddParam("A1_a", 0));
                        tool.Add(AddParam("A1_b", 0));
                        tool.Add(AddParam("A1_angle", 90));
                        tool.Add(AddParam("A1_bevel", AngleBevelX1));
                    }
                    if (AngleBevelX2 != 90)
                    {
                        tool.Add(AddParam("C1_a", 0));
                        tool.Add(AddParam("C1_b", 0));
                        tool.Add(AddParam("C1_angle", 90));
                        tool.Add(AddParam("C1_bevel", AngleBevelX2));
                    }
                }

            if (tool.HasElements)
            {
                // Wraps the params under a toolname of Saw, so the result holds toolname first and
                // then Params.
                XElement el = new XElement("ToolProductParams");
                XElement param = new XElement("toolname");
                param.Value = "Saw";
                el.Add(param);
                el.Add(tool);
                return el;
            }
            return null;
        }

        /// <summary>
        /// Builds one item with key and value attributes. LINQ to XML formats the double with
        /// XmlConvert, so the output does not depend on culture: 0.5 is written as 0.5, not 0,5,
        /// and infinity as INF.
        /// </summary>
        private static XElement AddParam(string key, double value)
        {
            XElement p = new XElement("item");
            p.SetAttributeValue("key", key);
            p.SetAttributeValue("value", value);
            return p;
        }

        /// <summary>
        /// Converts radians to degrees: π gives 180.
        /// </summary>
        private static double RadToDeg(double angle)
        {
            return (angle * (180 / Math.PI));
        }

        /// <summary>
        /// Math.Tan works in radians, so every degree angle passes through here first: 45 gives
        /// π/4.
        /// </summary>
        private static double DegToRad(double angle)
        {
            return (Math.PI * angle / 180);
        }
    }
}
