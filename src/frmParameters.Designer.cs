namespace MRC
{
    partial class frmParameters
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
            Infragistics.Win.UltraWinToolbars.RibbonTab _frmParameters_Toolbars_Ribbon_Tab0 = new Infragistics.Win.UltraWinToolbars.RibbonTab("rbnParameters");
            Infragistics.Win.UltraWinToolbars.RibbonGroup _frmParameters_Toolbars_Ribbon_Tab0_Group0 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbReadM = new Infragistics.Win.UltraWinToolbars.ButtonTool("Read");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbWriteM = new Infragistics.Win.UltraWinToolbars.ButtonTool("Write");
            Infragistics.Win.UltraWinToolbars.RibbonGroup _frmParameters_Toolbars_Ribbon_Tab0_Group1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.StateButtonTool tbWriteOnEditM = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Write On Edit", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool tbFilterParametersM = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Filter Parameters", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbSetWriteMaskM = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Write Mask");
            Infragistics.Win.UltraWinToolbars.RibbonGroup _frmParameters_Toolbars_Ribbon_Tab0_Group2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("rbgrpFilters");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btnDeviceType = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Device Type", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ibMode = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Mode", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ibConf = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Config", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ibWriteOnly = new Infragistics.Win.UltraWinToolbars.StateButtonTool("WriteOnlyFilter", "");
            Infragistics.Win.UltraWinToolbars.RibbonGroup _frmParameters_Toolbars_Ribbon_Tab0_Group3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup3");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbNoneM = new Infragistics.Win.UltraWinToolbars.ButtonTool("None");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbAllM = new Infragistics.Win.UltraWinToolbars.ButtonTool("All");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMfgM = new Infragistics.Win.UltraWinToolbars.ButtonTool("Manufacturing");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbConfM = new Infragistics.Win.UltraWinToolbars.ButtonTool("Configuration");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnConfWOMfg = new Infragistics.Win.UltraWinToolbars.ButtonTool("Conf w/o MFG");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbReadT = new Infragistics.Win.UltraWinToolbars.ButtonTool("Read");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
            Infragistics.Win.UltraWinToolbars.ButtonTool tbWriteT = new Infragistics.Win.UltraWinToolbars.ButtonTool("Write");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool tbWriteOnEditT = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Write On Edit", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool tbFilterParametersT = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Filter Parameters", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbSetWriteMaskT = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Write Mask");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool tbNoneT = new Infragistics.Win.UltraWinToolbars.ButtonTool("None");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbAllT = new Infragistics.Win.UltraWinToolbars.ButtonTool("All");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMfgT = new Infragistics.Win.UltraWinToolbars.ButtonTool("Manufacturing");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbConfT = new Infragistics.Win.UltraWinToolbars.ButtonTool("Configuration");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnConfWOMfgT = new Infragistics.Win.UltraWinToolbars.ButtonTool("Conf w/o MFG");
            Infragistics.Win.UltraWinToolbars.StateButtonTool btnDeviceTypeT = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Device Type", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ibModeT = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Mode", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ibConfT = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Config", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ibWriteOnlyT = new Infragistics.Win.UltraWinToolbars.StateButtonTool("WriteOnlyFilter", "");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._frmParameters_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbParameters = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmParameters_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmParameters_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmParameters_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.fgParameters = new MRC.ParameterGrid();
            ((System.ComponentModel.ISupportInitialize)(this.tbParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // _frmParameters_Toolbars_Dock_Area_Left
            // 
            this._frmParameters_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmParameters_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmParameters_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmParameters_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmParameters_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._frmParameters_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 162);
            this._frmParameters_Toolbars_Dock_Area_Left.Name = "_frmParameters_Toolbars_Dock_Area_Left";
            this._frmParameters_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 401);
            this._frmParameters_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbParameters;
            // 
            // tbParameters
            // 
            this.tbParameters.DesignerFlags = 1;
            this.tbParameters.DockWithinContainer = this;
            this.tbParameters.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tbParameters.Office2007UICompatibility = false;
            _frmParameters_Toolbars_Ribbon_Tab0.Caption = "Parameters";
            _frmParameters_Toolbars_Ribbon_Tab0_Group0.Caption = "Commands";
            tbReadM.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            tbWriteM.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            _frmParameters_Toolbars_Ribbon_Tab0_Group0.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tbReadM,
            tbWriteM});
            _frmParameters_Toolbars_Ribbon_Tab0_Group1.Caption = "Options";
            tbWriteOnEditM.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            tbWriteOnEditM.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            tbFilterParametersM.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            tbFilterParametersM.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            _frmParameters_Toolbars_Ribbon_Tab0_Group1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tbWriteOnEditM,
            tbFilterParametersM,
            tbSetWriteMaskM});
            _frmParameters_Toolbars_Ribbon_Tab0_Group2.Caption = "Filters";
            btnDeviceType.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            btnDeviceType.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            ibMode.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            ibMode.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            ibConf.InstanceProps.IsFirstInGroup = true;
            ibConf.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            ibConf.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            ibWriteOnly.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            ibWriteOnly.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            _frmParameters_Toolbars_Ribbon_Tab0_Group2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnDeviceType,
            ibMode,
            ibConf,
            ibWriteOnly});
            _frmParameters_Toolbars_Ribbon_Tab0_Group3.Caption = "Selections";
            tbMfgM.InstanceProps.IsFirstInGroup = true;
            _frmParameters_Toolbars_Ribbon_Tab0_Group3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tbNoneM,
            tbAllM,
            tbMfgM,
            tbConfM,
            btnConfWOMfg});
            _frmParameters_Toolbars_Ribbon_Tab0.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            _frmParameters_Toolbars_Ribbon_Tab0_Group0,
            _frmParameters_Toolbars_Ribbon_Tab0_Group1,
            _frmParameters_Toolbars_Ribbon_Tab0_Group2,
            _frmParameters_Toolbars_Ribbon_Tab0_Group3});
            this.tbParameters.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            _frmParameters_Toolbars_Ribbon_Tab0});
            this.tbParameters.Ribbon.Visible = true;
            this.tbParameters.ShowFullMenusDelay = 500;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            tbReadT.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            tbReadT.SharedPropsInternal.Caption = "Read";
            tbReadT.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            tbWriteT.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            tbWriteT.SharedPropsInternal.Caption = "Write";
            tbWriteT.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
            tbWriteOnEditT.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            tbWriteOnEditT.SharedPropsInternal.Caption = "Write On Edit";
            tbWriteOnEditT.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            tbFilterParametersT.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            tbFilterParametersT.SharedPropsInternal.Caption = "Filter Parameters";
            tbFilterParametersT.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            tbSetWriteMaskT.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            tbSetWriteMaskT.SharedPropsInternal.Caption = "Set Write Mask";
            tbNoneT.SharedPropsInternal.Caption = "None";
            tbAllT.SharedPropsInternal.Caption = "All";
            tbMfgT.SharedPropsInternal.Caption = "Manufacturing";
            tbConfT.SharedPropsInternal.Caption = "Configuration";
            btnConfWOMfgT.SharedPropsInternal.Caption = "Conf w/o MFG";
            btnDeviceTypeT.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            btnDeviceTypeT.SharedPropsInternal.Caption = "Device Type";
            btnDeviceTypeT.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            ibModeT.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            ibModeT.SharedPropsInternal.Caption = "Simple Mode";
            ibModeT.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            ibConfT.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            ibConfT.SharedPropsInternal.Caption = "Configuration";
            ibConfT.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            ibWriteOnlyT.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            ibWriteOnlyT.SharedPropsInternal.Caption = "Write Only";
            ibWriteOnlyT.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            this.tbParameters.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tbReadT,
            tbWriteT,
            tbWriteOnEditT,
            tbFilterParametersT,
            tbSetWriteMaskT,
            tbNoneT,
            tbAllT,
            tbMfgT,
            tbConfT,
            btnConfWOMfgT,
            btnDeviceTypeT,
            ibModeT,
            ibConfT,
            ibWriteOnlyT});
            this.tbParameters.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbParameters_ToolClick);
            // 
            // _frmParameters_Toolbars_Dock_Area_Right
            // 
            this._frmParameters_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmParameters_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmParameters_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmParameters_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmParameters_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._frmParameters_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(790, 162);
            this._frmParameters_Toolbars_Dock_Area_Right.Name = "_frmParameters_Toolbars_Dock_Area_Right";
            this._frmParameters_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 401);
            this._frmParameters_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbParameters;
            // 
            // _frmParameters_Toolbars_Dock_Area_Top
            // 
            this._frmParameters_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmParameters_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmParameters_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmParameters_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmParameters_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmParameters_Toolbars_Dock_Area_Top.Name = "_frmParameters_Toolbars_Dock_Area_Top";
            this._frmParameters_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(798, 162);
            this._frmParameters_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbParameters;
            // 
            // _frmParameters_Toolbars_Dock_Area_Bottom
            // 
            this._frmParameters_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmParameters_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmParameters_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmParameters_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmParameters_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._frmParameters_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 563);
            this._frmParameters_Toolbars_Dock_Area_Bottom.Name = "_frmParameters_Toolbars_Dock_Area_Bottom";
            this._frmParameters_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(798, 8);
            this._frmParameters_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbParameters;
            // 
            // fgParameters
            // 
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.fgParameters.DisplayLayout.Override.CellAppearance = appearance1;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.fgParameters.DisplayLayout.Override.RowAppearance = appearance2;
            this.fgParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgParameters.Location = new System.Drawing.Point(8, 162);
            this.fgParameters.Name = "fgParameters";
            this.fgParameters.ParameterInfoList = null;
            this.fgParameters.Size = new System.Drawing.Size(782, 401);
            this.fgParameters.TabIndex = 74;
            this.fgParameters.AfterCellActivate += new System.EventHandler(this.fgParameters_AfterCellActivate);
            this.fgParameters.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.fgParameters_BeforeEnterEditMode);
            this.fgParameters.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.fgParameters_BeforeExitEditMode);
            this.fgParameters.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.fgParameters_DoubleClickCell);
            this.fgParameters.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.fgParameters_MouseEnterElement);
            this.fgParameters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fgParameters_KeyDown);
            this.fgParameters.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fgParameters_KeyPress);
            this.fgParameters.MouseLeave += new System.EventHandler(this.fgParameters_MouseLeave);
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(798, 571);
            this.Controls.Add(this.fgParameters);
            this.Controls.Add(this._frmParameters_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmParameters_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmParameters_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmParameters_Toolbars_Dock_Area_Top);
            this.Name = "frmParameters";
            this.Text = "Node: 1";
            this.Load += new System.EventHandler(this.frmParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgParameters)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbParameters;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmParameters_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmParameters_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmParameters_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmParameters_Toolbars_Dock_Area_Bottom;
        public ParameterGrid fgParameters;
    }
}
