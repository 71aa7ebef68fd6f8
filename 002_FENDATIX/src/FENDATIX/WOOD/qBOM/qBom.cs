/*
 * Takes a bill-of-materials dataset, records its data version, and fills its plate and timber
 * index tables with group numbers and drawn images before showing a FastReport report or writing
 * the data to XML. SetData must run first, since every other member works on the dataset it
 * stores. NormaliseData empties both index tables, then numbers timbers and plates. Each group of
 * equal rows gets one index row holding byte-array images. The group's number is written back onto
 * each of its source rows.
 */
using FastReport;
using System;
using System.Collections.Generic;
using System.Linq;
using FENDATIX.WOOD.BOMInterfaces.bom.dataset;
using System.Data;
using System.Drawing;
using FENDATIX.WOOD.qBOM.BomDrawing;
using FENDATIX.WOOD.BOMInterfaces.bom.items;
using FENDATIX.WOOD.qBOM.BomDrawing.Tools;
using FENDATIX.WOOD.BOMInterfaces.bom.interfaces;
using ImageConverter = FENDATIX.WOOD.qBOM.BomDrawing.Tools.ImageConverter;

namespace FENDATIX.WOOD.qBOM {

    /// <summary>
    /// Holds a single BomDataSet for its whole life, so repeated normalisation edits the same
    /// tables in place.
    /// </summary>
    public class qBom : IBom {
        /// <summary>
        /// Set only by SetData and shared by every other member, which would throw on null if
        /// called before it.
        /// </summary>
        BomDataSet Dataset;
        /// <summary>
        /// Holds the version string read from the first AppData row, or "1.0" when none can be
        /// read.
        /// </summary>
        string DataVer;

        public void SetData(BomDataSet dataset) {
            this.Dataset = dataset;
            try {
                var query = from avr in dataset.AppData
                            select avr;
                // Only the first AppData row counts, and the loop breaks after reading it. An
                // empty table, or any exception while reading the row, leaves the version at
                // "1.0".
                if (query.Any()) {
                    foreach (BomDataSet.AppDataRow row in query) {
                        this.DataVer = row.BOMDataVersion;
                        break;
                    }
                } else {
                    this.DataVer = "1.0";
                }
            } catch (Exception) {
                this.DataVer = "1.0";
            }
        }

        public void NormaliseData() {
            // Clearing first makes a repeated call rebuild the index tables instead of adding a
            // second set of rows beside the first.
            this.Dataset.PlateIndex.Clear();
            this.Dataset.TimberIndex.Clear();
            NormaliseTimbers();
            NormalisePlates();
        }

        public void MakeReport() {
            using (Report report = new Report()) {
                // The template name is a relative path, so it is resolved against the process's
                // current directory.
                report.Load("bom.frx");
                report.RegisterData(Dataset);
                report.Show();
            }
        }

        public void SaveData(string filename) {
            // Written with its schema, so the file reads back the way Program reads it.
            Dataset.WriteXml(filename, XmlWriteMode.WriteSchema);
        }

        public BomDataSet GetData() {
            return Dataset;
        }

        public string DataVersion() {
            return DataVer;
        }

