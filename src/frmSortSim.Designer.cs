namespace MRC
{
    partial class frmSortSim
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Node");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DLC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D0");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D5");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D6");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D7");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Message");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Node");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DLC");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D0");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D3");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D4");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D5");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D6");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("D7");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Message");
            this.ug_sort = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsSort = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.txtDest1 = new System.Windows.Forms.TextBox();
            this.chkDest1 = new System.Windows.Forms.CheckBox();
            this.chkDest2 = new System.Windows.Forms.CheckBox();
            this.txtDest2 = new System.Windows.Forms.TextBox();
            this.chkDest3 = new System.Windows.Forms.CheckBox();
            this.txtDest3 = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkSortationEnable = new System.Windows.Forms.CheckBox();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.chkDvtConfNode = new System.Windows.Forms.CheckBox();
            this.txtDvtCnfNode = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ug_sort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsSort)).BeginInit();
            this.SuspendLayout();
            // 
            // ug_sort
            // 
            this.ug_sort.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ug_sort.DataSource = this.udsSort;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ug_sort.DisplayLayout.Appearance = appearance30;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 103;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 91;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.Width = 135;
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Width = 57;
            ultraGridColumn13.Header.VisiblePosition = 4;
            ultraGridColumn13.Width = 33;
            ultraGridColumn14.Header.VisiblePosition = 5;
            ultraGridColumn14.Width = 29;
            ultraGridColumn15.Header.VisiblePosition = 6;
            ultraGridColumn15.Width = 29;
            ultraGridColumn16.Header.VisiblePosition = 7;
            ultraGridColumn16.Width = 25;
            ultraGridColumn34.Header.VisiblePosition = 8;
            ultraGridColumn34.Width = 25;
            ultraGridColumn35.Header.VisiblePosition = 9;
            ultraGridColumn35.Width = 27;
            ultraGridColumn36.Header.VisiblePosition = 10;
            ultraGridColumn36.Width = 29;
            ultraGridColumn37.Header.VisiblePosition = 11;
            ultraGridColumn37.Width = 25;
            ultraGridColumn38.Header.VisiblePosition = 12;
            ultraGridColumn38.Width = 26;
            ultraGridColumn41.Header.VisiblePosition = 13;
            ultraGridColumn41.Width = 395;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn4,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn41});
            this.ug_sort.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ug_sort.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ug_sort.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance31.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.ug_sort.DisplayLayout.GroupByBox.Appearance = appearance31;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ug_sort.DisplayLayout.GroupByBox.BandLabelAppearance = appearance32;
            this.ug_sort.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance33.BackColor2 = System.Drawing.SystemColors.Control;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ug_sort.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
            this.ug_sort.DisplayLayout.MaxColScrollRegions = 1;
            this.ug_sort.DisplayLayout.MaxRowScrollRegions = 1;
            this.ug_sort.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ug_sort.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ug_sort.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ug_sort.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ug_sort.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ug_sort.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this.ug_sort.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ug_sort.DisplayLayout.Override.CellAppearance = appearance11;
            this.ug_sort.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ug_sort.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.ug_sort.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.ug_sort.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.ug_sort.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ug_sort.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ug_sort.DisplayLayout.Override.RowAlternateAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.ug_sort.DisplayLayout.Override.RowAppearance = appearance15;
            this.ug_sort.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ug_sort.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ug_sort.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ug_sort.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ug_sort.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.Inline;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ug_sort.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.ug_sort.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ug_sort.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ug_sort.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ug_sort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ug_sort.Location = new System.Drawing.Point(0, 0);
            this.ug_sort.Name = "ug_sort";
            this.ug_sort.Size = new System.Drawing.Size(1091, 387);
            this.ug_sort.TabIndex = 45;
            this.ug_sort.Text = "ultraGrid2";
            // 
            // udsSort
            // 
            ultraDataColumn1.DefaultValue = "";
            ultraDataColumn2.DefaultValue = "0";
            ultraDataColumn5.DefaultValue = "0";
            this.udsSort.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14});
            // 
            // txtDest1
            // 
            this.txtDest1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDest1.Location = new System.Drawing.Point(106, 393);
            this.txtDest1.Name = "txtDest1";
            this.txtDest1.Size = new System.Drawing.Size(41, 20);
            this.txtDest1.TabIndex = 46;
            this.txtDest1.Text = "33";
            this.txtDest1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkDest1
            // 
            this.chkDest1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDest1.AutoSize = true;
            this.chkDest1.Location = new System.Drawing.Point(12, 396);
            this.chkDest1.Name = "chkDest1";
            this.chkDest1.Size = new System.Drawing.Size(88, 17);
            this.chkDest1.TabIndex = 47;
            this.chkDest1.Text = "Destination 1";
            this.chkDest1.UseVisualStyleBackColor = true;
            // 
            // chkDest2
            // 
            this.chkDest2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDest2.AutoSize = true;
            this.chkDest2.Location = new System.Drawing.Point(12, 419);
            this.chkDest2.Name = "chkDest2";
            this.chkDest2.Size = new System.Drawing.Size(88, 17);
            this.chkDest2.TabIndex = 49;
            this.chkDest2.Text = "Destination 2";
            this.chkDest2.UseVisualStyleBackColor = true;
            // 
            // txtDest2
            // 
            this.txtDest2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDest2.Location = new System.Drawing.Point(106, 416);
            this.txtDest2.Name = "txtDest2";
            this.txtDest2.Size = new System.Drawing.Size(41, 20);
            this.txtDest2.TabIndex = 48;
            this.txtDest2.Text = "36";
            this.txtDest2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkDest3
            // 
            this.chkDest3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDest3.AutoSize = true;
            this.chkDest3.Location = new System.Drawing.Point(12, 442);
            this.chkDest3.Name = "chkDest3";
            this.chkDest3.Size = new System.Drawing.Size(88, 17);
            this.chkDest3.TabIndex = 51;
            this.chkDest3.Text = "Destination 3";
            this.chkDest3.UseVisualStyleBackColor = true;
            // 
            // txtDest3
            // 
            this.txtDest3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDest3.Location = new System.Drawing.Point(106, 439);
            this.txtDest3.Name = "txtDest3";
            this.txtDest3.Size = new System.Drawing.Size(41, 20);
            this.txtDest3.TabIndex = 50;
            this.txtDest3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(671, 393);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 25);
            this.btnSave.TabIndex = 52;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkSortationEnable
            // 
            this.chkSortationEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSortationEnable.AutoSize = true;
            this.chkSortationEnable.Location = new System.Drawing.Point(223, 396);
            this.chkSortationEnable.Name = "chkSortationEnable";
            this.chkSortationEnable.Size = new System.Drawing.Size(104, 17);
            this.chkSortationEnable.TabIndex = 53;
            this.chkSortationEnable.Text = "Enable Sortation";
            this.chkSortationEnable.UseVisualStyleBackColor = true;
            // 
            // chkDvtConfNode
            // 
            this.chkDvtConfNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDvtConfNode.AutoSize = true;
            this.chkDvtConfNode.Location = new System.Drawing.Point(373, 396);
            this.chkDvtConfNode.Name = "chkDvtConfNode";
            this.chkDvtConfNode.Size = new System.Drawing.Size(144, 17);
            this.chkDvtConfNode.TabIndex = 54;
            this.chkDvtConfNode.Text = "Divert Confirmation Node";
            this.chkDvtConfNode.UseVisualStyleBackColor = true;
            // 
            // txtDvtCnfNode
            // 
            this.txtDvtCnfNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDvtCnfNode.Location = new System.Drawing.Point(523, 396);
            this.txtDvtCnfNode.Name = "txtDvtCnfNode";
            this.txtDvtCnfNode.Size = new System.Drawing.Size(41, 20);
            this.txtDvtCnfNode.TabIndex = 55;
            this.txtDvtCnfNode.Text = "4";
            this.txtDvtCnfNode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(766, 393);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(74, 25);
            this.btnClear.TabIndex = 56;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // frmSortSim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 530);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtDvtCnfNode);
            this.Controls.Add(this.chkDvtConfNode);
            this.Controls.Add(this.chkSortationEnable);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkDest3);
            this.Controls.Add(this.txtDest3);
            this.Controls.Add(this.chkDest2);
            this.Controls.Add(this.txtDest2);
            this.Controls.Add(this.chkDest1);
            this.Controls.Add(this.txtDest1);
            this.Controls.Add(this.ug_sort);
            this.Name = "frmSortSim";
            this.Text = "SortSim";
            this.Load += new System.EventHandler(this.frmSortSim_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ug_sort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsSort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Infragistics.Win.UltraWinGrid.UltraGrid ug_sort;
        private System.Windows.Forms.TextBox txtDest1;
        private System.Windows.Forms.CheckBox chkDest1;
        private System.Windows.Forms.CheckBox chkDest2;
        private System.Windows.Forms.TextBox txtDest2;
        private System.Windows.Forms.CheckBox chkDest3;
        private System.Windows.Forms.TextBox txtDest3;
        private System.Windows.Forms.Button btnSave;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsSort;
        private System.Windows.Forms.CheckBox chkSortationEnable;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.CheckBox chkDvtConfNode;
        private System.Windows.Forms.TextBox txtDvtCnfNode;
        private System.Windows.Forms.Button btnClear;


    }
}
