// A typed DataSet written by hand in the style of a generated one. It holds only the tables,
// columns and relations that the program uses. A BOM file (.twsbdb or .xml) is this data set's
// XML with its schema inline: ReadXml(file, XmlReadMode.ReadSchema) fills the typed tables.
// The end angles (SL_/SR_/TL_/TR_ Alfa, Beta and Inclin) are kept in radians. A missing picture
// reads as null.
using System;
using System.Data;

namespace FENDATIX.WOOD.BOMInterfaces.bom.dataset
{
    [System.ComponentModel.DesignerCategory("code")]
    public partial class BomDataSet : DataSet
    {
        /// <summary>
        /// Each table field is assigned exactly once, in InitClass, and the same object is also
        /// added to base.Tables, so the typed property and Tables by name reach one and the same
        /// table.
        /// </summary>
        private ProjectDataTable tableProject;
        private GroupsDataTable tableGroups;
        /// <summary>
        /// The panel table is the parent side of two relations: Panel_Timber over its integer ID
        /// and Panel_Plate over its string PanelID.
        /// </summary>
        private PanelDataTable tablePanel;
        /// <summary>
        /// Timber is a child of Panel and of TimberIndex and the parent of TimberNCOperation, so it
        /// takes part in three of the five relations.
        /// </summary>
        private TimberDataTable tableTimber;
        private TimberNCOperationDataTable tableTimberNCOperation;
        private PlateDataTable tablePlate;
        /// <summary>
        /// PlateShape, PlateHole and PlateDims share Plate's PlateID column name but take part in
        /// no relation, so their rows are joined to a plate only by comparing PlateID strings.
        /// </summary>
        private PlateShapeDataTable tablePlateShape;
        private PlateHoleDataTable tablePlateHole;
        private PlateDimsDataTable tablePlateDims;
        /// <summary>
        /// The two index tables are parents: their RefIDx values are what Timber.ReflDx and
        /// Plate.RefIDx point at.
        /// </summary>
        private TimberIndexDataTable tableTimberIndex;
        private PlateIndexDataTable tablePlateIndex;
        private AppDataDataTable tableAppData;