        private void NormalisePlates() {
            BomPlateDrawing plateDrawing = new BomPlateDrawing();
            // Sorting before grouping fixes the group order, because grouping keeps groups in the
            // order their first row appears. Group numbers therefore follow ArtNr, Code, IsRect,
            // LayerOrd descending, then H and Lenght.
            var grouped = from p in this.Dataset.Plate.AsEnumerable()
                          orderby p.Field<string>("ArtNr") ascending,
                          p.Field<string>("Code") ascending,
                          p.Field<int>("IsRect") ascending,
                          p.Field<int>("LayerOrd") descending,
                          p.Field<double>("H") ascending,
                          p.Field<double>("Lenght") ascending
                          group p by new
                          {
                              // Plates share a group only when all these fields match. B and
                              // Copies are not in the key, so plates that differ only there get
                              // the same number.
                              nte = p.Field<string>("Note"),
                              erp = p.Field<string>("ArtNrERP"),
                              art = p.Field<string>("ArtNr"),
                              code = p.Field<string>("Code"),
                              rect = p.Field<int>("IsRect"),
                              h = p.Field<double>("H"),
                              l = p.Field<double>("Lenght"),
                              np = p.Field<int>("NPoints"),
                              npstr = p.Field<string>("PointsStr"),
                              hs = p.Field<string>("HolesStr"),
                              lyr = p.Field<string>("Layer"),
                          } into g
                          select new { Key = g.Key, Plates = g.ToList<DataRow>() };

            // Group numbers start at 1 and rise by one per group, so RefIDx on the plate rows
            // matches the first column of the PlateIndex rows.
            int ncode = 1;
            foreach (var group in grouped) {
                Plate bplate = null;
                bool shapeDone = false;
                foreach (DataRow row in group.Plates) {
                    string tid = row.Field<string>("PlateId");
                    // Looks up the typed rows by PlateId and gives every row with that id the
                    // group number. The first typed row matched in the group supplies the Plate
                    // model.
                    foreach (BomDataSet.PlateRow p in from t in Dataset.Plate where t.Field<string>("PlateId") == tid select t) {
                        p.RefIDx = ncode;
                        if (null == bplate) {
                            bplate = new Plate(p.ArtNr, p.Code, p.B, p.H, p.Lenght, p.Copies, p.IsRect, p.PlateID, p.RefIDx, "", null, null, null);
                        }
                    }
                    // Shape, holes and dimensions are read once per group, from the first plate's
                    // PlateId, and one image stands for all plates in the group.
                    if (!shapeDone) { //create shape for plate

                        // Outline points are taken in OrderNum order, so the drawing follows the
                        // stored point sequence.
                        var shapes = from s in Dataset.PlateShape where s.Field<string>("PlateID") == bplate.PlateId orderby s.Field<int>("OrderNum") select s;
                        List<ObjShape> shps = new List<ObjShape>();
                        foreach (var s in shapes) {
                            shps.Add(new ObjShape(s.ID, s.PlateID, s.X, s.Y, s.OrderNum, s.Angle));
                        }
                        bplate.Shape = shps;

                        // Points are ordered by hole number first, then by point order within each
                        // hole.
                        var holes = (from s in Dataset.PlateHole where s.Field<string>("PlateID") == bplate.PlateId orderby s.Field<int>("HoleN"), s.Field<int>("HoleOrder") select s);
                        List<PlateHole> phs = new List<PlateHole>();
                        foreach (var s in holes) {
                            phs.Add(new PlateHole(s.PlateID, s.HoleN, s.X, s.Y, s.Radius, s.HoleOrder));
                        }
                        bplate.Holes = phs;

                        List<ObjDim> pds = new List<ObjDim>();
                        var dims = (from s in Dataset.PlateDims where s.Field<string>("PlateID") == bplate.PlateId orderby s.Field<int>("Side"), s.Field<int>("Value") select s);
                        foreach (var s in dims) {
                            ObjDim obdm = new ObjDim(s.PlateID, s.Side, s.Value);
                            // Skips any ObjDim that the list already holds by ObjDim's Equals, so
                            // equal side/value pairs appear only once.
                            if (!pds.Contains(obdm)) {
                                pds.Add(obdm);
                            }
                        }
                        bplate.OrdDims = pds;

                        // A rectangular plate with no holes gets a PlateIndex row with a null
                        // image. For example, group 1 with IsRect 1 and no holes adds (1, null).
                        // Any other plate is drawn and stored as bytes.
                        if (bplate.IsRect == 1 && bplate.Holes.Count == 0) {
                            Dataset.PlateIndex.AddPlateIndexRow(ncode, null);
                        } else {
                            // The image is disposed once it has been converted to bytes.
                            using (Image img = plateDrawing.GetPlateImage(bplate))
                                Dataset.PlateIndex.AddPlateIndexRow(ncode, ImageConverter.imageToByteArray(img));
                        }
                        shapeDone = true;
                    }
                }
                ncode++;
            }
            // Commits the RefIDx edits and the new index rows so both tables show no pending
            // changes.
            Dataset.Plate.AcceptChanges();
            Dataset.PlateIndex.AcceptChanges();
        }

