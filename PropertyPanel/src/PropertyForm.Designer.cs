namespace PropertyPanel
{
    partial class PropertyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.propertyGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.ricbDataName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricbStyle = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricbDisplayMode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribeDataName = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.propertyDescription = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbDataName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbDisplayMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeDataName)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl.Horizontal = false;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.propertyGrid);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.propertyDescription);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(274, 527);
            this.splitContainerControl.SplitterPosition = 59;
            this.splitContainerControl.TabIndex = 0;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.OptionsBehavior.ResizeRowHeaders = false;
            this.propertyGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricbDataName,
            this.ricbStyle,
            this.ricbDisplayMode,
            this.ribeDataName});
            this.propertyGrid.Size = new System.Drawing.Size(274, 463);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.ExplorerBar;
            this.propertyGrid.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.propertyGrid_FocusedRowChanged);
            this.propertyGrid.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGrid_CellValueChanged);
            this.propertyGrid.CellValueChanging += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGrid_CellValueChanging);
            // 
            // ricbDataName
            // 
            this.ricbDataName.AutoHeight = false;
            this.ricbDataName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbDataName.Items.AddRange(new object[] {
            "<None>"});
            this.ricbDataName.Name = "ricbDataName";
            this.ricbDataName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ricbStyle
            // 
            this.ricbStyle.AutoHeight = false;
            this.ricbStyle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbStyle.Items.AddRange(new object[] {
            "Style_Default",
            "Style_1",
            "Style_2",
            "Style_3",
            "Style_4",
            "Style_5",
            "Style_6",
            "Style_7",
            "Style_8"});
            this.ricbStyle.Name = "ricbStyle";
            this.ricbStyle.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ricbDisplayMode
            // 
            this.ricbDisplayMode.AutoHeight = false;
            this.ricbDisplayMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbDisplayMode.Items.AddRange(new object[] {
            "FourteenSegment",
            "Matrix5x8",
            "Matrix8x14"});
            this.ricbDisplayMode.Name = "ricbDisplayMode";
            this.ricbDisplayMode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ribeDataName
            // 
            this.ribeDataName.AutoHeight = false;
            this.ribeDataName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribeDataName.Name = "ribeDataName";
            this.ribeDataName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ribeDataName.Click += new System.EventHandler(this.ribeDataName_Click);
            // 
            // propertyDescription
            // 
            this.propertyDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyDescription.Location = new System.Drawing.Point(0, 0);
            this.propertyDescription.Name = "propertyDescription";
            this.propertyDescription.PropertyGrid = this.propertyGrid;
            this.propertyDescription.Size = new System.Drawing.Size(274, 59);
            this.propertyDescription.TabIndex = 0;
            this.propertyDescription.TabStop = false;
            // 
            // PropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 527);
            this.Controls.Add(this.splitContainerControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PropertyForm";
            this.Text = "PropertyForm";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbDataName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbDisplayMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeDataName)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGrid;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbDataName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbDisplayMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribeDataName;
    }
}
