/*
 * A borderless form that edits the value-to-description table of the status item currently
 * selected in the main form. Each time the form becomes visible, it reads a StatuValue from column
 * 1 of the main form's selected node, keeps it in _statuValue, and rebuilds the grid from its
 * ValueList. Each grid row holds a 1-based row number, the key as hex, the description and the raw
 * key. Adding, cell edits and deleting change ValueList and the grid together, so the hidden key
 * column has to stay equal to the ValueList key of its row. Cut, copy and paste are delegated to
 * the main form, and each paste rebuilds the grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
namespace CANProtocolFenrolia
{
    public class TypeList : XtraForm
    {
        private Form1 _formTop;
        /// <summary>
        /// The status being edited. Only UpdateList sets it, and only when the selected node holds
        /// a StatuValue, so the add, edit and delete handlers depend on UpdateList having succeeded
        /// at least once.
        /// </summary>
        private StatuValue _statuValue;

        #region Codes created by designer
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraTreeList.TreeList listType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn indexColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn valueColumn;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn descColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn keyColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editText32;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem menuNew;
        private DevExpress.XtraBars.BarButtonItem menuCut;
        private DevExpress.XtraBars.BarButtonItem menuCopy;
        private DevExpress.XtraBars.BarButtonItem menuPaste;
        private DevExpress.XtraBars.BarButtonItem menuDelete;

        public TypeList(Form1 form)
        {
            InitializeComponent();

            _formTop = form;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Fills the client area with the grid inside a 10-pixel margin and leaves a strip below it
        /// for the buttons. For example, with a 400x300 client area and 23-pixel buttons, the grid
        /// sits at (10,10) and is 380 wide and 300-(10+23+30)=237 high, and the buttons' top is
        /// 300-23-15=262.
        /// </summary>
        private void TypeList_Resize(object sender, System.EventArgs e)
        {
            int border = 10;
            System.Drawing.Point pos = ClientRectangle.Location;
            pos.Offset(border, border);
            System.Drawing.Size size = ClientRectangle.Size;

            size.Height -= pos.Y + btnAdd.Height + 30;
            size.Width -= border * 2;

            listType.Location = pos;
            listType.Size = size;

            int buttonTop = ClientRectangle.Bottom - btnAdd.Height - 15;
            btnAdd.Top = buttonTop;
            btnDel.Top = buttonTop;
        }

        private void TypeList_VisibleChanged(object sender, System.EventArgs e)
        {
            // Rebuilds the grid on every show, because the main form's selection may have changed
            // while this form was hidden.
            if (Visible)
            {
                UpdateList();
            }
        }

        public void UpdateList()
        {
            TreeListNode statNode = _formTop.GetSelectNode();

            // If column 1 of the node is not a StatuValue, the method returns and leaves both the
            // grid and _statuValue as they were.
            StatuValue statuValue = statNode.GetValue(1) as StatuValue;
            if (null == statuValue)
            {
                return;
            }
            _statuValue = statuValue;
            listType.BeginUpdate();
            listType.ClearNodes();
            foreach (DictionaryEntry entry in statuValue.ValueList)
            {
                // The key is unboxed as uint, so ValueList keys must be stored as boxed uint
                // values.
                string hexStr = Utility.NumberToHexString((uint)entry.Key);
                // The row number is computed from the current node count. The raw key goes into
                // the hidden column so later edits can find the entry without parsing hex text.
                listType.AppendNode(new object[]{listType.Nodes.Count + 1, hexStr, entry.Value.ToString(), entry.Key}, null);
            }
            listType.EndUpdate();
        }

        /// <summary>
        /// Picks an unused key and builds a default description from resource text around the hex
        /// key. The new entry is appended to both ValueList and the end of the grid.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            Form1.Modified = true;
            uint newKey = GetNewKeyValue();
            string hexStr = Utility.NumberToHexString(newKey);
            string desc = Resource1.str3_value0x + hexStr + Resource1.str3_ofdescp;
            _statuValue.ValueList.Add(newKey, desc);
            listType.AppendNode(new object[]{listType.Nodes.Count + 1, hexStr, desc, newKey}, null);
        }

        /// <summary>
        /// With no entries the key is 0, and with one entry it is that key plus 1. Otherwise it
        /// continues the step between the last two grid rows: for rows 0x10 and 0x14, the key is
        /// 0x14+0x14-0x10=0x18. It then moves upward past any key already taken.
        /// </summary>
        private uint GetNewKeyValue()
        {
            uint key=0;
            if(0==_statuValue.ValueList.Count)
            {
                key=0;
            }
            else if(1==_statuValue.ValueList.Count)
            {
                key=Convert.ToUInt32(_statuValue.ValueList.GetKey(0)) + 1;
            }
            else
            {
                // Reads the last two rows from the grid, not from ValueList, so the step follows
                // the displayed order.
                ulong beforeLastVal = Utility.HexStringToNumber(listType.Nodes[listType.Nodes.Count-2].GetValue(valueColumn.AbsoluteIndex).ToString());
                ulong lastVal = Utility.HexStringToNumber(listType.Nodes[listType.Nodes.Count-1].GetValue(valueColumn.AbsoluteIndex).ToString());
                key = (uint)(lastVal + lastVal - beforeLastVal);
            }

            // IfValueExist shows a warning for every taken key it meets, so each collision during
            // this search also shows a message.
            while(IfValueExist(key))
            {
                ++key;
            }

            return key;
        }

        private void listType_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Form1.Modified = true;
            // The old key comes from the hidden column because the edited cell already holds the
            // new text.
            uint oldKey = Convert.ToUInt32(e.Node.GetValue(keyColumn.AbsoluteIndex));
            if(e.Column==valueColumn)
            {
                uint newKey = (uint)Utility.HexStringToNumber(e.Value.ToString());
                // A key that belongs to another entry is rejected, and the cell is reset to the
                // old hex value. Re-entering the same key passes this check.
                if(oldKey!=newKey && IfValueExist(newKey))
                {
                    e.Node.SetValue(valueColumn.AbsoluteIndex, Utility.NumberToHexString(oldKey));
                }
                else
                {
                    // Re-keys the entry by removing it and adding it again with the row's current
                    // description. The hidden key column is then updated so later edits find the
                    // new key.
                    _statuValue.ValueList.Remove(oldKey);
                    _statuValue.ValueList.Add(newKey, e.Node.GetValue(descColumn.AbsoluteIndex).ToString());
                    e.Node.SetValue(valueColumn.AbsoluteIndex, Utility.NumberToHexString(newKey));
                    e.Node.SetValue(keyColumn.AbsoluteIndex, newKey);
                }
            }
            else if(e.Column == descColumn)
            {
                // An empty description is refused, and the cell is restored from the text still
                // stored in ValueList.
                if(e.Value.ToString().Length==0)
                {
                    MessageBox.Show(Resource1.str3_descnullandagain, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Node.SetValue(descColumn.AbsoluteIndex, _statuValue.ValueList[oldKey].ToString());
                }
                else
                {
                    _statuValue.ValueList[oldKey] = e.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Returns whether the key is present in ValueList. It also warns the user when it is, so
        /// every probe that finds a key shows a message.
        /// </summary>
        private bool IfValueExist(uint value)
        {
            int index = _statuValue.ValueList.IndexOfKey (value);
            if(index!=-1)
            {
                MessageBox.Show(Resource1.str3_curvalueexsitagain, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return index != -1;
        }

        private void btnDel_Click(object sender, System.EventArgs e)
        {
            Form1.Modified = true;
            DeleteState();
        }

        private void listType_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Control)
            {
                switch(e.KeyCode)
                {
                // Copying comes before deleting so that the copy still sees the selected rows.
                case Keys.X:
                    CopyState();
                    DeleteState();
                    break;
                case Keys.C:
                    CopyState();
                    break;
                case Keys.V:
                    PasteState();
                    break;
                }
            }
            else if(e.KeyCode==Keys.Delete)
            {
                // Goes through the button handler so that the delete also sets Form1.Modified.
                btnDel_Click(null, null); 
            }
        }

        private void CopyState()
        {
            if(listType.Selection.Count>0)
            {
                // Passes the grid and the key column index so the main form can read the selected
                // rows' keys.
                _formTop.CopyStateInList(listType, keyColumn.AbsoluteIndex);
            }
        }
        private void DeleteState()
        {
            if(listType.Selection.Count>0)
            {
                // Removes each selected row's key from ValueList before the nodes are deleted,
                // while the rows can still be read. UpdateList then renumbers the remaining rows.
                foreach(TreeListNode node in listType.Selection)
                {
                    _statuValue.ValueList.Remove(node.GetValue(keyColumn));
                }
                listType.DeleteSelectedNodes();
                UpdateList();
            }
        }

        private void PasteState()
        {
            TreeListNode node = _formTop.GetSelectNode();
            // Pastes into the main form's selected node and rebuilds the grid so the pasted
            // entries appear.
            _formTop.PasteStatu(node);
            UpdateList();
        }

        #endregion

        private void listType_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hInfo = listType.CalcHitInfo(e.Location);
                // Right-clicking a row that is not selected selects it first, so the menu acts on
                // the row under the pointer. A click on empty space passes a null node.
                if(hInfo.Node == null || !hInfo.Node.Selected)
                {
                    Utility.SelectNode(listType, hInfo.Node);
                }

                Point screenPos = listType.PointToScreen(e.Location);
                popupMenu.ShowPopup(screenPos);
                listType.Focus();
            }
        }

        private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            bool available = listType.Selection.Count>0;
            menuCut.Enabled = available;
            menuCopy.Enabled = available;
            // Paste is enabled according to the main form's panel data type, not according to this
            // grid's selection.
            menuPaste.Enabled = Form1.PanelDataType==DataType.DATA_STAT;
            menuDelete.Enabled = available;
        }

        /// <summary>
        /// The menu items reuse the same paths as the buttons and shortcut keys.
        /// </summary>
        private void menuNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnAdd_Click(null, null);
        }

        private void menuCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyState();
            DeleteState();
        }

        private void menuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyState();
        }

        private void menuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PasteState();
        }

        private void menuDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnDel_Click(null, null);
        }

        #region Codes created by designer
        /// <summary>
        /// Disposes the designer container, which holds the bar manager and the popup menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Adds the columns in the order row number, value, description and key. The value column
        /// shows its text with a "0x" prefix, and descriptions are limited to 32 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeList));
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.listType = new DevExpress.XtraTreeList.TreeList();
            this.indexColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.valueColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.descColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editText32 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.keyColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.menuNew = new DevExpress.XtraBars.BarButtonItem();
            this.menuCut = new DevExpress.XtraBars.BarButtonItem();
            this.menuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.menuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.menuDelete = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.listType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editText32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDel
            // 
            this.btnDel.AccessibleDescription = null;
            this.btnDel.AccessibleName = null;
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.BackgroundImage = null;
            this.btnDel.Name = "btnDel";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // listType
            // 
            this.listType.AccessibleDescription = null;
            this.listType.AccessibleName = null;
            resources.ApplyResources(this.listType, "listType");
            this.listType.BackgroundImage = null;
            this.listType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.indexColumn,
            this.valueColumn,
            this.descColumn,
            this.keyColumn});
            this.listType.Font = null;
            this.listType.Name = "listType";
            this.listType.OptionsMenu.EnableColumnMenu = false;
            this.listType.OptionsMenu.EnableFooterMenu = false;
            this.listType.OptionsSelection.MultiSelect = true;
            this.listType.OptionsView.AutoWidth = false;
            this.listType.OptionsView.ShowIndicator = false;
            this.listType.OptionsView.ShowRoot = false;
            this.listType.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.editValue,
            this.editText32});
            this.listType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listType_MouseDown);
            this.listType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listType_KeyDown);
            this.listType.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.listType_CellValueChanged);
            // 
            // indexColumn
            // 
            resources.ApplyResources(this.indexColumn, "indexColumn");
            this.indexColumn.FieldName = "序号";
            this.indexColumn.Name = "indexColumn";
            this.indexColumn.OptionsColumn.AllowEdit = false;
            this.indexColumn.OptionsColumn.AllowFocus = false;
            this.indexColumn.OptionsColumn.AllowMove = false;
            this.indexColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.indexColumn.OptionsColumn.AllowSize = false;
            this.indexColumn.OptionsColumn.ReadOnly = true;
            this.indexColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // valueColumn
            // 
            resources.ApplyResources(this.valueColumn, "valueColumn");
            this.valueColumn.ColumnEdit = this.editValue;
            this.valueColumn.FieldName = "值";
            this.valueColumn.Format.FormatString = "0x{0}";
            this.valueColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.valueColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // editValue
            // 
            this.editValue.AccessibleDescription = null;
            this.editValue.AccessibleName = null;
            resources.ApplyResources(this.editValue, "editValue");
            this.editValue.DisplayFormat.FormatString = "0x{0}";
            this.editValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editValue.EditFormat.FormatString = "0x{0}";
            this.editValue.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editValue.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editValue.Mask.AutoComplete")));
            this.editValue.Mask.BeepOnError = ((bool)(resources.GetObject("editValue.Mask.BeepOnError")));
            this.editValue.Mask.EditMask = resources.GetString("editValue.Mask.EditMask");
            this.editValue.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editValue.Mask.IgnoreMaskBlank")));
            this.editValue.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editValue.Mask.MaskType")));
            this.editValue.Mask.PlaceHolder = ((char)(resources.GetObject("editValue.Mask.PlaceHolder")));
            this.editValue.Mask.SaveLiteral = ((bool)(resources.GetObject("editValue.Mask.SaveLiteral")));
            this.editValue.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editValue.Mask.ShowPlaceHolders")));
            this.editValue.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editValue.Mask.UseMaskAsDisplayFormat")));
            this.editValue.Name = "editValue";
            // 
            // descColumn
            // 
            resources.ApplyResources(this.descColumn, "descColumn");
            this.descColumn.ColumnEdit = this.editText32;
            this.descColumn.FieldName = "描述";
            this.descColumn.Name = "descColumn";
            this.descColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.descColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // editText32
            // 
            this.editText32.AccessibleDescription = null;
            this.editText32.AccessibleName = null;
            resources.ApplyResources(this.editText32, "editText32");
            this.editText32.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editText32.Mask.AutoComplete")));
            this.editText32.Mask.BeepOnError = ((bool)(resources.GetObject("editText32.Mask.BeepOnError")));
            this.editText32.Mask.EditMask = resources.GetString("editText32.Mask.EditMask");
            this.editText32.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editText32.Mask.IgnoreMaskBlank")));
            this.editText32.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editText32.Mask.MaskType")));
            this.editText32.Mask.PlaceHolder = ((char)(resources.GetObject("editText32.Mask.PlaceHolder")));
            this.editText32.Mask.SaveLiteral = ((bool)(resources.GetObject("editText32.Mask.SaveLiteral")));
            this.editText32.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editText32.Mask.ShowPlaceHolders")));
            this.editText32.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editText32.Mask.UseMaskAsDisplayFormat")));
            this.editText32.MaxLength = 32;
            this.editText32.Name = "editText32";
            // 
            // keyColumn
            // 
            resources.ApplyResources(this.keyColumn, "keyColumn");
            this.keyColumn.FieldName = "treeListColumn1";
            this.keyColumn.Name = "keyColumn";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = null;
            this.btnAdd.AccessibleName = null;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackgroundImage = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.menuNew,
            this.menuCut,
            this.menuCopy,
            this.menuPaste,
            this.menuDelete});
            this.barManager1.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = null;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = null;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = null;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = null;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Font = null;
            // 
            // menuNew
            // 
            this.menuNew.AccessibleDescription = null;
            this.menuNew.AccessibleName = null;
            resources.ApplyResources(this.menuNew, "menuNew");
            this.menuNew.Id = 0;
            this.menuNew.Name = "menuNew";
            this.menuNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNew_ItemClick);
            // 
            // menuCut
            // 
            this.menuCut.AccessibleDescription = null;
            this.menuCut.AccessibleName = null;
            resources.ApplyResources(this.menuCut, "menuCut");
            this.menuCut.Id = 1;
            this.menuCut.Name = "menuCut";
            this.menuCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCut_ItemClick);
            // 
            // menuCopy
            // 
            this.menuCopy.AccessibleDescription = null;
            this.menuCopy.AccessibleName = null;
            resources.ApplyResources(this.menuCopy, "menuCopy");
            this.menuCopy.Id = 2;
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopy_ItemClick);
            // 
            // menuPaste
            // 
            this.menuPaste.AccessibleDescription = null;
            this.menuPaste.AccessibleName = null;
            resources.ApplyResources(this.menuPaste, "menuPaste");
            this.menuPaste.Id = 3;
            this.menuPaste.Name = "menuPaste";
            this.menuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPaste_ItemClick);
            // 
            // menuDelete
            // 
            this.menuDelete.AccessibleDescription = null;
            this.menuDelete.AccessibleName = null;
            resources.ApplyResources(this.menuDelete, "menuDelete");
            this.menuDelete.Id = 4;
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDelete_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDelete, true)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
            // 
            // TypeList
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.listType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "TypeList";
            this.VisibleChanged += new System.EventHandler(this.TypeList_VisibleChanged);
            this.Resize += new System.EventHandler(this.TypeList_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.listType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editText32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
