namespace ConsignUI
{
    partial class CNABillDetail
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConsRef_F", -1);
            this.panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimeDt = new WindowsControlLibraryInfragistic.UCDateTimeEditor();
            this.dateTimeTM = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbVcTypeSubId = new WindowsControlLibraryInfragistic.UCComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPfix = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.txtVcno = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.txtSfix = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRefNo = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSecID = new WindowsControlLibraryInfragistic.UCComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbConsRackID = new WindowsControlLibraryInfragistic.UCComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.acList1 = new WinUI.Admin_Controls.AcList();
            this.labelCtrlAc = new System.Windows.Forms.Label();
            this.cmbAcheadId = new WindowsControlLibraryInfragistic.UCComboBox();
            this.labelAcno = new System.Windows.Forms.Label();
            this.subAcno1 = new WinUI.Admin_Controls.SubAcno();
            this.txtName = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRemarks = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridConsRef_F = new WindowsControlLibraryInfragistic.UCUltraGrid();
            this.cmbGridUnitId = new WindowsControlLibraryInfragistic.UCComboBox();
            this.cmbGridTUnitId = new WindowsControlLibraryInfragistic.UCComboBox();
            this.consItGNo1 = new WinUI.Admin_Controls.ConsItGNo();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtAutoToolTip = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.currencyTOTQTY = new WindowsControlLibraryInfragistic.UCCurrencyEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.currencyTotTQty = new WindowsControlLibraryInfragistic.UCCurrencyEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.currencyTotMkAmount = new WindowsControlLibraryInfragistic.UCCurrencyEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucCalcManager1 = new WindowsControlLibraryInfragistic.UCCalcManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeDt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVcTypeSubId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPfix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVcno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSfix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSecID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConsRackID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAcheadId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridConsRef_F)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGridUnitId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGridTUnitId)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoToolTip)).BeginInit();
            this.SuspendLayout();
            // 
            // txtErrorDatas
            // 
            this.txtErrorDatas.Location = new System.Drawing.Point(0, 466);
            this.txtErrorDatas.Size = new System.Drawing.Size(340, 52);
            // 
            // _BaseForm_Toolbars_Dock_Area_Left
            // 
            this._BaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._BaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 493);
            // 
            // _BaseForm_Toolbars_Dock_Area_Right
            // 
            this._BaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(780, 27);
            this._BaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 493);
            // 
            // _BaseForm_Toolbars_Dock_Area_Top
            // 
            this._BaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(780, 27);
            // 
            // _BaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._BaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 520);
            this._BaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(780, 0);
            // 
            // ucGroupBox1
            // 
            this.ucGroupBox1.Location = new System.Drawing.Point(560, 474);
            this.ucGroupBox1.TabIndex = 4;
            // 
            // lblSaveType, cmbSaveType: in the bottom strip, after the checking fields
            // 
            this.lblSaveType.Location = new System.Drawing.Point(350, 466);
            this.cmbSaveType.Location = new System.Drawing.Point(350, 484);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.dateTimeDt);
            this.panelTop.Controls.Add(this.dateTimeTM);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.cmbVcTypeSubId);
            this.panelTop.Controls.Add(this.label3);
            this.panelTop.Controls.Add(this.txtPfix);
            this.panelTop.Controls.Add(this.txtVcno);
            this.panelTop.Controls.Add(this.txtSfix);
            this.panelTop.Controls.Add(this.label4);
            this.panelTop.Controls.Add(this.txtRefNo);
            this.panelTop.Controls.Add(this.label5);
            this.panelTop.Controls.Add(this.cmbSecID);
            this.panelTop.Controls.Add(this.label7);
            this.panelTop.Controls.Add(this.cmbConsRackID);
            this.panelTop.Controls.Add(this.label13);
            this.panelTop.Controls.Add(this.acList1);
            this.panelTop.Controls.Add(this.labelCtrlAc);
            this.panelTop.Controls.Add(this.cmbAcheadId);
            this.panelTop.Controls.Add(this.labelAcno);
            this.panelTop.Controls.Add(this.subAcno1);
            this.panelTop.Controls.Add(this.txtName);
            this.panelTop.Controls.Add(this.label6);
            this.panelTop.Controls.Add(this.txtRemarks);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 27);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(780, 138);
            this.panelTop.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Date";
            // 
            // dateTimeDt
            // 
            this.dateTimeDt.Location = new System.Drawing.Point(80, 6);
            this.dateTimeDt.Name = "dateTimeDt";
            this.dateTimeDt.Size = new System.Drawing.Size(100, 21);
            this.dateTimeDt.TabIndex = 1;
            this.dateTimeDt.Enter += new System.EventHandler(this.dateTimeDt_Enter);
            this.dateTimeDt.ValueChanged += new System.EventHandler(this.dateTimeDt_ValueChanged);
            this.dateTimeDt.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimeDt_Validating);
            // 
            // dateTimeTM
            // 
            this.dateTimeTM.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimeTM.Location = new System.Drawing.Point(184, 6);
            this.dateTimeTM.Name = "dateTimeTM";
            this.dateTimeTM.ShowUpDown = true;
            this.dateTimeTM.Size = new System.Drawing.Size(86, 21);
            this.dateTimeTM.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(280, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Type";
            // 
            // cmbVcTypeSubId
            // 
            this.cmbVcTypeSubId.Location = new System.Drawing.Point(350, 6);
            this.cmbVcTypeSubId.Name = "cmbVcTypeSubId";
            this.cmbVcTypeSubId.Size = new System.Drawing.Size(160, 21);
            this.cmbVcTypeSubId.TabIndex = 4;
            this.cmbVcTypeSubId.Enter += new System.EventHandler(this.cmbVcTypeSubId_Enter);
            this.cmbVcTypeSubId.Validated += new System.EventHandler(this.cmbVcTypeSubId_Validated);
            this.cmbVcTypeSubId.ValueChanged += new System.EventHandler(this.cmbVcTypeSubId_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(520, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "No.";
            // 
            // txtPfix
            // 
            this.txtPfix.Location = new System.Drawing.Point(580, 6);
            this.txtPfix.Name = "txtPfix";
            this.txtPfix.Size = new System.Drawing.Size(40, 21);
            this.txtPfix.TabIndex = 6;
            // 
            // txtVcno
            // 
            this.txtVcno.Location = new System.Drawing.Point(622, 6);
            this.txtVcno.Name = "txtVcno";
            this.txtVcno.Size = new System.Drawing.Size(90, 21);
            this.txtVcno.TabIndex = 7;
            this.txtVcno.Validating += new System.ComponentModel.CancelEventHandler(this.txtVcno_Validating);
            // 
            // txtSfix
            // 
            this.txtSfix.Location = new System.Drawing.Point(714, 6);
            this.txtSfix.Name = "txtSfix";
            this.txtSfix.Size = new System.Drawing.Size(46, 21);
            this.txtSfix.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Ref No.";
            // 
            // txtRefNo
            // 
            this.txtRefNo.Location = new System.Drawing.Point(80, 32);
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new System.Drawing.Size(190, 21);
            this.txtRefNo.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(280, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Section";
            // 
            // cmbSecID
            // 
            this.cmbSecID.Location = new System.Drawing.Point(350, 32);
            this.cmbSecID.Name = "cmbSecID";
            this.cmbSecID.Size = new System.Drawing.Size(160, 21);
            this.cmbSecID.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(520, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Godown";
            // 
            // cmbConsRackID
            // 
            this.cmbConsRackID.Location = new System.Drawing.Point(580, 32);
            this.cmbConsRackID.Name = "cmbConsRackID";
            this.cmbConsRackID.Size = new System.Drawing.Size(180, 21);
            this.cmbConsRackID.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 13);
            this.label13.TabIndex = 15;
            this.label13.Text = "Party A/c";
            // 
            // acList1
            // 
            this.acList1.aclistValue = null;
            this.acList1.Location = new System.Drawing.Point(80, 58);
            this.acList1.Name = "acList1";
            this.acList1.Size = new System.Drawing.Size(190, 22);
            this.acList1.TabIndex = 16;
            // 
            // labelCtrlAc
            // 
            this.labelCtrlAc.AutoSize = true;
            this.labelCtrlAc.Location = new System.Drawing.Point(280, 62);
            this.labelCtrlAc.Name = "labelCtrlAc";
            this.labelCtrlAc.Size = new System.Drawing.Size(64, 13);
            this.labelCtrlAc.TabIndex = 17;
            this.labelCtrlAc.Text = "Control A/c";
            // 
            // cmbAcheadId
            // 
            this.cmbAcheadId.Location = new System.Drawing.Point(350, 58);
            this.cmbAcheadId.Name = "cmbAcheadId";
            this.cmbAcheadId.Size = new System.Drawing.Size(160, 21);
            this.cmbAcheadId.TabIndex = 18;
            this.cmbAcheadId.ValueChanged += new System.EventHandler(this.cmbAcheadId_ValueChanged);
            // 
            // labelAcno
            // 
            this.labelAcno.AutoSize = true;
            this.labelAcno.Location = new System.Drawing.Point(520, 62);
            this.labelAcno.Name = "labelAcno";
            this.labelAcno.Size = new System.Drawing.Size(46, 13);
            this.labelAcno.TabIndex = 19;
            this.labelAcno.Text = "A/c No.";
            // 
            // subAcno1
            // 
            this.subAcno1.Location = new System.Drawing.Point(580, 58);
            this.subAcno1.Name = "subAcno1";
            this.subAcno1.Size = new System.Drawing.Size(180, 22);
            this.subAcno1.subAcnoValue = null;
            this.subAcno1.TabIndex = 20;
            this.subAcno1.Enter += new System.EventHandler(this.subAcno1_Enter);
            this.subAcno1.Validated += new System.EventHandler(this.subAcno1_Validated);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 84);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(430, 21);
            this.txtName.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemarks.Location = new System.Drawing.Point(80, 110);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(680, 21);
            this.txtRemarks.TabIndex = 23;
            this.txtRemarks.Enter += new System.EventHandler(this.txtRemarks_Enter);
            this.txtRemarks.Leave += new System.EventHandler(this.txtRemarks_Leave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridConsRef_F);
            this.panel2.Controls.Add(this.cmbGridUnitId);
            this.panel2.Controls.Add(this.cmbGridTUnitId);
            this.panel2.Controls.Add(this.consItGNo1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 165);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(780, 243);
            this.panel2.TabIndex = 1;
            // 
            // gridConsRef_F
            // 
            this.gridConsRef_F.CalcManager = this.ucCalcManager1;
            this.gridConsRef_F.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridConsRef_F.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridConsRef_F.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridConsRef_F.Location = new System.Drawing.Point(0, 0);
            this.gridConsRef_F.Name = "gridConsRef_F";
            this.gridConsRef_F.Size = new System.Drawing.Size(780, 243);
            this.gridConsRef_F.TabIndex = 0;
            this.gridConsRef_F.Text = "ucUltraGrid1";
            this.gridConsRef_F.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridConsRef_F_AfterRowInsert);
            this.gridConsRef_F.AfterCellActivate += new System.EventHandler(this.gridConsRef_F_AfterCellActivate);
            this.gridConsRef_F.AfterEnterEditMode += new System.EventHandler(this.gridConsRef_F_AfterEnterEditMode);
            this.gridConsRef_F.AfterExitEditMode += new System.EventHandler(this.gridConsRef_F_AfterExitEditMode);
            this.gridConsRef_F.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.gridConsRef_F_BeforeEnterEditMode);
            this.gridConsRef_F.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.gridConsRef_F_BeforeExitEditMode);
            this.gridConsRef_F.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridConsRef_F_CellChange);
            this.gridConsRef_F.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gridConsRef_F_BeforeRowsDeleted);
            this.gridConsRef_F.Validated += new System.EventHandler(this.gridConsRef_F_Validated);
            this.gridConsRef_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridConsRef_F_KeyDown);
            // 
            // cmbGridUnitId
            // 
            this.cmbGridUnitId.Location = new System.Drawing.Point(20, 200);
            this.cmbGridUnitId.Name = "cmbGridUnitId";
            this.cmbGridUnitId.Size = new System.Drawing.Size(100, 21);
            this.cmbGridUnitId.TabIndex = 1;
            this.cmbGridUnitId.TabStop = false;
            this.cmbGridUnitId.Visible = false;
            // 
            // cmbGridTUnitId
            // 
            this.cmbGridTUnitId.Location = new System.Drawing.Point(130, 200);
            this.cmbGridTUnitId.Name = "cmbGridTUnitId";
            this.cmbGridTUnitId.Size = new System.Drawing.Size(100, 21);
            this.cmbGridTUnitId.TabIndex = 2;
            this.cmbGridTUnitId.TabStop = false;
            this.cmbGridTUnitId.Visible = false;
            // 
            // consItGNo1
            // 
            this.consItGNo1.Location = new System.Drawing.Point(240, 200);
            this.consItGNo1.Name = "consItGNo1";
            this.consItGNo1.Size = new System.Drawing.Size(150, 22);
            this.consItGNo1.TabIndex = 3;
            this.consItGNo1.TabStop = false;
            this.consItGNo1.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtAutoToolTip);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.currencyTOTQTY);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.currencyTotTQty);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.currencyTotMkAmount);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 408);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(780, 52);
            this.panel3.TabIndex = 2;
            // 
            // txtAutoToolTip
            // 
            this.txtAutoToolTip.Location = new System.Drawing.Point(8, 16);
            this.txtAutoToolTip.Name = "txtAutoToolTip";
            this.txtAutoToolTip.Size = new System.Drawing.Size(260, 21);
            this.txtAutoToolTip.TabIndex = 0;
            this.txtAutoToolTip.TabStop = false;
            this.txtAutoToolTip.Visible = false;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(290, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Qty";
            // 
            // currencyTOTQTY
            // 
            this.currencyTOTQTY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.currencyTOTQTY.Location = new System.Drawing.Point(320, 16);
            this.currencyTOTQTY.Name = "currencyTOTQTY";
            this.currencyTOTQTY.Size = new System.Drawing.Size(100, 21);
            this.currencyTOTQTY.TabIndex = 2;
            this.currencyTOTQTY.TabStop = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(435, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "T.Qty";
            // 
            // currencyTotTQty
            // 
            this.currencyTotTQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.currencyTotTQty.Location = new System.Drawing.Point(475, 16);
            this.currencyTotTQty.Name = "currencyTotTQty";
            this.currencyTotTQty.Size = new System.Drawing.Size(100, 21);
            this.currencyTotTQty.TabIndex = 4;
            this.currencyTotTQty.TabStop = false;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(590, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Market Value";
            // 
            // currencyTotMkAmount
            // 
            this.currencyTotMkAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.currencyTotMkAmount.Location = new System.Drawing.Point(660, 16);
            this.currencyTotMkAmount.Name = "currencyTotMkAmount";
            this.currencyTotMkAmount.Size = new System.Drawing.Size(100, 21);
            this.currencyTotMkAmount.TabIndex = 6;
            this.currencyTotMkAmount.TabStop = false;
            // 
            // panel1 (left behind the save type and checking controls that lie on it)
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 460);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 60);
            this.panel1.TabIndex = 3;
            // 
            // CNABillDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 520);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CNABillDetail";
            this.ShowInTaskbar = false;
            this.Text = "A-Bill Entry";
            this.Load += new System.EventHandler(this.CNABillDetail_Load);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.ucGroupBox1, 0);
            this.Controls.SetChildIndex(this.txtErrorDatas, 0);
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeDt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVcTypeSubId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPfix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVcno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSfix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSecID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConsRackID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAcheadId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridConsRef_F)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGridUnitId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGridTUnitId)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoToolTip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