        private void NormaliseTimbers() {
            BomTimberDrawing timberDrawing = new BomTimberDrawing();
            BomTimberCSDrawing csDrawing = new BomTimberCSDrawing();
            BomTimberNSSDrawing nssDrawing = new BomTimberNSSDrawing();

            Dataset.TimberIndex.Clear();
            // The key covers both end profiles in each view, the section, the identifiers and the
            // point and hole strings. Timbers that differ only in Length share a group.
            var grouped = from t in Dataset.Timber.AsEnumerable()
                          orderby t.Field<string>("Shape") ascending
                          group t by new
                          {
                              sl_ecode = t.Field<string>("SL_EndCode"),
                              sl_alfa = t.Field<double>("SL_Alfa"),
                              sl_beta = t.Field<double>("SL_Beta"),
                              sl_a = t.Field<double>("SL_A"),
                              sl_b = t.Field<double>("SL_B"),
                              sl_c = t.Field<double>("SL_C"),
                              sl_d = t.Field<double>("SL_D"),
                              sr_ecode = t.Field<string>("SR_EndCode"),
                              sr_alfa = t.Field<double>("SR_Alfa"),
                              sr_beta = t.Field<double>("SR_Beta"),
                              sr_a = t.Field<double>("SR_A"),
                              sr_b = t.Field<double>("SR_B"),
                              sr_c = t.Field<double>("SR_C"),
                              sr_d = t.Field<double>("SR_D"),
                              tl_ecode = t.Field<string>("TL_EndCode"),
                              tl_alfa = t.Field<double>("TL_Alfa"),
                              tl_beta = t.Field<double>("TL_Beta"),
                              tl_a = t.Field<double>("TL_A"),
                              tl_b = t.Field<double>("TL_B"),
                              tl_c = t.Field<double>("TL_C"),
                              tl_d = t.Field<double>("TL_D"),
                              tr_ecode = t.Field<string>("TR_EndCode"),
                              tr_alfa = t.Field<double>("TR_Alfa"),
                              tr_beta = t.Field<double>("TR_Beta"),
                              tr_a = t.Field<double>("TR_A"),
                              tr_b = t.Field<double>("TR_B"),
                              tr_c = t.Field<double>("TR_C"),
                              tr_d = t.Field<double>("TR_D"),
                              B = t.Field<double>("B"),
                              H = t.Field<double>("H"),
                              note = t.Field<string>("Note"),
                              artnrERP = t.Field<string>("ArtNrERP"),
                              artnr = t.Field<string>("ArtNr"),
                              code = t.Field<string>("Code"),
                              Shape = t.Field<string>("Shape"),
                              pointsside = t.Field<string>("SidePointStr"),
                              pointstop = t.Field<string>("TopPointStr"),
                              pointscs = t.Field<string>("CSPointStr"),
                              holes = t.Field<string>("HolesStr"),
                          } into g
                          select new { Key = g.Key, Timbers = g.ToList() };

            int ncode = 1;
            // The length counter is not reset between groups, so TimlDx numbers run on across the
            // whole table.
            var lentimbid = 0;
            foreach (var group in grouped) {
                var ordlen = from row in @group.Timbers
                             orderby row.Field<double>("Length") ascending
                             select row;
                double prevlen = 0;
                Timber model = null;
                foreach (DataRow row in ordlen) {
                    string tid = row.Field<string>("TimberId");
                    // Rows are visited in ascending length, so a new number starts only when the
                    // length changes. prevlen is reset to 0 for each group, so each group's first
                    // row also takes a new number. For example, lengths 2000, 2000 and 3000 get 1,
                    // 1 and 2, and the next group starts at 3.
                    if (0 == prevlen || prevlen != row.Field<double>("Length")) {
                        prevlen = row.Field<double>("Length");
                        lentimbid++;
                    }
                    // Every row with this TimberId gets the group number and the length number.
                    // The model is parsed once, from the first row matched in the group.
                    foreach (BomDataSet.TimberRow t in from t in Dataset.Timber where t.Field<string>("TimberId") == tid select t) {
                        t.ReflDx = ncode;
                        t.TimlDx = lentimbid;
                        if (null == model) {
                            model = Timber.ParseTimber(t);
                        }
                    }
                }

                // Every group holds at least one row and each row matches itself by TimberId, so
                // model is set by the time the images are drawn.
                Image topImg, sideImg, csImg;
                // A parsed top outline is drawn as a free shape. Without one, the top view is
                // built from the key's top-end parameters, and each TopEnd also carries the side
                // end code of the same end.
                if (model.TopShape.Count > 0) {
                    topImg = nssDrawing.GetTimberNSSImage(model, model.TopShape, model.TopShapeDims, model.TopShapeHoles);
                } else {
                    topImg = timberDrawing.GetTopView(new TopEnd(group.Key.tl_ecode, group.Key.tl_alfa, group.Key.tl_beta, group.Key.tl_a, group.Key.tl_b, group.Key.tl_c, group.Key.tl_d, group.Key.sl_ecode),
                                                      new TopEnd(group.Key.tr_ecode, group.Key.tr_alfa, group.Key.tr_beta, group.Key.tr_a, group.Key.tr_b, group.Key.tr_c, group.Key.tr_d, group.Key.sr_ecode),
                                                      group.Key.H);
                }
                if (model.SideShape.Count > 0) {
                    sideImg = nssDrawing.GetTimberNSSImage(model, model.SideShape, model.SideShapeDims, model.SideShapeHoles);
                } else {
                    // The side view is built from the key's end parameters. Codes "7", "9" and
                    // "-9" remap them, taking the angles as radians, and every case takes Inclin
                    // from the parsed model.
                    SideEnd leftEnd;
                    switch (group.Key.sl_ecode) {
                        case "7":
                            // Code "7" swaps the two angles and mirrors each as π minus the angle.
                            // It replaces a with B − b − a and moves b and a into the next two
                            // places. For example, B 100, a 20 and b 30 give 50, 30 and 20, and c
                            // is not passed.
                            leftEnd = new SideEnd(group.Key.sl_ecode, Math.PI - group.Key.sl_beta, Math.PI - group.Key.sl_alfa, group.Key.B - group.Key.sl_b - group.Key.sl_a, group.Key.sl_b, group.Key.sl_a, group.Key.sl_d, model.SideLeftEnd.Inclin, group.Key.tl_ecode);
                            break;
                        case "9":
                        case "-9":
                            // Codes "9" and "-9" mirror only alfa, as π − alfa, and pass beta and
                            // the lengths unchanged.
                            leftEnd = new SideEnd(group.Key.sl_ecode, Math.PI - group.Key.sl_alfa, group.Key.sl_beta, group.Key.sl_a, group.Key.sl_b, group.Key.sl_c, group.Key.sl_d, model.SideLeftEnd.Inclin, group.Key.tl_ecode);
                            break;
                        default:
                            leftEnd = new SideEnd(group.Key.sl_ecode, group.Key.sl_alfa, group.Key.sl_beta, group.Key.sl_a, group.Key.sl_b, group.Key.sl_c, group.Key.sl_d, model.SideLeftEnd.Inclin, group.Key.tl_ecode);
                            break;
                    }
                    SideEnd rightEnd;
                    // The right end follows the same code rules as the left end, using the SR
                    // fields and Inclin from the model's right end.
                    switch (group.Key.sr_ecode) {
                        case "7":
                            rightEnd = new SideEnd(group.Key.sr_ecode, Math.PI - group.Key.sr_beta, Math.PI - group.Key.sr_alfa, group.Key.B - group.Key.sr_b - group.Key.sr_a, group.Key.sr_b, group.Key.sr_a, group.Key.sr_d, model.SideRightEnd.Inclin, group.Key.tr_ecode);
                            break;
                        case "9":
                        case "-9":
                            rightEnd = new SideEnd(group.Key.sr_ecode, Math.PI - group.Key.sr_alfa, group.Key.sr_beta, group.Key.sr_a, group.Key.sr_b, group.Key.sr_c, group.Key.sr_d, model.SideRightEnd.Inclin, group.Key.tr_ecode);
                            break;
                        default:
                            rightEnd = new SideEnd(group.Key.sr_ecode, group.Key.sr_alfa, group.Key.sr_beta, group.Key.sr_a, group.Key.sr_b, group.Key.sr_c, group.Key.sr_d, model.SideRightEnd.Inclin, group.Key.tr_ecode);
                            break;
                    }
                    sideImg = timberDrawing.GetSideView(leftEnd, rightEnd, group.Key.B);
                }
                // A cross-section is drawn only when the model has cross-section points, so
                // otherwise the index row stores null.
                if (model.CSShape.Count > 0) {
                    csImg = csDrawing.GetTimberCSImage(model);
                } else {
                    csImg = null;
                }
                // Each image becomes a byte array when it exists, and a missing image leaves its
                // column null. The images are disposed after conversion.
                byte[] topbt = null, sidebt = null, csbt = null;
                if (null != topImg)
                    topbt = ImageConverter.imageToByteArray(topImg);
                if (null != sideImg)
                    sidebt = ImageConverter.imageToByteArray(sideImg);
                if (null != csImg)
                    csbt = ImageConverter.imageToByteArray(csImg);
                topImg?.Dispose();
                sideImg?.Dispose();
                csImg?.Dispose();

                // nocs is -1 when the model has no cross-section dimensions and 0 when it has
                // some.
                short nocs = -1;
                if (model.CSShapeDims.Count > 0) {
                    nocs = 0;
                }

                // ncode is used and then increased, so rows are numbered 1, 2 and so on, matching
                // ReflDx. The last column joins the end codes in the order SL/SR/TL/TR, so codes
                // 7, 9, 1 and 1 give "7/9/1/1".
                Dataset.TimberIndex.AddTimberIndexRow(ncode++, topbt, sidebt, csbt, group.Key.sl_ecode + "/" + group.Key.sr_ecode + "/" + group.Key.tl_ecode + "/" + group.Key.tr_ecode, nocs);

            }
            // Commits the ReflDx and TimlDx edits and the new index rows, leaving no pending
            // changes in either table.
            Dataset.Timber.AcceptChanges();
            Dataset.TimberIndex.AcceptChanges();
        }
    }
}
