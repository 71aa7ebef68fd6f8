using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELDAREX.NCData
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Columns bind by DataPropertyName; renaming dataset fields silently empties those cells.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.btnCreate = new Button();
			this.errorProvider1 = new ErrorProvider(this.components);
			this.groupBox3 = new GroupBox();
			this.txtDataVersion = new TextBox();
			this.lblDataVersion = new Label();
			this.label7 = new Label();
			this.txtProjNR = new TextBox();
			this.txtOnder = new TextBox();
			this.label4 = new Label();
			this.label2 = new Label();
			this.txtProjName = new TextBox();
			this.btnBrowse = new Button();
			this.txtFile = new TextBox();
			this.label1 = new Label();
			this.butClose = new Button();
			this.label6 = new Label();
			this.lblError = new Label();
			this.picLogo2 = new PictureBox();
			this.groupBox5 = new GroupBox();
			this.chkBWPLX = new CheckBox();
			this.chkCSVPlates = new CheckBox();
			this.chkHaMCSV = new CheckBox();
			this.chkD2MBTL = new CheckBox();
			this.chkSCM = new CheckBox();
			this.chkBVX4 = new CheckBox();
			this.chkHBVX2 = new CheckBox();
			this.tbcData = new TabControl();
			this.tbpTimbers = new TabPage();
			this.groupBox4 = new GroupBox();
			this.chkUsePrinterTool = new CheckBox();
			this.grpPreview = new GroupBox();
			this.label8 = new Label();
			this.picCSView = new PictureBox();
			this.picTopView = new PictureBox();
			this.label3 = new Label();
			this.picSideView = new PictureBox();
			this.label5 = new Label();
			this.btnDeselectAll = new Button();
			this.btnSelectAll = new Button();
			this.groupBox2 = new GroupBox();
			this.radioSepTimbers = new RadioButton();
			this.radioByPanelJoin = new RadioButton();
			this.radioByPanel = new RadioButton();
			this.radioAllPanels = new RadioButton();
			this.groupBox1 = new GroupBox();
			this.radioLongFirst = new RadioButton();
			this.radioShortFirst = new RadioButton();
			this.dataGridView1 = new DataGridView();
			this.Copies = new DataGridViewTextBoxColumn();
			this.ArtNr = new DataGridViewTextBoxColumn();
			this.Section = new DataGridViewTextBoxColumn();
			this.Code = new DataGridViewTextBoxColumn();
			this.Length = new DataGridViewTextBoxColumn();
			this.PanelName = new DataGridViewTextBoxColumn();
			this.Status = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.panelNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.timberRowBindingSource = new BindingSource(this.components);
			this.treeView1 = new TreeView();
			this.tbpPlates = new TabPage();
			this.groupBox6 = new GroupBox();
			this.picPlateSideView = new PictureBox();
			this.cmdPlatesDeselectAll = new Button();
			this.cmdPlatesSelectAll = new Button();
			this.groupBox7 = new GroupBox();
			this.rbByPanelJoined = new RadioButton();
			this.rbByPanel = new RadioButton();
			this.rbAllPanels = new RadioButton();
			this.groupBox8 = new GroupBox();
			this.rbLongFirst = new RadioButton();
			this.rbShortFirst = new RadioButton();
			this.dgvPlates = new DataGridView();
			this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			this.RefIDx = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
			this.H = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
			this.panelIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.artNrDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.codeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.bDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.hDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.lenghtDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.copiesDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.isRectDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.plateIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.nPointsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.pointsStrDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.refIDxDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.holesStrDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.xDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.yDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.zDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.angleDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.layerDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.layerOrdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.areaBruttoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.areaNettoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.artNrERPDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.noteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.panelRowDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.plateIndexRowDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.rowErrorDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.rowStateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.tableDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.hasErrorsDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
			this.plateRowBindingSource = new BindingSource(this.components);
			this.tvPlates = new TreeView();
			this.btnLicense = new Button();
			((ISupportInitialize)this.errorProvider1).BeginInit();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)this.picLogo2).BeginInit();
			this.groupBox5.SuspendLayout();
			this.tbcData.SuspendLayout();
			this.tbpTimbers.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.grpPreview.SuspendLayout();
			((ISupportInitialize)this.picCSView).BeginInit();
			((ISupportInitialize)this.picTopView).BeginInit();
			((ISupportInitialize)this.picSideView).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			((ISupportInitialize)this.timberRowBindingSource).BeginInit();
			this.tbpPlates.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((ISupportInitialize)this.picPlateSideView).BeginInit();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((ISupportInitialize)this.dgvPlates).BeginInit();
			((ISupportInitialize)this.plateRowBindingSource).BeginInit();
			this.SuspendLayout();
			// 
			// btnCreate
			// 
			this.btnCreate.Enabled = false;
			this.btnCreate.Location = new Point(550, 667);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new Size(84, 32);
			this.btnCreate.TabIndex = 4;
			this.btnCreate.Text = "Create";
			this.btnCreate.UseVisualStyleBackColor = true;
			this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtDataVersion);
			this.groupBox3.Controls.Add(this.lblDataVersion);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.txtProjNR);
			this.groupBox3.Controls.Add(this.txtOnder);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.txtProjName);
			this.groupBox3.Controls.Add(this.btnBrowse);
			this.groupBox3.Controls.Add(this.txtFile);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Location = new Point(12, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(731, 100);
			this.groupBox3.TabIndex = 20;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Project settings";
			// 
			// txtDataVersion
			// 
			this.txtDataVersion.Enabled = false;
			this.txtDataVersion.Location = new Point(444, 71);
			this.txtDataVersion.Name = "txtDataVersion";
			this.txtDataVersion.ReadOnly = true;
			this.txtDataVersion.Size = new Size(280, 20);
			this.txtDataVersion.TabIndex = 30;
			// 
			// lblDataVersion
			// 
			this.lblDataVersion.AutoSize = true;
			this.lblDataVersion.Location = new Point(373, 74);
			this.lblDataVersion.Name = "lblDataVersion";
			this.lblDataVersion.Size = new Size(67, 13);
			this.lblDataVersion.TabIndex = 29;
			this.lblDataVersion.Text = "Data version";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(373, 48);
			this.label7.Name = "label7";
			this.label7.Size = new Size(44, 13);
			this.label7.TabIndex = 28;
			this.label7.Text = "Number";
			// 
			// txtProjNR
			// 
			this.txtProjNR.Location = new Point(444, 45);
			this.txtProjNR.Name = "txtProjNR";
			this.txtProjNR.Size = new Size(280, 20);
			this.txtProjNR.TabIndex = 27;
			// 
			// txtOnder
			// 
			this.txtOnder.Location = new Point(73, 71);
			this.txtOnder.Name = "txtOnder";
			this.txtOnder.Size = new Size(287, 20);
			this.txtOnder.TabIndex = 25;
			this.txtOnder.TextChanged += new EventHandler(this.txtOnder_TextChanged);
			this.txtOnder.Validating += new CancelEventHandler(this.txtOnder_Validating);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(11, 74);
			this.label4.Name = "label4";
			this.label4.Size = new Size(56, 13);
			this.label4.TabIndex = 24;
			this.label4.Text = "Onderdeel";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(9, 48);
			this.label2.Name = "label2";
			this.label2.Size = new Size(40, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = "Project";
			// 
			// txtProjName
			// 
			this.txtProjName.Location = new Point(73, 45);
			this.txtProjName.Name = "txtProjName";
			this.txtProjName.Size = new Size(287, 20);
			this.txtProjName.TabIndex = 22;
			this.txtProjNR.TextChanged += new EventHandler(this.txtProjNR_TextChanged);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new Point(655, 17);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new Size(69, 23);
			this.btnBrowse.TabIndex = 21;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			// 
			// txtFile
			// 
			this.txtFile.Location = new Point(73, 19);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new Size(576, 20);
			this.txtFile.TabIndex = 20;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(9, 21);
			this.label1.Name = "label1";
			this.label1.Size = new Size(46, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "Data file";
			// 
			// butClose
			// 
			this.butClose.DialogResult = DialogResult.Cancel;
			this.butClose.Location = new Point(640, 667);
			this.butClose.Name = "butClose";
			this.butClose.Size = new Size(84, 32);
			this.butClose.TabIndex = 21;
			this.butClose.Text = "Close";
			this.butClose.UseVisualStyleBackColor = true;
			this.butClose.Click += new EventHandler(this.butClose_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(921, 483);
			this.label6.Name = "label6";
			this.label6.Size = new Size(0, 13);
			this.label6.TabIndex = 23;
			// 
			// lblError
			// 
			this.lblError.AutoSize = true;
			this.lblError.Location = new Point(88, 677);
			this.lblError.Name = "lblError";
			this.lblError.Size = new Size(0, 13);
			this.lblError.TabIndex = 24;
			// 
			// picLogo2
			// 
			this.picLogo2.Image = (Image)resources.GetObject("picLogo2.Image");
			this.picLogo2.Location = new Point(1061, 655);
			this.picLogo2.Name = "picLogo2";
			this.picLogo2.Size = new Size(201, 50);
			this.picLogo2.SizeMode = PictureBoxSizeMode.Zoom;
			this.picLogo2.TabIndex = 22;
			this.picLogo2.TabStop = false;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.chkBWPLX);
			this.groupBox5.Controls.Add(this.chkCSVPlates);
			this.groupBox5.Controls.Add(this.chkHaMCSV);
			this.groupBox5.Controls.Add(this.chkD2MBTL);
			this.groupBox5.Controls.Add(this.chkSCM);
			this.groupBox5.Controls.Add(this.chkBVX4);
			this.groupBox5.Controls.Add(this.chkHBVX2);
			this.groupBox5.Location = new Point(750, 3);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new Size(512, 100);
			this.groupBox5.TabIndex = 27;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Output formats";
			// 
			// chkBWPLX
			// 
			this.chkBWPLX.AutoSize = true;
			this.chkBWPLX.Enabled = false;
			this.chkBWPLX.Location = new Point(246, 23);
			this.chkBWPLX.Name = "chkBWPLX";
			this.chkBWPLX.Size = new Size(46, 17);
			this.chkBWPLX.TabIndex = 6;
			this.chkBWPLX.Text = "PLX";
			this.chkBWPLX.UseVisualStyleBackColor = true;
			// 
			// chkCSVPlates
			// 
			this.chkCSVPlates.AutoSize = true;
			this.chkCSVPlates.Enabled = false;
			this.chkCSVPlates.Location = new Point(246, 73);
			this.chkCSVPlates.Name = "chkCSVPlates";
			this.chkCSVPlates.Size = new Size(84, 17);
			this.chkCSVPlates.TabIndex = 5;
			this.chkCSVPlates.Text = "CSV (plates)";
			this.chkCSVPlates.UseVisualStyleBackColor = true;
			// 
			// chkHaMCSV
			// 
			this.chkHaMCSV.AutoSize = true;
			this.chkHaMCSV.Enabled = false;
			this.chkHaMCSV.Location = new Point(7, 23);
			this.chkHaMCSV.Name = "chkHaMCSV";
			this.chkHaMCSV.Size = new Size(47, 17);
			this.chkHaMCSV.TabIndex = 4;
			this.chkHaMCSV.Text = "CSV";
			this.chkHaMCSV.UseVisualStyleBackColor = true;
			// 
			// chkD2MBTL
			// 
			this.chkD2MBTL.AutoSize = true;
			this.chkD2MBTL.Enabled = false;
			this.chkD2MBTL.Location = new Point(7, 73);
			this.chkD2MBTL.Name = "chkD2MBTL";
			this.chkD2MBTL.Size = new Size(53, 17);
			this.chkD2MBTL.TabIndex = 3;
			this.chkD2MBTL.Text = "BTLX";
			this.chkD2MBTL.UseVisualStyleBackColor = true;
			// 
			// chkSCM
			// 
			this.chkSCM.AutoSize = true;
			this.chkSCM.Enabled = false;
			this.chkSCM.Location = new Point(246, 47);
			this.chkSCM.Name = "chkSCM";
			this.chkSCM.Size = new Size(84, 17);
			this.chkSCM.TabIndex = 2;
			this.chkSCM.Text = "DXF (plates)";
			this.chkSCM.UseVisualStyleBackColor = true;
			// 
			// chkBVX4
			// 
			this.chkBVX4.AutoSize = true;
			this.chkBVX4.Enabled = false;
			this.chkBVX4.Location = new Point(7, 48);
			this.chkBVX4.Name = "chkBVX4";
			this.chkBVX4.Size = new Size(47, 17);
			this.chkBVX4.TabIndex = 1;
			this.chkBVX4.Text = "BVX";
			this.chkBVX4.UseVisualStyleBackColor = true;
			// 
			// chkHBVX2
			// 
			this.chkHBVX2.AutoSize = true;
			this.chkHBVX2.Enabled = false;
			this.chkHBVX2.Location = new Point(373, 23);
			this.chkHBVX2.Name = "chkHBVX2";
			this.chkHBVX2.Size = new Size(65, 17);
			this.chkHBVX2.TabIndex = 0;
			this.chkHBVX2.Text = "BVX 2.0";
			this.chkHBVX2.UseVisualStyleBackColor = true;
			this.chkHBVX2.Visible = false;
			// 
			// tbcData
			// 
			this.tbcData.Controls.Add(this.tbpTimbers);
			this.tbcData.Controls.Add(this.tbpPlates);
			this.tbcData.Location = new Point(12, 110);
			this.tbcData.Name = "tbcData";
			this.tbcData.SelectedIndex = 0;
			this.tbcData.Size = new Size(1250, 543);
			this.tbcData.TabIndex = 28;
			// 
			// tbpTimbers
			// 
			this.tbpTimbers.BackColor = SystemColors.Control;
			this.tbpTimbers.Controls.Add(this.groupBox4);
			this.tbpTimbers.Controls.Add(this.grpPreview);
			this.tbpTimbers.Controls.Add(this.btnDeselectAll);
			this.tbpTimbers.Controls.Add(this.btnSelectAll);
			this.tbpTimbers.Controls.Add(this.groupBox2);
			this.tbpTimbers.Controls.Add(this.groupBox1);
			this.tbpTimbers.Controls.Add(this.dataGridView1);
			this.tbpTimbers.Controls.Add(this.treeView1);
			this.tbpTimbers.Location = new Point(4, 22);
			this.tbpTimbers.Name = "tbpTimbers";
			this.tbpTimbers.Padding = new Padding(3);
			this.tbpTimbers.Size = new Size(1242, 517);
			this.tbpTimbers.TabIndex = 0;
			this.tbpTimbers.Text = "Timbers";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.chkUsePrinterTool);
			this.groupBox4.Location = new Point(10, 459);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(159, 49);
			this.groupBox4.TabIndex = 34;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Other settings";
			// 
			// chkUsePrinterTool
			// 
			this.chkUsePrinterTool.AutoSize = true;
			this.chkUsePrinterTool.Location = new Point(7, 19);
			this.chkUsePrinterTool.Name = "chkUsePrinterTool";
			this.chkUsePrinterTool.Size = new Size(97, 17);
			this.chkUsePrinterTool.TabIndex = 0;
			this.chkUsePrinterTool.Text = "Use printer tool";
			this.chkUsePrinterTool.UseVisualStyleBackColor = true;
			// 
			// grpPreview
			// 
			this.grpPreview.BackColor = Color.Transparent;
			this.grpPreview.Controls.Add(this.label8);
			this.grpPreview.Controls.Add(this.picCSView);
			this.grpPreview.Controls.Add(this.picTopView);
			this.grpPreview.Controls.Add(this.label3);
			this.grpPreview.Controls.Add(this.picSideView);
			this.grpPreview.Controls.Add(this.label5);
			this.grpPreview.Location = new Point(182, 372);
			this.grpPreview.Name = "grpPreview";
			this.grpPreview.Size = new Size(1054, 136);
			this.grpPreview.TabIndex = 33;
			this.grpPreview.TabStop = false;
			this.grpPreview.Text = "Preview";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(59, 17);
			this.label8.Name = "label8";
			this.label8.Size = new Size(46, 13);
			this.label8.TabIndex = 16;
			this.label8.Text = "CS view";
			// 
			// picCSView
			// 
			this.picCSView.BackColor = Color.White;
			this.picCSView.BorderStyle = BorderStyle.FixedSingle;
			this.picCSView.Location = new Point(6, 33);
			this.picCSView.Name = "picCSView";
			this.picCSView.Size = new Size(147, 78);
			this.picCSView.SizeMode = PictureBoxSizeMode.Zoom;
			this.picCSView.TabIndex = 15;
			this.picCSView.TabStop = false;
			this.picCSView.Click += new EventHandler(this.picCSView_Click);
			// 
			// picTopView
			// 
			this.picTopView.BackColor = Color.White;
			this.picTopView.BorderStyle = BorderStyle.FixedSingle;
			this.picTopView.Location = new Point(159, 33);
			this.picTopView.Name = "picTopView";
			this.picTopView.Size = new Size(430, 78);
			this.picTopView.SizeMode = PictureBoxSizeMode.Zoom;
			this.picTopView.TabIndex = 14;
			this.picTopView.TabStop = false;
			this.picTopView.Click += new EventHandler(this.picTopView_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(356, 17);
			this.label3.Name = "label3";
			this.label3.Size = new Size(51, 13);
			this.label3.TabIndex = 13;
			this.label3.Text = "Top view";
			// 
			// picSideView
			// 
			this.picSideView.BackColor = Color.White;
			this.picSideView.BorderStyle = BorderStyle.FixedSingle;
			this.picSideView.Location = new Point(595, 33);
			this.picSideView.Name = "picSideView";
			this.picSideView.Size = new Size(459, 78);
			this.picSideView.SizeMode = PictureBoxSizeMode.Zoom;
			this.picSideView.TabIndex = 14;
			this.picSideView.TabStop = false;
			this.picSideView.Click += new EventHandler(this.picSideView_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = Color.Transparent;
			this.label5.Location = new Point(815, 17);
			this.label5.Name = "label5";
			this.label5.Size = new Size(53, 13);
			this.label5.TabIndex = 13;
			this.label5.Text = "Side view";
			// 
			// btnDeselectAll
			// 
			this.btnDeselectAll.Enabled = false;
			this.btnDeselectAll.Location = new Point(101, 306);
			this.btnDeselectAll.Name = "btnDeselectAll";
			this.btnDeselectAll.Size = new Size(59, 25);
			this.btnDeselectAll.TabIndex = 31;
			this.btnDeselectAll.Text = "Deselect All";
			this.btnDeselectAll.UseVisualStyleBackColor = true;
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Enabled = false;
			this.btnSelectAll.Location = new Point(7, 306);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new Size(59, 25);
			this.btnSelectAll.TabIndex = 32;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioSepTimbers);
			this.groupBox2.Controls.Add(this.radioByPanelJoin);
			this.groupBox2.Controls.Add(this.radioByPanel);
			this.groupBox2.Controls.Add(this.radioAllPanels);
			this.groupBox2.Location = new Point(8, 388);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(161, 65);
			this.groupBox2.TabIndex = 30;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Grouping";
			// 
			// radioSepTimbers
			// 
			this.radioSepTimbers.AutoSize = true;
			this.radioSepTimbers.Enabled = false;
			this.radioSepTimbers.Location = new Point(78, 14);
			this.radioSepTimbers.Name = "radioSepTimbers";
			this.radioSepTimbers.Size = new Size(83, 17);
			this.radioSepTimbers.TabIndex = 3;
			this.radioSepTimbers.Text = "Sep. timbers";
			this.radioSepTimbers.UseVisualStyleBackColor = true;
			this.radioSepTimbers.Click += new EventHandler(this.radioChanged);
			// 
			// radioByPanelJoin
			// 
			this.radioByPanelJoin.AutoSize = true;
			this.radioByPanelJoin.Enabled = false;
			this.radioByPanelJoin.Location = new Point(4, 39);
			this.radioByPanelJoin.Name = "radioByPanelJoin";
			this.radioByPanelJoin.Size = new Size(66, 17);
			this.radioByPanelJoin.TabIndex = 2;
			this.radioByPanelJoin.Text = "By panel";
			this.radioByPanelJoin.UseVisualStyleBackColor = true;
			this.radioByPanelJoin.Click += new EventHandler(this.radioChanged);
			// 
			// radioByPanel
			// 
			this.radioByPanel.AutoSize = true;
			this.radioByPanel.Enabled = false;
			this.radioByPanel.Location = new Point(78, 39);
			this.radioByPanel.Name = "radioByPanel";
			this.radioByPanel.Size = new Size(90, 17);
			this.radioByPanel.TabIndex = 1;
			this.radioByPanel.Text = "Sep. by panel";
			this.radioByPanel.UseVisualStyleBackColor = true;
			this.radioByPanel.Click += new EventHandler(this.radioChanged);
			// 
			// radioAllPanels
			// 
			this.radioAllPanels.AutoSize = true;
			this.radioAllPanels.Enabled = false;
			this.radioAllPanels.Location = new Point(4, 14);
			this.radioAllPanels.Name = "radioAllPanels";
			this.radioAllPanels.Size = new Size(68, 17);
			this.radioAllPanels.TabIndex = 0;
			this.radioAllPanels.Text = "By timber";
			this.radioAllPanels.UseVisualStyleBackColor = true;
			this.radioAllPanels.Click += new EventHandler(this.radioChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioLongFirst);
			this.groupBox1.Controls.Add(this.radioShortFirst);
			this.groupBox1.Location = new Point(9, 342);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(160, 40);
			this.groupBox1.TabIndex = 29;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Order Selection";
			// 
			// radioLongFirst
			// 
			this.radioLongFirst.AutoSize = true;
			this.radioLongFirst.Enabled = false;
			this.radioLongFirst.Location = new Point(78, 17);
			this.radioLongFirst.Name = "radioLongFirst";
			this.radioLongFirst.Size = new Size(68, 17);
			this.radioLongFirst.TabIndex = 0;
			this.radioLongFirst.Text = "Long first";
			this.radioLongFirst.UseVisualStyleBackColor = true;
			// 
			// radioShortFirst
			// 
			this.radioShortFirst.AutoSize = true;
			this.radioShortFirst.Enabled = false;
			this.radioShortFirst.Location = new Point(3, 19);
			this.radioShortFirst.Name = "radioShortFirst";
			this.radioShortFirst.Size = new Size(69, 17);
			this.radioShortFirst.TabIndex = 0;
			this.radioShortFirst.Text = "Short first";
			this.radioShortFirst.UseVisualStyleBackColor = true;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
				this.Copies,
				this.ArtNr,
				this.Section,
				this.Code,
				this.Length,
				this.PanelName,
				this.Status,
				this.dataGridViewTextBoxColumn1,
				this.panelNameDataGridViewTextBoxColumn});
			this.dataGridView1.DataSource = this.timberRowBindingSource;
			this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridView1.Location = new Point(182, 6);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersWidth = 82;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new Size(1054, 356);
			this.dataGridView1.TabIndex = 28;
			this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
			// 
			// Copies
			// 
			this.Copies.DataPropertyName = "ProdCopies";
			this.Copies.HeaderText = "Copies";
			this.Copies.MinimumWidth = 10;
			this.Copies.Name = "Copies";
			this.Copies.ReadOnly = true;
			this.Copies.Width = 70;
			// 
			// ArtNr
			// 
			this.ArtNr.DataPropertyName = "ArtNr";
			this.ArtNr.HeaderText = "ArtNr";
			this.ArtNr.MinimumWidth = 10;
			this.ArtNr.Name = "ArtNr";
			this.ArtNr.ReadOnly = true;
			this.ArtNr.Width = 70;
			// 
			// Section
			// 
			this.Section.DataPropertyName = "Section";
			this.Section.HeaderText = "Section";
			this.Section.MinimumWidth = 10;
			this.Section.Name = "Section";
			this.Section.ReadOnly = true;
			this.Section.Width = 70;
			// 
			// Code
			// 
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.MinimumWidth = 10;
			this.Code.Name = "Code";
			this.Code.ReadOnly = true;
			this.Code.Width = 70;
			// 
			// Length
			// 
			this.Length.DataPropertyName = "Length";
			this.Length.HeaderText = "Length";
			this.Length.MinimumWidth = 10;
			this.Length.Name = "Length";
			this.Length.ReadOnly = true;
			this.Length.Width = 70;
			// 
			// PanelName
			// 
			this.PanelName.DataPropertyName = "PanelName";
			this.PanelName.HeaderText = "Element";
			this.PanelName.MinimumWidth = 10;
			this.PanelName.Name = "PanelName";
			this.PanelName.ReadOnly = true;
			this.PanelName.Visible = false;
			this.PanelName.Width = 70;
			// 
			// Status
			// 
			this.Status.DataPropertyName = "Status";
			this.Status.HeaderText = "Status";
			this.Status.MinimumWidth = 10;
			this.Status.Name = "Status";
			this.Status.ReadOnly = true;
			this.Status.Width = 70;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "FileName";
			this.dataGridViewTextBoxColumn1.HeaderText = "FileName";
			this.dataGridViewTextBoxColumn1.MinimumWidth = 10;
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 400;
			// 
			// panelNameDataGridViewTextBoxColumn
			// 
			this.panelNameDataGridViewTextBoxColumn.DataPropertyName = "PanelName";
			this.panelNameDataGridViewTextBoxColumn.HeaderText = "PanelName";
			this.panelNameDataGridViewTextBoxColumn.MinimumWidth = 10;
			this.panelNameDataGridViewTextBoxColumn.Name = "panelNameDataGridViewTextBoxColumn";
			this.panelNameDataGridViewTextBoxColumn.Width = 130;
			// 
			// timberRowBindingSource
			// 
			this.timberRowBindingSource.DataSource = typeof(FENDATIX.WOOD.BOMInterfaces.bom.dataset.BomDataSet.TimberRow);
			// 
			// treeView1
			// 
			this.treeView1.CheckBoxes = true;
			this.treeView1.Location = new Point(8, 6);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new Size(161, 294);
			this.treeView1.TabIndex = 27;
			this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
			this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
			// 
			// tbpPlates
			// 
			this.tbpPlates.BackColor = SystemColors.Control;
			this.tbpPlates.Controls.Add(this.groupBox6);
			this.tbpPlates.Controls.Add(this.cmdPlatesDeselectAll);
			this.tbpPlates.Controls.Add(this.cmdPlatesSelectAll);
			this.tbpPlates.Controls.Add(this.groupBox7);
			this.tbpPlates.Controls.Add(this.groupBox8);
			this.tbpPlates.Controls.Add(this.dgvPlates);
			this.tbpPlates.Controls.Add(this.tvPlates);
			this.tbpPlates.Location = new Point(4, 22);
			this.tbpPlates.Name = "tbpPlates";
			this.tbpPlates.Padding = new Padding(3);
			this.tbpPlates.Size = new Size(1242, 517);
			this.tbpPlates.TabIndex = 1;
			this.tbpPlates.Text = "Plates";
			// 
			// groupBox6
			// 
			this.groupBox6.BackColor = SystemColors.Control;
			this.groupBox6.Controls.Add(this.picPlateSideView);
			this.groupBox6.Location = new Point(374, 280);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new Size(862, 228);
			this.groupBox6.TabIndex = 26;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Preview";
			// 
			// picPlateSideView
			// 
			this.picPlateSideView.BackColor = Color.White;
			this.picPlateSideView.BorderStyle = BorderStyle.FixedSingle;
			this.picPlateSideView.Location = new Point(7, 19);
			this.picPlateSideView.Name = "picPlateSideView";
			this.picPlateSideView.Size = new Size(849, 204);
			this.picPlateSideView.SizeMode = PictureBoxSizeMode.Zoom;
			this.picPlateSideView.TabIndex = 14;
			this.picPlateSideView.TabStop = false;
			// 
			// cmdPlatesDeselectAll
			// 
			this.cmdPlatesDeselectAll.Enabled = false;
			this.cmdPlatesDeselectAll.Location = new Point(190, 389);
			this.cmdPlatesDeselectAll.Name = "cmdPlatesDeselectAll";
			this.cmdPlatesDeselectAll.Size = new Size(75, 25);
			this.cmdPlatesDeselectAll.TabIndex = 24;
			this.cmdPlatesDeselectAll.Text = "Deselect All";
			this.cmdPlatesDeselectAll.UseVisualStyleBackColor = true;
			this.cmdPlatesDeselectAll.Click += new EventHandler(this.cmdPlatesDeselectAll_Click);
			// 
			// cmdPlatesSelectAll
			// 
			this.cmdPlatesSelectAll.Enabled = false;
			this.cmdPlatesSelectAll.Location = new Point(96, 389);
			this.cmdPlatesSelectAll.Name = "cmdPlatesSelectAll";
			this.cmdPlatesSelectAll.Size = new Size(75, 25);
			this.cmdPlatesSelectAll.TabIndex = 25;
			this.cmdPlatesSelectAll.Text = "Select All";
			this.cmdPlatesSelectAll.UseVisualStyleBackColor = true;
			this.cmdPlatesSelectAll.Click += new EventHandler(this.cmdPlatesSelectAll_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.rbByPanelJoined);
			this.groupBox7.Controls.Add(this.rbByPanel);
			this.groupBox7.Controls.Add(this.rbAllPanels);
			this.groupBox7.Location = new Point(11, 467);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new Size(358, 41);
			this.groupBox7.TabIndex = 23;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Grouping";
			// 
			// rbByPanelJoined
			// 
			this.rbByPanelJoined.AutoSize = true;
			this.rbByPanelJoined.Enabled = false;
			this.rbByPanelJoined.Location = new Point(4, 39);
			this.rbByPanelJoined.Name = "rbByPanelJoined";
			this.rbByPanelJoined.Size = new Size(97, 17);
			this.rbByPanelJoined.TabIndex = 2;
			this.rbByPanelJoined.Text = "By panel joined";
			this.rbByPanelJoined.UseVisualStyleBackColor = true;
			this.rbByPanelJoined.Visible = false;
			// 
			// rbByPanel
			// 
			this.rbByPanel.AutoSize = true;
			this.rbByPanel.Checked = true;
			this.rbByPanel.Enabled = false;
			this.rbByPanel.Location = new Point(179, 15);
			this.rbByPanel.Name = "rbByPanel";
			this.rbByPanel.Size = new Size(66, 17);
			this.rbByPanel.TabIndex = 1;
			this.rbByPanel.TabStop = true;
			this.rbByPanel.Text = "By panel";
			this.rbByPanel.UseVisualStyleBackColor = true;
			this.rbByPanel.CheckedChanged += new EventHandler(this.radioPlatesChanged);
			// 
			// rbAllPanels
			// 
			this.rbAllPanels.AutoSize = true;
			this.rbAllPanels.Enabled = false;
			this.rbAllPanels.Location = new Point(6, 15);
			this.rbAllPanels.Name = "rbAllPanels";
			this.rbAllPanels.Size = new Size(70, 17);
			this.rbAllPanels.TabIndex = 0;
			this.rbAllPanels.Text = "All panels";
			this.rbAllPanels.UseVisualStyleBackColor = true;
			this.rbAllPanels.CheckedChanged += new EventHandler(this.radioPlatesChanged);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.rbLongFirst);
			this.groupBox8.Controls.Add(this.rbShortFirst);
			this.groupBox8.Location = new Point(11, 421);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new Size(358, 40);
			this.groupBox8.TabIndex = 22;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Order Selection";
			// 
			// rbLongFirst
			// 
			this.rbLongFirst.AutoSize = true;
			this.rbLongFirst.Enabled = false;
			this.rbLongFirst.Location = new Point(179, 19);
			this.rbLongFirst.Name = "rbLongFirst";
			this.rbLongFirst.Size = new Size(68, 17);
			this.rbLongFirst.TabIndex = 0;
			this.rbLongFirst.Text = "Long first";
			this.rbLongFirst.UseVisualStyleBackColor = true;
			this.rbLongFirst.CheckedChanged += new EventHandler(this.radioPlatesChanged);
			// 
			// rbShortFirst
			// 
			this.rbShortFirst.AutoSize = true;
			this.rbShortFirst.Checked = true;
			this.rbShortFirst.Enabled = false;
			this.rbShortFirst.Location = new Point(6, 19);
			this.rbShortFirst.Name = "rbShortFirst";
			this.rbShortFirst.Size = new Size(69, 17);
			this.rbShortFirst.TabIndex = 0;
			this.rbShortFirst.TabStop = true;
			this.rbShortFirst.Text = "Short first";
			this.rbShortFirst.UseVisualStyleBackColor = true;
			this.rbShortFirst.CheckedChanged += new EventHandler(this.radioPlatesChanged);
			// 
			// dgvPlates
			// 
			this.dgvPlates.AllowUserToAddRows = false;
			this.dgvPlates.AllowUserToDeleteRows = false;
			this.dgvPlates.AllowUserToResizeRows = false;
			this.dgvPlates.AutoGenerateColumns = false;
			this.dgvPlates.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPlates.Columns.AddRange(new DataGridViewColumn[] {
				this.dataGridViewTextBoxColumn2,
				this.RefIDx,
				this.dataGridViewTextBoxColumn3,
				this.dataGridViewTextBoxColumn4,
				this.H,
				this.dataGridViewTextBoxColumn5,
				this.dataGridViewTextBoxColumn6,
				this.dataGridViewTextBoxColumn7,
				this.panelIDDataGridViewTextBoxColumn,
				this.artNrDataGridViewTextBoxColumn,
				this.codeDataGridViewTextBoxColumn,
				this.bDataGridViewTextBoxColumn,
				this.hDataGridViewTextBoxColumn,
				this.lenghtDataGridViewTextBoxColumn,
				this.copiesDataGridViewTextBoxColumn,
				this.isRectDataGridViewTextBoxColumn,
				this.plateIDDataGridViewTextBoxColumn,
				this.nPointsDataGridViewTextBoxColumn,
				this.pointsStrDataGridViewTextBoxColumn,
				this.refIDxDataGridViewTextBoxColumn,
				this.holesStrDataGridViewTextBoxColumn,
				this.xDataGridViewTextBoxColumn,
				this.yDataGridViewTextBoxColumn,
				this.zDataGridViewTextBoxColumn,
				this.angleDataGridViewTextBoxColumn,
				this.layerDataGridViewTextBoxColumn,
				this.layerOrdDataGridViewTextBoxColumn,
				this.areaBruttoDataGridViewTextBoxColumn,
				this.areaNettoDataGridViewTextBoxColumn,
				this.artNrERPDataGridViewTextBoxColumn,
				this.noteDataGridViewTextBoxColumn,
				this.panelRowDataGridViewTextBoxColumn,
				this.plateIndexRowDataGridViewTextBoxColumn,
				this.rowErrorDataGridViewTextBoxColumn,
				this.rowStateDataGridViewTextBoxColumn,
				this.tableDataGridViewTextBoxColumn,
				this.hasErrorsDataGridViewCheckBoxColumn});
			this.dgvPlates.DataSource = this.plateRowBindingSource;
			this.dgvPlates.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dgvPlates.Location = new Point(374, 7);
			this.dgvPlates.MultiSelect = false;
			this.dgvPlates.Name = "dgvPlates";
			this.dgvPlates.RowHeadersWidth = 72;
			this.dgvPlates.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvPlates.Size = new Size(862, 267);
			this.dgvPlates.TabIndex = 21;
			this.dgvPlates.SelectionChanged += new EventHandler(this.dgvPlates_SelectionChanged);
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Copies";
			this.dataGridViewTextBoxColumn2.HeaderText = "Copies";
			this.dataGridViewTextBoxColumn2.MinimumWidth = 9;
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 60;
			// 
			// RefIDx
			// 
			this.RefIDx.DataPropertyName = "RefIDx";
			this.RefIDx.HeaderText = "Index";
			this.RefIDx.MinimumWidth = 9;
			this.RefIDx.Name = "RefIDx";
			this.RefIDx.Width = 60;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "ArtNr";
			this.dataGridViewTextBoxColumn3.HeaderText = "Material";
			this.dataGridViewTextBoxColumn3.MinimumWidth = 9;
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.Width = 150;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.DataPropertyName = "Code";
			this.dataGridViewTextBoxColumn4.HeaderText = "Code";
			this.dataGridViewTextBoxColumn4.MinimumWidth = 9;
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.Width = 70;
			// 
			// H
			// 
			this.H.DataPropertyName = "H";
			this.H.HeaderText = "Width";
			this.H.MinimumWidth = 9;
			this.H.Name = "H";
			this.H.Width = 70;
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.DataPropertyName = "Lenght";
			this.dataGridViewTextBoxColumn5.HeaderText = "Length";
			this.dataGridViewTextBoxColumn5.MinimumWidth = 9;
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.ReadOnly = true;
			this.dataGridViewTextBoxColumn5.Width = 70;
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.DataPropertyName = "PanelName";
			this.dataGridViewTextBoxColumn6.HeaderText = "Element";
			this.dataGridViewTextBoxColumn6.MinimumWidth = 9;
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn6.ReadOnly = true;
			this.dataGridViewTextBoxColumn6.Visible = false;
			this.dataGridViewTextBoxColumn6.Width = 70;
			// 
			// dataGridViewTextBoxColumn7
			// 
			this.dataGridViewTextBoxColumn7.DataPropertyName = "FileName";
			this.dataGridViewTextBoxColumn7.HeaderText = "FileName";
			this.dataGridViewTextBoxColumn7.MinimumWidth = 9;
			this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			this.dataGridViewTextBoxColumn7.ReadOnly = true;
			this.dataGridViewTextBoxColumn7.Width = 280;
			// 
			// panelIDDataGridViewTextBoxColumn
			// 
			this.panelIDDataGridViewTextBoxColumn.DataPropertyName = "PanelID";
			this.panelIDDataGridViewTextBoxColumn.HeaderText = "PanelID";
			this.panelIDDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.panelIDDataGridViewTextBoxColumn.Name = "panelIDDataGridViewTextBoxColumn";
			this.panelIDDataGridViewTextBoxColumn.Width = 175;
			// 
			// artNrDataGridViewTextBoxColumn
			// 
			this.artNrDataGridViewTextBoxColumn.DataPropertyName = "ArtNr";
			this.artNrDataGridViewTextBoxColumn.HeaderText = "ArtNr";
			this.artNrDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.artNrDataGridViewTextBoxColumn.Name = "artNrDataGridViewTextBoxColumn";
			this.artNrDataGridViewTextBoxColumn.Width = 175;
			// 
			// codeDataGridViewTextBoxColumn
			// 
			this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
			this.codeDataGridViewTextBoxColumn.HeaderText = "Code";
			this.codeDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
			this.codeDataGridViewTextBoxColumn.Width = 175;
			// 
			// bDataGridViewTextBoxColumn
			// 
			this.bDataGridViewTextBoxColumn.DataPropertyName = "B";
			this.bDataGridViewTextBoxColumn.HeaderText = "B";
			this.bDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.bDataGridViewTextBoxColumn.Name = "bDataGridViewTextBoxColumn";
			this.bDataGridViewTextBoxColumn.Width = 175;
			// 
			// hDataGridViewTextBoxColumn
			// 
			this.hDataGridViewTextBoxColumn.DataPropertyName = "H";
			this.hDataGridViewTextBoxColumn.HeaderText = "H";
			this.hDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.hDataGridViewTextBoxColumn.Name = "hDataGridViewTextBoxColumn";
			this.hDataGridViewTextBoxColumn.Width = 175;
			// 
			// lenghtDataGridViewTextBoxColumn
			// 
			this.lenghtDataGridViewTextBoxColumn.DataPropertyName = "Lenght";
			this.lenghtDataGridViewTextBoxColumn.HeaderText = "Lenght";
			this.lenghtDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.lenghtDataGridViewTextBoxColumn.Name = "lenghtDataGridViewTextBoxColumn";
			this.lenghtDataGridViewTextBoxColumn.Width = 175;
			// 
			// copiesDataGridViewTextBoxColumn
			// 
			this.copiesDataGridViewTextBoxColumn.DataPropertyName = "Copies";
			this.copiesDataGridViewTextBoxColumn.HeaderText = "Copies";
			this.copiesDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.copiesDataGridViewTextBoxColumn.Name = "copiesDataGridViewTextBoxColumn";
			this.copiesDataGridViewTextBoxColumn.Width = 175;
			// 
			// isRectDataGridViewTextBoxColumn
			// 
			this.isRectDataGridViewTextBoxColumn.DataPropertyName = "IsRect";
			this.isRectDataGridViewTextBoxColumn.HeaderText = "IsRect";
			this.isRectDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.isRectDataGridViewTextBoxColumn.Name = "isRectDataGridViewTextBoxColumn";
			this.isRectDataGridViewTextBoxColumn.Width = 175;
			// 
			// plateIDDataGridViewTextBoxColumn
			// 
			this.plateIDDataGridViewTextBoxColumn.DataPropertyName = "PlateID";
			this.plateIDDataGridViewTextBoxColumn.HeaderText = "PlateID";
			this.plateIDDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.plateIDDataGridViewTextBoxColumn.Name = "plateIDDataGridViewTextBoxColumn";
			this.plateIDDataGridViewTextBoxColumn.Width = 175;
			// 
			// nPointsDataGridViewTextBoxColumn
			// 
			this.nPointsDataGridViewTextBoxColumn.DataPropertyName = "NPoints";
			this.nPointsDataGridViewTextBoxColumn.HeaderText = "NPoints";
			this.nPointsDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.nPointsDataGridViewTextBoxColumn.Name = "nPointsDataGridViewTextBoxColumn";
			this.nPointsDataGridViewTextBoxColumn.Width = 175;
			// 
			// pointsStrDataGridViewTextBoxColumn
			// 
			this.pointsStrDataGridViewTextBoxColumn.DataPropertyName = "PointsStr";
			this.pointsStrDataGridViewTextBoxColumn.HeaderText = "PointsStr";
			this.pointsStrDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.pointsStrDataGridViewTextBoxColumn.Name = "pointsStrDataGridViewTextBoxColumn";
			this.pointsStrDataGridViewTextBoxColumn.Width = 175;
			// 
			// refIDxDataGridViewTextBoxColumn
			// 
			this.refIDxDataGridViewTextBoxColumn.DataPropertyName = "RefIDx";
			this.refIDxDataGridViewTextBoxColumn.HeaderText = "RefIDx";
			this.refIDxDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.refIDxDataGridViewTextBoxColumn.Name = "refIDxDataGridViewTextBoxColumn";
			this.refIDxDataGridViewTextBoxColumn.Width = 175;
			// 
			// holesStrDataGridViewTextBoxColumn
			// 
			this.holesStrDataGridViewTextBoxColumn.DataPropertyName = "HolesStr";
			this.holesStrDataGridViewTextBoxColumn.HeaderText = "HolesStr";
			this.holesStrDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.holesStrDataGridViewTextBoxColumn.Name = "holesStrDataGridViewTextBoxColumn";
			this.holesStrDataGridViewTextBoxColumn.Width = 175;
			// 
			// xDataGridViewTextBoxColumn
			// 
			this.xDataGridViewTextBoxColumn.DataPropertyName = "X";
			this.xDataGridViewTextBoxColumn.HeaderText = "X";
			this.xDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.xDataGridViewTextBoxColumn.Name = "xDataGridViewTextBoxColumn";
			this.xDataGridViewTextBoxColumn.Width = 175;
			// 
			// yDataGridViewTextBoxColumn
			// 
			this.yDataGridViewTextBoxColumn.DataPropertyName = "Y";
			this.yDataGridViewTextBoxColumn.HeaderText = "Y";
			this.yDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.yDataGridViewTextBoxColumn.Name = "yDataGridViewTextBoxColumn";
			this.yDataGridViewTextBoxColumn.Width = 175;
			// 
			// zDataGridViewTextBoxColumn
			// 
			this.zDataGridViewTextBoxColumn.DataPropertyName = "Z";
			this.zDataGridViewTextBoxColumn.HeaderText = "Z";
			this.zDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.zDataGridViewTextBoxColumn.Name = "zDataGridViewTextBoxColumn";
			this.zDataGridViewTextBoxColumn.Width = 175;
			// 
			// angleDataGridViewTextBoxColumn
			// 
			this.angleDataGridViewTextBoxColumn.DataPropertyName = "Angle";
			this.angleDataGridViewTextBoxColumn.HeaderText = "Angle";
			this.angleDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.angleDataGridViewTextBoxColumn.Name = "angleDataGridViewTextBoxColumn";
			this.angleDataGridViewTextBoxColumn.Width = 175;
			// 
			// layerDataGridViewTextBoxColumn
			// 
			this.layerDataGridViewTextBoxColumn.DataPropertyName = "Layer";
			this.layerDataGridViewTextBoxColumn.HeaderText = "Layer";
			this.layerDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.layerDataGridViewTextBoxColumn.Name = "layerDataGridViewTextBoxColumn";
			this.layerDataGridViewTextBoxColumn.Width = 175;
			// 
			// layerOrdDataGridViewTextBoxColumn
			// 
			this.layerOrdDataGridViewTextBoxColumn.DataPropertyName = "LayerOrd";
			this.layerOrdDataGridViewTextBoxColumn.HeaderText = "LayerOrd";
			this.layerOrdDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.layerOrdDataGridViewTextBoxColumn.Name = "layerOrdDataGridViewTextBoxColumn";
			this.layerOrdDataGridViewTextBoxColumn.Width = 175;
			// 
			// areaBruttoDataGridViewTextBoxColumn
			// 
			this.areaBruttoDataGridViewTextBoxColumn.DataPropertyName = "AreaBrutto";
			this.areaBruttoDataGridViewTextBoxColumn.HeaderText = "AreaBrutto";
			this.areaBruttoDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.areaBruttoDataGridViewTextBoxColumn.Name = "areaBruttoDataGridViewTextBoxColumn";
			this.areaBruttoDataGridViewTextBoxColumn.Width = 175;
			// 
			// areaNettoDataGridViewTextBoxColumn
			// 
			this.areaNettoDataGridViewTextBoxColumn.DataPropertyName = "AreaNetto";
			this.areaNettoDataGridViewTextBoxColumn.HeaderText = "AreaNetto";
			this.areaNettoDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.areaNettoDataGridViewTextBoxColumn.Name = "areaNettoDataGridViewTextBoxColumn";
			this.areaNettoDataGridViewTextBoxColumn.Width = 175;
			// 
			// artNrERPDataGridViewTextBoxColumn
			// 
			this.artNrERPDataGridViewTextBoxColumn.DataPropertyName = "ArtNrERP";
			this.artNrERPDataGridViewTextBoxColumn.HeaderText = "ArtNrERP";
			this.artNrERPDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.artNrERPDataGridViewTextBoxColumn.Name = "artNrERPDataGridViewTextBoxColumn";
			this.artNrERPDataGridViewTextBoxColumn.Width = 175;
			// 
			// noteDataGridViewTextBoxColumn
			// 
			this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
			this.noteDataGridViewTextBoxColumn.HeaderText = "Note";
			this.noteDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
			this.noteDataGridViewTextBoxColumn.Width = 175;
			// 
			// panelRowDataGridViewTextBoxColumn
			// 
			this.panelRowDataGridViewTextBoxColumn.DataPropertyName = "PanelRow";
			this.panelRowDataGridViewTextBoxColumn.HeaderText = "PanelRow";
			this.panelRowDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.panelRowDataGridViewTextBoxColumn.Name = "panelRowDataGridViewTextBoxColumn";
			this.panelRowDataGridViewTextBoxColumn.Width = 175;
			// 
			// plateIndexRowDataGridViewTextBoxColumn
			// 
			this.plateIndexRowDataGridViewTextBoxColumn.DataPropertyName = "PlateIndexRow";
			this.plateIndexRowDataGridViewTextBoxColumn.HeaderText = "PlateIndexRow";
			this.plateIndexRowDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.plateIndexRowDataGridViewTextBoxColumn.Name = "plateIndexRowDataGridViewTextBoxColumn";
			this.plateIndexRowDataGridViewTextBoxColumn.Width = 175;
			// 
			// rowErrorDataGridViewTextBoxColumn
			// 
			this.rowErrorDataGridViewTextBoxColumn.DataPropertyName = "RowError";
			this.rowErrorDataGridViewTextBoxColumn.HeaderText = "RowError";
			this.rowErrorDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.rowErrorDataGridViewTextBoxColumn.Name = "rowErrorDataGridViewTextBoxColumn";
			this.rowErrorDataGridViewTextBoxColumn.Width = 175;
			// 
			// rowStateDataGridViewTextBoxColumn
			// 
			this.rowStateDataGridViewTextBoxColumn.DataPropertyName = "RowState";
			this.rowStateDataGridViewTextBoxColumn.HeaderText = "RowState";
			this.rowStateDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.rowStateDataGridViewTextBoxColumn.Name = "rowStateDataGridViewTextBoxColumn";
			this.rowStateDataGridViewTextBoxColumn.ReadOnly = true;
			this.rowStateDataGridViewTextBoxColumn.Width = 175;
			// 
			// tableDataGridViewTextBoxColumn
			// 
			this.tableDataGridViewTextBoxColumn.DataPropertyName = "Table";
			this.tableDataGridViewTextBoxColumn.HeaderText = "Table";
			this.tableDataGridViewTextBoxColumn.MinimumWidth = 9;
			this.tableDataGridViewTextBoxColumn.Name = "tableDataGridViewTextBoxColumn";
			this.tableDataGridViewTextBoxColumn.ReadOnly = true;
			this.tableDataGridViewTextBoxColumn.Width = 175;
			// 
			// hasErrorsDataGridViewCheckBoxColumn
			// 
			this.hasErrorsDataGridViewCheckBoxColumn.DataPropertyName = "HasErrors";
			this.hasErrorsDataGridViewCheckBoxColumn.HeaderText = "HasErrors";
			this.hasErrorsDataGridViewCheckBoxColumn.MinimumWidth = 9;
			this.hasErrorsDataGridViewCheckBoxColumn.Name = "hasErrorsDataGridViewCheckBoxColumn";
			this.hasErrorsDataGridViewCheckBoxColumn.ReadOnly = true;
			this.hasErrorsDataGridViewCheckBoxColumn.Width = 175;
			// 
			// plateRowBindingSource
			// 
			this.plateRowBindingSource.DataSource = typeof(FENDATIX.WOOD.BOMInterfaces.bom.dataset.BomDataSet.PlateRow);
			// 
			// tvPlates
			// 
			this.tvPlates.CheckBoxes = true;
			this.tvPlates.Location = new Point(10, 6);
			this.tvPlates.Name = "tvPlates";
			this.tvPlates.Size = new Size(360, 378);
			this.tvPlates.TabIndex = 20;
			this.tvPlates.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvPlates_NodeMouseClick);
			this.tvPlates.AfterCheck += new TreeViewEventHandler(this.tvPlates_AfterCheck);
			// 
			// btnLicense
			// 
			this.btnLicense.Image = SELDAREX.NCData.Properties.Resources.show_lic;
			this.btnLicense.Location = new Point(31, 662);
			this.btnLicense.Name = "btnLicense";
			this.btnLicense.Size = new Size(51, 43);
			this.btnLicense.TabIndex = 29;
			this.btnLicense.UseVisualStyleBackColor = true;
			this.btnLicense.Click += new EventHandler(this.btnLicense_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.butClose;
			this.ClientSize = new Size(1262, 716);
			this.Controls.Add(this.btnLicense);
			this.Controls.Add(this.tbcData);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.picLogo2);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "EVNORIA.NC Data";
			this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new EventHandler(this.Form1_Load);
			((ISupportInitialize)this.errorProvider1).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((ISupportInitialize)this.picLogo2).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.tbcData.ResumeLayout(false);
			this.tbpTimbers.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.grpPreview.ResumeLayout(false);
			this.grpPreview.PerformLayout();
			((ISupportInitialize)this.picCSView).EndInit();
			((ISupportInitialize)this.picTopView).EndInit();
			((ISupportInitialize)this.picSideView).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)this.dataGridView1).EndInit();
			((ISupportInitialize)this.timberRowBindingSource).EndInit();
			this.tbpPlates.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			((ISupportInitialize)this.picPlateSideView).EndInit();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((ISupportInitialize)this.dgvPlates).EndInit();
			((ISupportInitialize)this.plateRowBindingSource).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IContainer components;
		private Button btnCreate;
		private ErrorProvider errorProvider1;
		private GroupBox groupBox3;
		private TextBox txtDataVersion;
		private Label lblDataVersion;
		private Label label7;
		private TextBox txtProjNR;
		private TextBox txtOnder;
		private Label label4;
		private Label label2;
		private TextBox txtProjName;
		private Button btnBrowse;
		private TextBox txtFile;
		private Label label1;
		private Button butClose;
		private Label label6;
		private Label lblError;
		private PictureBox picLogo2;
		private GroupBox groupBox5;
		private CheckBox chkBWPLX;
		private CheckBox chkCSVPlates;
		private CheckBox chkHaMCSV;
		private CheckBox chkD2MBTL;
		private CheckBox chkSCM;
		private CheckBox chkBVX4;
		private CheckBox chkHBVX2;
		private TabControl tbcData;
		private TabPage tbpTimbers;
		private GroupBox groupBox4;
		private CheckBox chkUsePrinterTool;
		private GroupBox grpPreview;
		private Label label8;
		private PictureBox picCSView;
		private PictureBox picTopView;
		private Label label3;
		private PictureBox picSideView;
		private Label label5;
		private Button btnDeselectAll;
		private Button btnSelectAll;
		private GroupBox groupBox2;
		private RadioButton radioSepTimbers;
		private RadioButton radioByPanelJoin;
		private RadioButton radioByPanel;
		private RadioButton radioAllPanels;
		private GroupBox groupBox1;
		private RadioButton radioLongFirst;
		private RadioButton radioShortFirst;
		private DataGridView dataGridView1;
		private DataGridViewTextBoxColumn Copies;
		private DataGridViewTextBoxColumn ArtNr;
		private DataGridViewTextBoxColumn Section;
		private DataGridViewTextBoxColumn Code;
		private DataGridViewTextBoxColumn Length;
		private DataGridViewTextBoxColumn PanelName;
		private DataGridViewTextBoxColumn Status;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn panelNameDataGridViewTextBoxColumn;
		private BindingSource timberRowBindingSource;
		private TreeView treeView1;
		private TabPage tbpPlates;
		private GroupBox groupBox6;
		private PictureBox picPlateSideView;
		private Button cmdPlatesDeselectAll;
		private Button cmdPlatesSelectAll;
		private GroupBox groupBox7;
		private RadioButton rbByPanelJoined;
		private RadioButton rbByPanel;
		private RadioButton rbAllPanels;
		private GroupBox groupBox8;
		private RadioButton rbLongFirst;
		private RadioButton rbShortFirst;
		private DataGridView dgvPlates;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn RefIDx;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private DataGridViewTextBoxColumn H;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private DataGridViewTextBoxColumn panelIDDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn artNrDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn bDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn hDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn lenghtDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn copiesDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn isRectDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn plateIDDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn nPointsDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn pointsStrDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn refIDxDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn holesStrDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn yDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn zDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn angleDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn layerDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn layerOrdDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn areaBruttoDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn areaNettoDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn artNrERPDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn panelRowDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn plateIndexRowDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn rowErrorDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn rowStateDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tableDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn hasErrorsDataGridViewCheckBoxColumn;
		private BindingSource plateRowBindingSource;
		private TreeView tvPlates;
		private Button btnLicense;
	}
}