        /// <summary>
        /// Building every table and relation in the constructor means a new BomDataSet is already
        /// an empty schema: ReadXml can fill it and code can add rows without any further setup.
        /// </summary>
        public BomDataSet()
        {
            // BeginInit and EndInit bracket the whole schema build as one ISupportInitialize
            // block; InitClass must stay between them.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// The table properties only return the fields. After the constructor none of them is null,
        /// and each getter hands out the live table that base.Tables holds.
        /// </summary>
        public ProjectDataTable Project { get { return this.tableProject; } }
        public GroupsDataTable Groups { get { return this.tableGroups; } }
        public PanelDataTable Panel { get { return this.tablePanel; } }
        public TimberDataTable Timber { get { return this.tableTimber; } }
        public TimberNCOperationDataTable TimberNCOperation { get { return this.tableTimberNCOperation; } }
        public PlateDataTable Plate { get { return this.tablePlate; } }
        public PlateShapeDataTable PlateShape { get { return this.tablePlateShape; } }
        public PlateHoleDataTable PlateHole { get { return this.tablePlateHole; } }
        public PlateDimsDataTable PlateDims { get { return this.tablePlateDims; } }
        public TimberIndexDataTable TimberIndex { get { return this.tableTimberIndex; } }
        public PlateIndexDataTable PlateIndex { get { return this.tablePlateIndex; } }
        public AppDataDataTable AppData { get { return this.tableAppData; } }

        /// <summary>
        /// Tables are created and added first and the relations last, because a DataRelation can
        /// only be added once both of its columns belong to tables of this data set.
        /// </summary>
        private void InitClass()
        {
            // DataSetName is the name of the root element when the data set is written as XML.
            this.DataSetName = "BomDataSet";
            this.tableProject = new ProjectDataTable();
            // The order of the Tables.Add calls is the order of base.Tables, so code that walks
            // Tables by position depends on it.
            base.Tables.Add(this.tableProject);
            this.tableGroups = new GroupsDataTable();
            base.Tables.Add(this.tableGroups);
            this.tablePanel = new PanelDataTable();
            base.Tables.Add(this.tablePanel);
            this.tableTimber = new TimberDataTable();
            base.Tables.Add(this.tableTimber);
            this.tableTimberNCOperation = new TimberNCOperationDataTable();
            base.Tables.Add(this.tableTimberNCOperation);
            this.tablePlate = new PlateDataTable();
            base.Tables.Add(this.tablePlate);
            this.tablePlateShape = new PlateShapeDataTable();
            base.Tables.Add(this.tablePlateShape);
            this.tablePlateHole = new PlateHoleDataTable();
            base.Tables.Add(this.tablePlateHole);
            this.tablePlateDims = new PlateDimsDataTable();
            base.Tables.Add(this.tablePlateDims);
            this.tableTimberIndex = new TimberIndexDataTable();
            base.Tables.Add(this.tableTimberIndex);
            this.tablePlateIndex = new PlateIndexDataTable();
            base.Tables.Add(this.tablePlateIndex);
            this.tableAppData = new AppDataDataTable();
            base.Tables.Add(this.tableAppData);
            // Relations only, without constraints: qBom numbers the rows before it adds their
            // index rows, and clears the index tables while the rows still refer to them.
            this.Relations.Add(new DataRelation("Panel_Timber", this.tablePanel.IDColumn, this.tableTimber.Pan1ReferencedColumn, false));
            // The parent and child columns of a DataRelation must have the same data type. Here
            // RefIDx and ReflDx are both int, and changing either one alone makes this Add throw.
            this.Relations.Add(new DataRelation("TimberIndex_Timber", this.tableTimberIndex.RefIDxColumn, this.tableTimber.ReflDxColumn, false));
            // Keyed on the string TimberId: a timber's operations are the TimberNCOperation rows
            // whose TimberId equals the timber's. With the data set's CaseSensitive left at its
            // default of false, ids that differ only in case still match.
            this.Relations.Add(new DataRelation("Timber_TimberNCOperation", this.tableTimber.TimberIdColumn, this.tableTimberNCOperation.TimberIdColumn, false));
            // Panel_Plate joins on the string PanelID, whereas Panel_Timber joins on the integer
            // ID, so a panel's plates and its timbers are found through different key columns of
            // the same row.
            this.Relations.Add(new DataRelation("Panel_Plate", this.tablePanel.PanelIDColumn, this.tablePlate.PanelIDColumn, false));
            // As with the other relations, no constraint is created, so a plate whose RefIDx
            // matches no PlateIndex row is accepted and its PlateIndexRow reads as null.
            this.Relations.Add(new DataRelation("PlateIndex_Plate", this.tablePlateIndex.RefIDxColumn, this.tablePlate.RefIDxColumn, false));
        }

        /// <summary>The project the BOM belongs to.</summary>
        public partial class ProjectDataTable : TypedTableBase<ProjectRow>
        {
            /// <summary>
            /// The three Project columns are strings with no default value, so a cell the file
            /// leaves out stays DBNull.
            /// </summary>
            internal DataColumn ProjectNumberColumn;
            internal DataColumn ProjectNameColumn;
            internal DataColumn Company1Column;

            /// <summary>
            /// TableName is the element name each row of this table carries in the XML, so a file's
            /// rows land here only when their element is named exactly Project.
            /// </summary>
            public ProjectDataTable()
            {
                this.TableName = "Project";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Rows[index] throws IndexOutOfRangeException outside 0 to Count minus 1. The cast
            /// holds because every row of this table is built by NewRowFromBuilder.
            /// </summary>
            public ProjectRow this[int index] { get { return (ProjectRow)this.Rows[index]; } }

            /// <summary>
            /// DataTable calls CreateInstance when it clones or copies itself, so those clones and
            /// copies are again of this typed class.
            /// </summary>
            protected override DataTable CreateInstance() { return new ProjectDataTable(); }
            /// <summary>
            /// Every row this table creates, through NewRow or while ReadXml loads data, comes from
            /// here, which is why the typed properties can cast Rows entries and Table to their
            /// typed classes.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ProjectRow(builder); }
            /// <summary>
            /// GetRowType tells DataTable which class to use for the row arrays it allocates, such
            /// as those GetChildRows and Select return, so those arrays can be cast to typed
            /// arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(ProjectRow); }

            private void InitClass()
            {
                // The arguments are the name, the type, a null expression (a stored, not computed,
                // value) and MappingType.Element, which writes the value as a child element of the
                // row rather than as an attribute.
                this.ProjectNumberColumn = new DataColumn("ProjectNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.ProjectNumberColumn);
                this.ProjectNameColumn = new DataColumn("ProjectName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.ProjectNameColumn);
                this.Company1Column = new DataColumn("Company1", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.Company1Column);
            }
        }

        public partial class ProjectRow : DataRow
        {
            /// <summary>
            /// The typed table is kept so each property reaches its DataColumn object directly
            /// instead of looking the column up by name on every access.
            /// </summary>
            private readonly ProjectDataTable tableProject;

            internal ProjectRow(DataRowBuilder rb) : base(rb)
            {
                // The cast succeeds because this constructor is reached through
                // ProjectDataTable.NewRowFromBuilder, so the row's Table is that typed table.
                this.tableProject = (ProjectDataTable)this.Table;
            }

            /// <summary>
            /// The getter casts the stored object. A DBNull cell, such as one the file leaves out,
            /// makes it throw InvalidCastException, so test IsNull("ProjectNumber") first when the
            /// value may be absent.
            /// </summary>
            public string ProjectNumber
            {
                get { return (string)this[this.tableProject.ProjectNumberColumn]; }
                set { this[this.tableProject.ProjectNumberColumn] = value; }
            }

            public string ProjectName
            {
                get { return (string)this[this.tableProject.ProjectNameColumn]; }
                set { this[this.tableProject.ProjectNameColumn] = value; }
            }

            /// <summary>
            /// Company1 follows the same rules: it is a string column with no default, read by a
            /// cast that fails on DBNull.
            /// </summary>
            public string Company1
            {
                get { return (string)this[this.tableProject.Company1Column]; }
                set { this[this.tableProject.Company1Column] = value; }
            }
        }

        /// <summary>The group (transfer) the BOM was written for.</summary>
        public partial class GroupsDataTable : TypedTableBase<GroupsRow>
        {
            internal DataColumn GroupNameColumn;

            /// <summary>
            /// The group rows are the Groups elements of the XML. As in every table here, the name
            /// is set first and the columns are added inside BeginInit and EndInit.
            /// </summary>
            public GroupsDataTable()
            {
                this.TableName = "Groups";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// These three overrides work as described for ProjectDataTable: clones keep the typed
            /// class, and every row is a GroupsRow.
            /// </summary>
            protected override DataTable CreateInstance() { return new GroupsDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GroupsRow(builder); }
            protected override Type GetRowType() { return typeof(GroupsRow); }

            private void InitClass()
            {
                this.GroupNameColumn = new DataColumn("GroupName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.GroupNameColumn);
            }
        }

        public partial class GroupsRow : DataRow
        {
            private readonly GroupsDataTable tableGroups;

            internal GroupsRow(DataRowBuilder rb) : base(rb)
            {
                this.tableGroups = (GroupsDataTable)this.Table;
            }

            /// <summary>
            /// As with every string property here, reading a DBNull GroupName throws
            /// InvalidCastException instead of returning null.
            /// </summary>
            public string GroupName
            {
                get { return (string)this[this.tableGroups.GroupNameColumn]; }
                set { this[this.tableGroups.GroupNameColumn] = value; }
            }
        }

        /// <summary>The panels (elements) of the project.</summary>
        public partial class PanelDataTable : TypedTableBase<PanelRow>
        {
            /// <summary>
            /// ID is the integer parent key of Panel_Timber; timbers point at it through
            /// Pan1Referenced.
            /// </summary>
            internal DataColumn IDColumn;
            /// <summary>
            /// PanelID is the string parent key of Panel_Plate; plates point at it through their
            /// own PanelID column.
            /// </summary>
            internal DataColumn PanelIDColumn;
            internal DataColumn NameColumn;
            /// <summary>
            /// Copies is an int here, while Plate.Copies is a short, so each getter must unbox the
            /// exact type its own column stores.
            /// </summary>
            internal DataColumn CopiesColumn;

            public PanelDataTable()
            {
                this.TableName = "Panel";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected override DataTable CreateInstance() { return new PanelDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PanelRow(builder); }
            protected override Type GetRowType() { return typeof(PanelRow); }

            private void InitClass()
            {
                // The column types fixed here decide what the row getters may unbox. ID is created
                // as int, so (int) in PanelRow.ID succeeds, and changing the column to long would
                // make that getter throw.
                this.IDColumn = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.IDColumn);
                this.PanelIDColumn = new DataColumn("PanelID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.PanelIDColumn);
                this.NameColumn = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.NameColumn);
                this.CopiesColumn = new DataColumn("Copies", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.CopiesColumn);
            }
        }

        public partial class PanelRow : DataRow
        {
            private readonly PanelDataTable tablePanel;

            internal PanelRow(DataRowBuilder rb) : base(rb)
            {
                this.tablePanel = (PanelDataTable)this.Table;
            }

            /// <summary>
            /// With no constraint behind Panel_Timber, changing ID runs no cascade. Timbers keep
            /// their old Pan1Referenced value, and their PanelRow then finds no panel or a
            /// different one.
            /// </summary>
            public int ID
            {
                get { return (int)this[this.tablePanel.IDColumn]; }
                set { this[this.tablePanel.IDColumn] = value; }
            }

            /// <summary>
            /// The same holds for PanelID and the plates of Panel_Plate: editing it breaks their
            /// link rather than updating them.
            /// </summary>
            public string PanelID
            {
                get { return (string)this[this.tablePanel.PanelIDColumn]; }
                set { this[this.tablePanel.PanelIDColumn] = value; }
            }

            public string Name
            {
                get { return (string)this[this.tablePanel.NameColumn]; }
                set { this[this.tablePanel.NameColumn] = value; }
            }

            public int Copies
            {
                get { return (int)this[this.tablePanel.CopiesColumn]; }
                set { this[this.tablePanel.CopiesColumn] = value; }
            }
        }

        /// <summary>One row per timber of a panel.</summary>
        public partial class TimberDataTable : TypedTableBase<TimberRow>
        {
            /// <summary>
            /// TimberId is the string parent key of Timber_TimberNCOperation.
            /// </summary>
            internal DataColumn TimberIdColumn;
            /// <summary>
            /// Pan1Referenced holds a Panel ID and is the child column of Panel_Timber.
            /// </summary>
            internal DataColumn Pan1ReferencedColumn;
            /// <summary>
            /// Pan2Referenced is in no relation, so TimberRow.PanelRow follows Pan1Referenced
            /// alone.
            /// </summary>
            internal DataColumn Pan2ReferencedColumn;
            internal DataColumn ArtNrColumn;
            internal DataColumn ArtNrERPColumn;
            internal DataColumn NoteColumn;
            internal DataColumn CodeColumn;
            internal DataColumn ShapeColumn;
            internal DataColumn HColumn;
            internal DataColumn BColumn;
            internal DataColumn LengthColumn;
            internal DataColumn AngleColumn;
            internal DataColumn RotationColumn;
            internal DataColumn CopiesColumn;
            internal DataColumn ProdCopiesColumn;
            /// <summary>
            /// ReflDx is the int child column of TimberIndex_Timber. It must equal a TimberIndex
            /// RefIDx for TimberIndexRow to find a row.
            /// </summary>
            internal DataColumn ReflDxColumn;
            /// <summary>
            /// TimlDx is an int column that takes part in no relation.
            /// </summary>
            internal DataColumn TimlDxColumn;
            internal DataColumn PanelNameColumn;
            internal DataColumn StatusColumn;
            internal DataColumn FileNameColumn;
            /// <summary>
            /// Four ends follow, SL_, SR_, TL_ and TR_. Each has the same eight columns: a string
            /// EndCode and the seven doubles Alfa, Beta, A, B, C, D and Inclin.
            /// </summary>
            internal DataColumn SL_EndCodeColumn;
            internal DataColumn SL_AlfaColumn;
            internal DataColumn SL_BetaColumn;
            internal DataColumn SL_AColumn;
            internal DataColumn SL_BColumn;
            internal DataColumn SL_CColumn;
            internal DataColumn SL_DColumn;
            internal DataColumn SL_InclinColumn;
            /// <summary>
            /// The SR_ block mirrors SL_ column for column, so code that reads one end reads
            /// another by swapping the prefix in the column names.
            /// </summary>
            internal DataColumn SR_EndCodeColumn;
            internal DataColumn SR_AlfaColumn;
            internal DataColumn SR_BetaColumn;
            internal DataColumn SR_AColumn;
            internal DataColumn SR_BColumn;
            internal DataColumn SR_CColumn;
            internal DataColumn SR_DColumn;
            internal DataColumn SR_InclinColumn;
            internal DataColumn TL_EndCodeColumn;
            internal DataColumn TL_AlfaColumn;
            internal DataColumn TL_BetaColumn;
            internal DataColumn TL_AColumn;
            internal DataColumn TL_BColumn;
            internal DataColumn TL_CColumn;
            internal DataColumn TL_DColumn;
            internal DataColumn TL_InclinColumn;
            internal DataColumn TR_EndCodeColumn;
            internal DataColumn TR_AlfaColumn;
            internal DataColumn TR_BetaColumn;
            internal DataColumn TR_AColumn;
            internal DataColumn TR_BColumn;
            internal DataColumn TR_CColumn;
            internal DataColumn TR_DColumn;
            internal DataColumn TR_InclinColumn;
            /// <summary>
            /// The four Str columns hold point and hole lists as single strings. This table stores
            /// them as plain text and checks nothing about their content.
            /// </summary>
            internal DataColumn TopPointStrColumn;
            internal DataColumn SidePointStrColumn;
            internal DataColumn CSPointStrColumn;
            internal DataColumn HolesStrColumn;

            /// <summary>
            /// Row elements of this table are named Timber in the XML.
            /// </summary>
            public TimberDataTable()
            {
                this.TableName = "Timber";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected override DataTable CreateInstance() { return new TimberDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TimberRow(builder); }
            protected override Type GetRowType() { return typeof(TimberRow); }

            /// <summary>
            /// The Columns.Add order below is the table's column order, which is also the order in
            /// which ItemArray reads and writes values.
            /// </summary>
            private void InitClass()
            {
                this.TimberIdColumn = new DataColumn("TimberId", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.TimberIdColumn);
                this.Pan1ReferencedColumn = new DataColumn("Pan1Referenced", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.Pan1ReferencedColumn);
                this.Pan2ReferencedColumn = new DataColumn("Pan2Referenced", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.Pan2ReferencedColumn);
                this.ArtNrColumn = new DataColumn("ArtNr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.ArtNrColumn);
                this.ArtNrERPColumn = new DataColumn("ArtNrERP", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.ArtNrERPColumn);
                this.NoteColumn = new DataColumn("Note", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.NoteColumn);
                this.CodeColumn = new DataColumn("Code", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.CodeColumn);
                this.ShapeColumn = new DataColumn("Shape", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.ShapeColumn);
                this.HColumn = new DataColumn("H", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.HColumn);
                this.BColumn = new DataColumn("B", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.BColumn);
                this.LengthColumn = new DataColumn("Length", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.LengthColumn);
                this.AngleColumn = new DataColumn("Angle", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.AngleColumn);
                this.RotationColumn = new DataColumn("Rotation", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.RotationColumn);
                this.CopiesColumn = new DataColumn("Copies", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.CopiesColumn);
                this.ProdCopiesColumn = new DataColumn("ProdCopies", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.ProdCopiesColumn);
                // ReflDx is added as int to match TimberIndex.RefIDx, as the TimberIndex_Timber
                // relation requires.
                this.ReflDxColumn = new DataColumn("ReflDx", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.ReflDxColumn);
                this.TimlDxColumn = new DataColumn("TimlDx", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.TimlDxColumn);
                this.PanelNameColumn = new DataColumn("PanelName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.PanelNameColumn);
                this.StatusColumn = new DataColumn("Status", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.StatusColumn);
                this.FileNameColumn = new DataColumn("FileName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.FileNameColumn);
                // The end blocks are added after FileName in the order SL_, SR_, TL_, TR_, with
                // eight columns each.
                this.SL_EndCodeColumn = new DataColumn("SL_EndCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.SL_EndCodeColumn);
                this.SL_AlfaColumn = new DataColumn("SL_Alfa", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SL_AlfaColumn);
                this.SL_BetaColumn = new DataColumn("SL_Beta", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SL_BetaColumn);
                this.SL_AColumn = new DataColumn("SL_A", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SL_AColumn);
                this.SL_BColumn = new DataColumn("SL_B", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SL_BColumn);
                this.SL_CColumn = new DataColumn("SL_C", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SL_CColumn);
                this.SL_DColumn = new DataColumn("SL_D", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SL_DColumn);
                this.SL_InclinColumn = new DataColumn("SL_Inclin", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SL_InclinColumn);
                this.SR_EndCodeColumn = new DataColumn("SR_EndCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.SR_EndCodeColumn);
                this.SR_AlfaColumn = new DataColumn("SR_Alfa", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SR_AlfaColumn);
                this.SR_BetaColumn = new DataColumn("SR_Beta", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SR_BetaColumn);
                this.SR_AColumn = new DataColumn("SR_A", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SR_AColumn);
                this.SR_BColumn = new DataColumn("SR_B", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SR_BColumn);
                this.SR_CColumn = new DataColumn("SR_C", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SR_CColumn);
                this.SR_DColumn = new DataColumn("SR_D", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SR_DColumn);
                this.SR_InclinColumn = new DataColumn("SR_Inclin", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.SR_InclinColumn);
                this.TL_EndCodeColumn = new DataColumn("TL_EndCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.TL_EndCodeColumn);
                this.TL_AlfaColumn = new DataColumn("TL_Alfa", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TL_AlfaColumn);
                this.TL_BetaColumn = new DataColumn("TL_Beta", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TL_BetaColumn);
                this.TL_AColumn = new DataColumn("TL_A", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TL_AColumn);
                this.TL_BColumn = new DataColumn("TL_B", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TL_BColumn);
                this.TL_CColumn = new DataColumn("TL_C", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TL_CColumn);
                this.TL_DColumn = new DataColumn("TL_D", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TL_DColumn);
                this.TL_InclinColumn = new DataColumn("TL_Inclin", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TL_InclinColumn);
                this.TR_EndCodeColumn = new DataColumn("TR_EndCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.TR_EndCodeColumn);
                this.TR_AlfaColumn = new DataColumn("TR_Alfa", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TR_AlfaColumn);
                this.TR_BetaColumn = new DataColumn("TR_Beta", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TR_BetaColumn);
                this.TR_AColumn = new DataColumn("TR_A", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TR_AColumn);
                this.TR_BColumn = new DataColumn("TR_B", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TR_BColumn);
                this.TR_CColumn = new DataColumn("TR_C", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TR_CColumn);
                this.TR_DColumn = new DataColumn("TR_D", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TR_DColumn);
                this.TR_InclinColumn = new DataColumn("TR_Inclin", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TR_InclinColumn);
                this.TopPointStrColumn = new DataColumn("TopPointStr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.TopPointStrColumn);
                this.SidePointStrColumn = new DataColumn("SidePointStr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.SidePointStrColumn);
                this.CSPointStrColumn = new DataColumn("CSPointStr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.CSPointStrColumn);
                this.HolesStrColumn = new DataColumn("HolesStr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.HolesStrColumn);
            }
        }

        public partial class TimberRow : DataRow
        {
            private readonly TimberDataTable tableTimber;

            internal TimberRow(DataRowBuilder rb) : base(rb)
            {
                this.tableTimber = (TimberDataTable)this.Table;
            }

            /// <summary>
            /// TimberId is the key GetTimberNCOperationRows matches on. Changing it detaches the
            /// timber from its operations, because no cascade runs.
            /// </summary>
            public string TimberId
            {
                get { return (string)this[this.tableTimber.TimberIdColumn]; }
                set { this[this.tableTimber.TimberIdColumn] = value; }
            }

            /// <summary>
            /// Setting Pan1Referenced to another panel's ID moves the timber to that panel for
            /// PanelRow at once, since the relation looks the parent up by the current value.
            /// </summary>
            public int Pan1Referenced
            {
                get { return (int)this[this.tableTimber.Pan1ReferencedColumn]; }
                set { this[this.tableTimber.Pan1ReferencedColumn] = value; }
            }

            public int Pan2Referenced
            {
                get { return (int)this[this.tableTimber.Pan2ReferencedColumn]; }
                set { this[this.tableTimber.Pan2ReferencedColumn] = value; }
            }

            public string ArtNr
            {
                get { return (string)this[this.tableTimber.ArtNrColumn]; }
                set { this[this.tableTimber.ArtNrColumn] = value; }
            }

            public string Code
            {
                get { return (string)this[this.tableTimber.CodeColumn]; }
                set { this[this.tableTimber.CodeColumn] = value; }
            }

            public double H
            {
                get { return (double)this[this.tableTimber.HColumn]; }
                set { this[this.tableTimber.HColumn] = value; }
            }

            public double B
            {
                get { return (double)this[this.tableTimber.BColumn]; }
                set { this[this.tableTimber.BColumn] = value; }
            }

            public double Length
            {
                get { return (double)this[this.tableTimber.LengthColumn]; }
                set { this[this.tableTimber.LengthColumn] = value; }
            }

            public double Angle
            {
                get { return (double)this[this.tableTimber.AngleColumn]; }
                set { this[this.tableTimber.AngleColumn] = value; }
            }

            public double Rotation
            {
                get { return (double)this[this.tableTimber.RotationColumn]; }
                set { this[this.tableTimber.RotationColumn] = value; }
            }

            /// <summary>
            /// Copies and ProdCopies are ints, and both getters cast the stored object and throw on
            /// DBNull.
            /// </summary>
            public int Copies
            {
                get { return (int)this[this.tableTimber.CopiesColumn]; }
                set { this[this.tableTimber.CopiesColumn] = value; }
            }

            public int ProdCopies
            {
                get { return (int)this[this.tableTimber.ProdCopiesColumn]; }
                set { this[this.tableTimber.ProdCopiesColumn] = value; }
            }

            /// <summary>
            /// ReflDx is the link to TimberIndex that TimberIndexRow below follows.
            /// </summary>
            public int ReflDx
            {
                get { return (int)this[this.tableTimber.ReflDxColumn]; }
                set { this[this.tableTimber.ReflDxColumn] = value; }
            }

            public int TimlDx
            {
                get { return (int)this[this.tableTimber.TimlDxColumn]; }
                set { this[this.tableTimber.TimlDxColumn] = value; }
            }

            public string PanelName
            {
                get { return (string)this[this.tableTimber.PanelNameColumn]; }
                set { this[this.tableTimber.PanelNameColumn] = value; }
            }

            public string Status
            {
                get { return (string)this[this.tableTimber.StatusColumn]; }
                set { this[this.tableTimber.StatusColumn] = value; }
            }

            public string FileName
            {
                get { return (string)this[this.tableTimber.FileNameColumn]; }
                set { this[this.tableTimber.FileNameColumn] = value; }
            }

            /// <summary>
            /// GetParentRow returns the Panel row whose ID equals Pan1Referenced, or null when none
            /// does or when the cell is DBNull. The relation name string must match the one given
            /// in BomDataSet.InitClass.
            /// </summary>
            public PanelRow PanelRow
            {
                get { return (PanelRow)this.GetParentRow(this.Table.ParentRelations["Panel_Timber"]); }
            }

            /// <summary>
            /// This is the same lookup through TimberIndex_Timber: the TimberIndex row whose RefIDx
            /// equals ReflDx, or null while no TimberIndex row carries that number.
            /// </summary>
            public TimberIndexRow TimberIndexRow
            {
                get { return (TimberIndexRow)this.GetParentRow(this.Table.ParentRelations["TimberIndex_Timber"]); }
            }

            /// <summary>
            /// GetChildRows returns an array allocated with the child table's row type, so the cast
            /// to TimberNCOperationRow[] holds. A timber without operations gets an empty array.
            /// </summary>
            public TimberNCOperationRow[] GetTimberNCOperationRows()
            {
                return (TimberNCOperationRow[])this.GetChildRows(this.Table.ChildRelations["Timber_TimberNCOperation"]);
            }
        }

        /// <summary>The stored NC operations of a timber, one row per operation.</summary>
        public partial class TimberNCOperationDataTable : TypedTableBase<TimberNCOperationRow>
        {
            /// <summary>
            /// TimberId is the child column of Timber_TimberNCOperation and repeats the owning
            /// timber's TimberId on each operation row.
            /// </summary>
            internal DataColumn TimberIdColumn;
            internal DataColumn OperationTypeColumn;
            internal DataColumn ReferenceSideColumn;
            internal DataColumn OrientationColumn;
            internal DataColumn LengthXColumn;
            internal DataColumn CrossMeasYColumn;
            internal DataColumn CrossMeasZColumn;
            internal DataColumn AngleColumn;
            internal DataColumn BevelColumn;
            internal DataColumn RotationColumn;
            internal DataColumn TopAngleColumn;
            internal DataColumn LengthColumn;
            internal DataColumn HoleDepthColumn;
            internal DataColumn DrillDiamColumn;
            /// <summary>
            /// OpenLap is the only bool column in the data set.
            /// </summary>
            internal DataColumn OpenLapColumn;

            public TimberNCOperationDataTable()
            {
                this.TableName = "TimberNCOperation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected override DataTable CreateInstance() { return new TimberNCOperationDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TimberNCOperationRow(builder); }
            protected override Type GetRowType() { return typeof(TimberNCOperationRow); }

            private void InitClass()
            {
                this.TimberIdColumn = new DataColumn("TimberId", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.TimberIdColumn);
                this.OperationTypeColumn = new DataColumn("OperationType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.OperationTypeColumn);
                this.ReferenceSideColumn = new DataColumn("ReferenceSide", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.ReferenceSideColumn);
                this.OrientationColumn = new DataColumn("Orientation", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.OrientationColumn);
                this.LengthXColumn = new DataColumn("LengthX", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.LengthXColumn);
                this.CrossMeasYColumn = new DataColumn("CrossMeasY", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.CrossMeasYColumn);
                this.CrossMeasZColumn = new DataColumn("CrossMeasZ", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.CrossMeasZColumn);
                this.AngleColumn = new DataColumn("Angle", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.AngleColumn);
                this.BevelColumn = new DataColumn("Bevel", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.BevelColumn);
                this.RotationColumn = new DataColumn("Rotation", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.RotationColumn);
                this.TopAngleColumn = new DataColumn("TopAngle", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.TopAngleColumn);
                this.LengthColumn = new DataColumn("Length", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.LengthColumn);
                this.HoleDepthColumn = new DataColumn("HoleDepth", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.HoleDepthColumn);
                this.DrillDiamColumn = new DataColumn("DrillDiam", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.DrillDiamColumn);
                this.OpenLapColumn = new DataColumn("OpenLap", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.OpenLapColumn);
            }
        }

        public partial class TimberNCOperationRow : DataRow
        {
            private readonly TimberNCOperationDataTable tableTimberNCOperation;

            internal TimberNCOperationRow(DataRowBuilder rb) : base(rb)
            {
                this.tableTimberNCOperation = (TimberNCOperationDataTable)this.Table;
            }

            public string TimberId
            {
                get { return (string)this[this.tableTimberNCOperation.TimberIdColumn]; }
                set { this[this.tableTimberNCOperation.TimberIdColumn] = value; }
            }

            /// <summary>
            /// OperationType, ReferenceSide and Orientation are plain ints; this table gives their
            /// values no meaning and checks no range.
            /// </summary>
            public int OperationType
            {
                get { return (int)this[this.tableTimberNCOperation.OperationTypeColumn]; }
                set { this[this.tableTimberNCOperation.OperationTypeColumn] = value; }
            }

            public int ReferenceSide
            {
                get { return (int)this[this.tableTimberNCOperation.ReferenceSideColumn]; }
                set { this[this.tableTimberNCOperation.ReferenceSideColumn] = value; }
            }

            public int Orientation
            {
                get { return (int)this[this.tableTimberNCOperation.OrientationColumn]; }
                set { this[this.tableTimberNCOperation.OrientationColumn] = value; }
            }

            public double LengthX
            {
                get { return (double)this[this.tableTimberNCOperation.LengthXColumn]; }
                set { this[this.tableTimberNCOperation.LengthXColumn] = value; }
            }

            public double CrossMeasY
            {
                get { return (double)this[this.tableTimberNCOperation.CrossMeasYColumn]; }
                set { this[this.tableTimberNCOperation.CrossMeasYColumn] = value; }
            }

            public double CrossMeasZ
            {
                get { return (double)this[this.tableTimberNCOperation.CrossMeasZColumn]; }
                set { this[this.tableTimberNCOperation.CrossMeasZColumn] = value; }
            }

            public double Angle
            {
                get { return (double)this[this.tableTimberNCOperation.AngleColumn]; }
                set { this[this.tableTimberNCOperation.AngleColumn] = value; }
            }

            public double Bevel
            {
                get { return (double)this[this.tableTimberNCOperation.BevelColumn]; }
                set { this[this.tableTimberNCOperation.BevelColumn] = value; }
            }

            public double Rotation
            {
                get { return (double)this[this.tableTimberNCOperation.RotationColumn]; }
                set { this[this.tableTimberNCOperation.RotationColumn] = value; }
            }

            public double TopAngle
            {
                get { return (double)this[this.tableTimberNCOperation.TopAngleColumn]; }
                set { this[this.tableTimberNCOperation.TopAngleColumn] = value; }
            }

            public double Length
            {
                get { return (double)this[this.tableTimberNCOperation.LengthColumn]; }
                set { this[this.tableTimberNCOperation.LengthColumn] = value; }
            }

            public double HoleDepth
            {
                get { return (double)this[this.tableTimberNCOperation.HoleDepthColumn]; }
                set { this[this.tableTimberNCOperation.HoleDepthColumn] = value; }
            }

            public double DrillDiam
            {
                get { return (double)this[this.tableTimberNCOperation.DrillDiamColumn]; }
                set { this[this.tableTimberNCOperation.DrillDiamColumn] = value; }
            }

            /// <summary>
            /// OpenLap unboxes a bool, so a DBNull cell throws InvalidCastException rather than
            /// reading as false.
            /// </summary>
            public bool OpenLap
            {
                get { return (bool)this[this.tableTimberNCOperation.OpenLapColumn]; }
                set { this[this.tableTimberNCOperation.OpenLapColumn] = value; }
            }
        }

        /// <summary>One row per plate of a panel.</summary>
        public partial class PlateDataTable : TypedTableBase<PlateRow>
        {
            /// <summary>
            /// PanelID is the string child column of Panel_Plate. It names a panel by that panel's
            /// PanelID, not by its integer ID.
            /// </summary>
            internal DataColumn PanelIDColumn;
            internal DataColumn ArtNrColumn;
            internal DataColumn CodeColumn;
            internal DataColumn BColumn;
            internal DataColumn HColumn;
            /// <summary>
            /// A file fills this column only from an element named exactly Lenght.
            /// </summary>
            internal DataColumn LenghtColumn;
            internal DataColumn ThicknessColumn;
            /// <summary>
            /// Copies is a short in this table, unlike the int Copies of Panel and Timber, so
            /// PlateRow.Copies unboxes a short.
            /// </summary>
            internal DataColumn CopiesColumn;
            internal DataColumn IsRectColumn;
            /// <summary>
            /// PlateShape, PlateHole and PlateDims carry a column with this same name. Matching
            /// their rows to a plate is by value, outside any relation.
            /// </summary>
            internal DataColumn PlateIDColumn;
            /// <summary>
            /// NPoints is an int stored independently of PointsStr and of the PlateShape rows, and
            /// nothing in this table keeps them in step.
            /// </summary>
            internal DataColumn NPointsColumn;
            internal DataColumn PointsStrColumn;
            /// <summary>
            /// RefIDx is the int child column of PlateIndex_Plate.
            /// </summary>
            internal DataColumn RefIDxColumn;
            internal DataColumn HolesStrColumn;
            internal DataColumn LayerColumn;
            internal DataColumn LayerOrdColumn;
            internal DataColumn ArtNrERPColumn;
            internal DataColumn NoteColumn;

            public PlateDataTable()
            {
                this.TableName = "Plate";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected override DataTable CreateInstance() { return new PlateDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlateRow(builder); }
            protected override Type GetRowType() { return typeof(PlateRow); }

            private void InitClass()
            {
                this.PanelIDColumn = new DataColumn("PanelID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.PanelIDColumn);
                this.ArtNrColumn = new DataColumn("ArtNr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.ArtNrColumn);
                this.CodeColumn = new DataColumn("Code", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.CodeColumn);
                this.BColumn = new DataColumn("B", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.BColumn);
                this.HColumn = new DataColumn("H", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.HColumn);
                this.LenghtColumn = new DataColumn("Lenght", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.LenghtColumn);
                this.ThicknessColumn = new DataColumn("Thickness", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.ThicknessColumn);
                // The column is created as short, so values written through PlateRow.Copies must
                // fit in -32768 to 32767.
                this.CopiesColumn = new DataColumn("Copies", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.CopiesColumn);
                this.IsRectColumn = new DataColumn("IsRect", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.IsRectColumn);
                this.PlateIDColumn = new DataColumn("PlateID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.PlateIDColumn);
                this.NPointsColumn = new DataColumn("NPoints", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.NPointsColumn);
                this.PointsStrColumn = new DataColumn("PointsStr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.PointsStrColumn);
                this.RefIDxColumn = new DataColumn("RefIDx", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.RefIDxColumn);
                this.HolesStrColumn = new DataColumn("HolesStr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.HolesStrColumn);
                this.LayerColumn = new DataColumn("Layer", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.LayerColumn);
                this.LayerOrdColumn = new DataColumn("LayerOrd", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.LayerOrdColumn);
                this.ArtNrERPColumn = new DataColumn("ArtNrERP", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.ArtNrERPColumn);
                this.NoteColumn = new DataColumn("Note", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.NoteColumn);
            }
        }

        public partial class PlateRow : DataRow
        {
            private readonly PlateDataTable tablePlate;

            internal PlateRow(DataRowBuilder rb) : base(rb)
            {
                this.tablePlate = (PlateDataTable)this.Table;
            }

            public string PanelID
            {
                get { return (string)this[this.tablePlate.PanelIDColumn]; }
                set { this[this.tablePlate.PanelIDColumn] = value; }
            }

            public string ArtNr
            {
                get { return (string)this[this.tablePlate.ArtNrColumn]; }
                set { this[this.tablePlate.ArtNrColumn] = value; }
            }

            public string Code
            {
                get { return (string)this[this.tablePlate.CodeColumn]; }
                set { this[this.tablePlate.CodeColumn] = value; }
            }

            public double B
            {
                get { return (double)this[this.tablePlate.BColumn]; }
                set { this[this.tablePlate.BColumn] = value; }
            }

            public double H
            {
                get { return (double)this[this.tablePlate.HColumn]; }
                set { this[this.tablePlate.HColumn] = value; }
            }

            public double Lenght
            {
                get { return (double)this[this.tablePlate.LenghtColumn]; }
                set { this[this.tablePlate.LenghtColumn] = value; }
            }

            public double Thickness
            {
                get { return (double)this[this.tablePlate.ThicknessColumn]; }
                set { this[this.tablePlate.ThicknessColumn] = value; }
            }

            /// <summary>
            /// The property returns a short, so a plate count above 32767 cannot be stored here.
            /// </summary>
            public short Copies
            {
                get { return (short)this[this.tablePlate.CopiesColumn]; }
                set { this[this.tablePlate.CopiesColumn] = value; }
            }

            public int IsRect
            {
                get { return (int)this[this.tablePlate.IsRectColumn]; }
                set { this[this.tablePlate.IsRectColumn] = value; }
            }

            public string PlateID
            {
                get { return (string)this[this.tablePlate.PlateIDColumn]; }
                set { this[this.tablePlate.PlateIDColumn] = value; }
            }

            public string PointsStr
            {
                get { return (string)this[this.tablePlate.PointsStrColumn]; }
                set { this[this.tablePlate.PointsStrColumn] = value; }
            }

            /// <summary>
            /// Changing RefIDx moves the plate to another PlateIndex row for PlateIndexRow, or to
            /// none.
            /// </summary>
            public int RefIDx
            {
                get { return (int)this[this.tablePlate.RefIDxColumn]; }
                set { this[this.tablePlate.RefIDxColumn] = value; }
            }

            /// <summary>
            /// Returns the panel whose PanelID string equals this plate's PanelID, or null when no
            /// panel carries that value.
            /// </summary>
            public PanelRow PanelRow
            {
                get { return (PanelRow)this.GetParentRow(this.Table.ParentRelations["Panel_Plate"]); }
            }

            /// <summary>
            /// Returns the PlateIndex row whose RefIDx equals this plate's RefIDx, or null when
            /// there is none.
            /// </summary>
            public PlateIndexRow PlateIndexRow
            {
                get { return (PlateIndexRow)this.GetParentRow(this.Table.ParentRelations["PlateIndex_Plate"]); }
            }
        }

        /// <summary>The outline points of a plate.</summary>
        public partial class PlateShapeDataTable : TypedTableBase<PlateShapeRow>
        {
            /// <summary>
            /// ID is a plain int. PlateShape takes part in no relation, so ID serves as a key for
            /// no lookup here.
            /// </summary>
            internal DataColumn IDColumn;
            internal DataColumn PlateIDColumn;
            internal DataColumn XColumn;
            internal DataColumn YColumn;
            /// <summary>
            /// OrderNum is stored as an int. Rows keep the order in which they were added, and
            /// OrderNum does not reorder them.
            /// </summary>
            internal DataColumn OrderNumColumn;
            internal DataColumn AngleColumn;

            public PlateShapeDataTable()
            {
                this.TableName = "PlateShape";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected override DataTable CreateInstance() { return new PlateShapeDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlateShapeRow(builder); }
            protected override Type GetRowType() { return typeof(PlateShapeRow); }

            private void InitClass()
            {
                this.IDColumn = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.IDColumn);
                this.PlateIDColumn = new DataColumn("PlateID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.PlateIDColumn);
                this.XColumn = new DataColumn("X", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.XColumn);
                this.YColumn = new DataColumn("Y", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.YColumn);
                this.OrderNumColumn = new DataColumn("OrderNum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.OrderNumColumn);
                this.AngleColumn = new DataColumn("Angle", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.AngleColumn);
            }
        }

        public partial class PlateShapeRow : DataRow
        {
            private readonly PlateShapeDataTable tablePlateShape;

            internal PlateShapeRow(DataRowBuilder rb) : base(rb)
            {
                this.tablePlateShape = (PlateShapeDataTable)this.Table;
            }

            public int ID
            {
                get { return (int)this[this.tablePlateShape.IDColumn]; }
                set { this[this.tablePlateShape.IDColumn] = value; }
            }

            public string PlateID
            {
                get { return (string)this[this.tablePlateShape.PlateIDColumn]; }
                set { this[this.tablePlateShape.PlateIDColumn] = value; }
            }

            /// <summary>
            /// X and Y are doubles. As with every typed getter, a DBNull cell throws instead of
            /// reading as 0.
            /// </summary>
            public double X
            {
                get { return (double)this[this.tablePlateShape.XColumn]; }
                set { this[this.tablePlateShape.XColumn] = value; }
            }

            public double Y
            {
                get { return (double)this[this.tablePlateShape.YColumn]; }
                set { this[this.tablePlateShape.YColumn] = value; }
            }

            public int OrderNum
            {
                get { return (int)this[this.tablePlateShape.OrderNumColumn]; }
                set { this[this.tablePlateShape.OrderNumColumn] = value; }
            }

            public double Angle
            {
                get { return (double)this[this.tablePlateShape.AngleColumn]; }
                set { this[this.tablePlateShape.AngleColumn] = value; }
            }
        }

        /// <summary>The holes of a plate.</summary>
        public partial class PlateHoleDataTable : TypedTableBase<PlateHoleRow>
        {
            /// <summary>
            /// PlateHole rows are tied to a plate only by this PlateID string; no relation finds
            /// them.
            /// </summary>
            internal DataColumn PlateIDColumn;
            /// <summary>
            /// HoleN and HoleOrder are two separate ints, and neither is a key here.
            /// </summary>
            internal DataColumn HoleNColumn;
            internal DataColumn XColumn;
            internal DataColumn YColumn;
            internal DataColumn RadiusColumn;
            internal DataColumn HoleOrderColumn;

            public PlateHoleDataTable()
            {
                this.TableName = "PlateHole";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected override DataTable CreateInstance() { return new PlateHoleDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlateHoleRow(builder); }
            protected override Type GetRowType() { return typeof(PlateHoleRow); }

            private void InitClass()
            {
                this.PlateIDColumn = new DataColumn("PlateID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.PlateIDColumn);
                this.HoleNColumn = new DataColumn("HoleN", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.HoleNColumn);
                this.XColumn = new DataColumn("X", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.XColumn);
                this.YColumn = new DataColumn("Y", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.YColumn);
                this.RadiusColumn = new DataColumn("Radius", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.RadiusColumn);
                this.HoleOrderColumn = new DataColumn("HoleOrder", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.HoleOrderColumn);
            }
        }

        public partial class PlateHoleRow : DataRow
        {
            private readonly PlateHoleDataTable tablePlateHole;

            internal PlateHoleRow(DataRowBuilder rb) : base(rb)
            {
                this.tablePlateHole = (PlateHoleDataTable)this.Table;
            }

            public string PlateID
            {
                get { return (string)this[this.tablePlateHole.PlateIDColumn]; }
                set { this[this.tablePlateHole.PlateIDColumn] = value; }
            }

            public int HoleN
            {
                get { return (int)this[this.tablePlateHole.HoleNColumn]; }
                set { this[this.tablePlateHole.HoleNColumn] = value; }
            }

            public double X
            {
                get { return (double)this[this.tablePlateHole.XColumn]; }
                set { this[this.tablePlateHole.XColumn] = value; }
            }

            public double Y
            {
                get { return (double)this[this.tablePlateHole.YColumn]; }
                set { this[this.tablePlateHole.YColumn] = value; }
            }

            public double Radius
            {
                get { return (double)this[this.tablePlateHole.RadiusColumn]; }
                set { this[this.tablePlateHole.RadiusColumn] = value; }
            }

            public int HoleOrder
            {
                get { return (int)this[this.tablePlateHole.HoleOrderColumn]; }
                set { this[this.tablePlateHole.HoleOrderColumn] = value; }
            }
        }

        /// <summary>The dimensions written on a plate drawing.</summary>
        public partial class PlateDimsDataTable : TypedTableBase<PlateDimsRow>
        {
            /// <summary>
            /// Each dimension row is a PlateID, an int Side and an int Value.
            /// </summary>
            internal DataColumn PlateIDColumn;
            internal DataColumn SideColumn;
            internal DataColumn ValueColumn;

            public PlateDimsDataTable()
            {
                this.TableName = "PlateDims";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected override DataTable CreateInstance() { return new PlateDimsDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlateDimsRow(builder); }
            protected override Type GetRowType() { return typeof(PlateDimsRow); }

            private void InitClass()
            {
                this.PlateIDColumn = new DataColumn("PlateID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.PlateIDColumn);
                this.SideColumn = new DataColumn("Side", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.SideColumn);
                // Value is an int, so a dimension read from a file must be written as a whole
                // number to load into this column.
                this.ValueColumn = new DataColumn("Value", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.ValueColumn);
            }
        }

        public partial class PlateDimsRow : DataRow
        {
            private readonly PlateDimsDataTable tablePlateDims;

            internal PlateDimsRow(DataRowBuilder rb) : base(rb)
            {
                this.tablePlateDims = (PlateDimsDataTable)this.Table;
            }

            public string PlateID
            {
                get { return (string)this[this.tablePlateDims.PlateIDColumn]; }
                set { this[this.tablePlateDims.PlateIDColumn] = value; }
            }

            public int Side
            {
                get { return (int)this[this.tablePlateDims.SideColumn]; }
                set { this[this.tablePlateDims.SideColumn] = value; }
            }

            /// <summary>
            /// The property returns an int, so a fractional size cannot be stored in this column.
            /// </summary>
            public int Value
            {
                get { return (int)this[this.tablePlateDims.ValueColumn]; }
                set { this[this.tablePlateDims.ValueColumn] = value; }
            }
        }

        /// <summary>One row per timber group that qBom numbers, with its pictures.</summary>
        public partial class TimberIndexDataTable : TypedTableBase<TimberIndexRow>
        {
            /// <summary>
            /// RefIDx is the int parent key of TimberIndex_Timber. With no unique constraint, two
            /// index rows may share a number.
            /// </summary>
            internal DataColumn RefIDxColumn;
            /// <summary>
            /// The three picture columns hold byte arrays, which the data set writes to XML as
            /// base64 text.
            /// </summary>
            internal DataColumn ImageTopColumn;
            internal DataColumn ImageSideColumn;
            internal DataColumn ImageCSColumn;
            internal DataColumn EndCodesColumn;
            internal DataColumn NoCSColumn;

            public TimberIndexDataTable()
            {
                this.TableName = "TimberIndex";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Creates, fills and adds a row in one call and returns it, so the new row's RefIDx is
            /// at once visible to timbers whose ReflDx matches.
            /// </summary>
            public TimberIndexRow AddTimberIndexRow(int RefIDx, byte[] ImageTop, byte[] ImageSide, byte[] ImageCS, string EndCodes, short NoCS)
            {
                TimberIndexRow rowTimberIndex = (TimberIndexRow)this.NewRow();
                // ItemArray assigns by position, so this array must follow the Columns.Add order
                // in InitClass: RefIDx, ImageTop, ImageSide, ImageCS, EndCodes, NoCS.
                rowTimberIndex.ItemArray = new object[] { RefIDx, ImageTop, ImageSide, ImageCS, EndCodes, NoCS };
                // Rows.Add attaches the row. With no unique constraint on RefIDx, adding a second
                // row with a number already in use does not throw.
                this.Rows.Add(rowTimberIndex);
                return rowTimberIndex;
            }

            protected override DataTable CreateInstance() { return new TimberIndexDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TimberIndexRow(builder); }
            protected override Type GetRowType() { return typeof(TimberIndexRow); }

            private void InitClass()
            {
                this.RefIDxColumn = new DataColumn("RefIDx", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.RefIDxColumn);
                this.ImageTopColumn = new DataColumn("ImageTop", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.ImageTopColumn);
                this.ImageSideColumn = new DataColumn("ImageSide", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.ImageSideColumn);
                this.ImageCSColumn = new DataColumn("ImageCS", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.ImageCSColumn);
                this.EndCodesColumn = new DataColumn("EndCodes", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.EndCodesColumn);
                // NoCS is created as short to match the NoCS parameter of AddTimberIndexRow and
                // the NoCS property.
                this.NoCSColumn = new DataColumn("NoCS", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.NoCSColumn);
            }
        }

        public partial class TimberIndexRow : DataRow
        {
            private readonly TimberIndexDataTable tableTimberIndex;

            internal TimberIndexRow(DataRowBuilder rb) : base(rb)
            {
                this.tableTimberIndex = (TimberIndexDataTable)this.Table;
            }

            public int RefIDx
            {
                get { return (int)this[this.tableTimberIndex.RefIDxColumn]; }
                set { this[this.tableTimberIndex.RefIDxColumn] = value; }
            }

            public byte[] ImageTop
            {
                get { return this.IsNull(this.tableTimberIndex.ImageTopColumn) ? null : (byte[])this[this.tableTimberIndex.ImageTopColumn]; }
                set { this[this.tableTimberIndex.ImageTopColumn] = value; }
            }

            public byte[] ImageSide
            {
                get { return this.IsNull(this.tableTimberIndex.ImageSideColumn) ? null : (byte[])this[this.tableTimberIndex.ImageSideColumn]; }
                set { this[this.tableTimberIndex.ImageSideColumn] = value; }
            }

            public byte[] ImageCS
            {
                get { return this.IsNull(this.tableTimberIndex.ImageCSColumn) ? null : (byte[])this[this.tableTimberIndex.ImageCSColumn]; }
                set { this[this.tableTimberIndex.ImageCSColumn] = value; }
            }

            /// <summary>
            /// EndCodes is a plain string, and a DBNull cell throws on read.
            /// </summary>
            public string EndCodes
            {
                get { return (string)this[this.tableTimberIndex.EndCodesColumn]; }
                set { this[this.tableTimberIndex.EndCodesColumn] = value; }
            }

            public short NoCS
            {
                get { return (short)this[this.tableTimberIndex.NoCSColumn]; }
                set { this[this.tableTimberIndex.NoCSColumn] = value; }
            }
        }

        /// <summary>One row per plate group that qBom numbers, with its picture.</summary>
        public partial class PlateIndexDataTable : TypedTableBase<PlateIndexRow>
        {
            /// <summary>
            /// RefIDx is the int parent key of PlateIndex_Plate.
            /// </summary>
            internal DataColumn RefIDxColumn;
            internal DataColumn ImageColumn;

            public PlateIndexDataTable()
            {
                this.TableName = "PlateIndex";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Creates, fills and adds an index row in one call. Plates whose RefIDx equals the
            /// number then find it through PlateIndexRow.
            /// </summary>
            public PlateIndexRow AddPlateIndexRow(int RefIDx, byte[] Image)
            {
                PlateIndexRow rowPlateIndex = (PlateIndexRow)this.NewRow();
                // Values are assigned by position: RefIDx first, then Image, in the order
                // InitClass adds the columns.
                rowPlateIndex.ItemArray = new object[] { RefIDx, Image };
                this.Rows.Add(rowPlateIndex);
                return rowPlateIndex;
            }

            protected override DataTable CreateInstance() { return new PlateIndexDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlateIndexRow(builder); }
            protected override Type GetRowType() { return typeof(PlateIndexRow); }

            private void InitClass()
            {
                this.RefIDxColumn = new DataColumn("RefIDx", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.RefIDxColumn);
                // Like the timber pictures, this byte[] column is written to XML as base64 text.
                this.ImageColumn = new DataColumn("Image", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.ImageColumn);
            }
        }

        public partial class PlateIndexRow : DataRow
        {
            private readonly PlateIndexDataTable tablePlateIndex;

            internal PlateIndexRow(DataRowBuilder rb) : base(rb)
            {
                this.tablePlateIndex = (PlateIndexDataTable)this.Table;
            }

            public int RefIDx
            {
                get { return (int)this[this.tablePlateIndex.RefIDxColumn]; }
                set { this[this.tablePlateIndex.RefIDxColumn] = value; }
            }

            public byte[] Image
            {
                get { return this.IsNull(this.tablePlateIndex.ImageColumn) ? null : (byte[])this[this.tablePlateIndex.ImageColumn]; }
                set { this[this.tablePlateIndex.ImageColumn] = value; }
            }
        }

        /// <summary>The data version of the file.</summary>
        public partial class AppDataDataTable : TypedTableBase<AppDataRow>
        {
            /// <summary>
            /// BOMDataVersion is the table's only column, and it holds a string.
            /// </summary>
            internal DataColumn BOMDataVersionColumn;

            public AppDataDataTable()
            {
                this.TableName = "AppData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected override DataTable CreateInstance() { return new AppDataDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AppDataRow(builder); }
            protected override Type GetRowType() { return typeof(AppDataRow); }

            private void InitClass()
            {
                // No default is set, so a file without this element leaves the cell DBNull.
                this.BOMDataVersionColumn = new DataColumn("BOMDataVersion", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.BOMDataVersionColumn);
            }
        }

        public partial class AppDataRow : DataRow
        {
            private readonly AppDataDataTable tableAppData;

            internal AppDataRow(DataRowBuilder rb) : base(rb)
            {
                this.tableAppData = (AppDataDataTable)this.Table;
            }

            /// <summary>
            /// Reading a value the file lacks throws InvalidCastException, since the getter casts
            /// DBNull to string, so check IsNull("BOMDataVersion") before reading.
            /// </summary>
            public string BOMDataVersion
            {
                get { return (string)this[this.tableAppData.BOMDataVersionColumn]; }
                set { this[this.tableAppData.BOMDataVersionColumn] = value; }
            }
        }
    }
}
