/*
 * Hosts a child window created by LayoutPanel inside a borderless form, and forwards every public
 * call to that panel. The panel is not built in the constructor but on the first time the form
 * becomes visible, so the form's handle exists to parent it. The callback given to the constructor
 * is stored and handed to the panel right after creation, and Resize keeps the child window
 * filling the client area. Callers must show the form before using the public methods, since
 * _layoutPanel is null until then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;


namespace CANProtocolFenrolia
{
    public class LayoutForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// LAYOUTVIEWS FORM 窗口句柄
        /// </summary>
        private uint _hwnd;
        /// <summary>
        /// Kept from the constructor until CreateLayoutViews runs, because no panel exists yet to
        /// receive it.
        /// </summary>
        private SugPosModifiedCallBack _CallBack = null;

        private LayoutPanel _layoutPanel;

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
            this.SuspendLayout();
            // 
            // LayoutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size (369, 362);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LayoutForm";
            this.Text = "LayoutForm";
            this.VisibleChanged += new System.EventHandler(this.LayoutForm_VisibleChanged);
            this.Resize += new System.EventHandler(this.LayoutForm_Resize);
            this.ResumeLayout(false);
 
        }

        private void CreateLayoutViews()
        {
            _layoutPanel = new LayoutPanel();
            // Reading this.Handle forces the form's window to be created, so the panel always gets
            // a valid parent.
            _layoutPanel.Create(this.Handle);
            _hwnd = _layoutPanel.GetHwnd();
            // Sizes the child to the whole client area at creation; Resize repeats this call
            // afterwards.
            LayoutPanel.MoveWindow(_hwnd, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height, 1);
            
            _layoutPanel.SetCallBack(_CallBack);
            
        }
        public LayoutForm(SugPosModifiedCallBack callBackFun)
        {           
            InitializeComponent();
            _CallBack = callBackFun;
        }
        private void LayoutForm_VisibleChanged(object sender, EventArgs e)
        {
            // The null check makes creation happen once; hiding and showing the form again keeps
            // the same panel.
            if (this.Visible && _layoutPanel == null)
            {
                CreateLayoutViews();
            }
        }
        private void LayoutForm_Resize(object sender, EventArgs e)
        {
            LayoutPanel.MoveWindow(_hwnd, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height, 1);
        }

        /// <summary>
        /// 重置画板
        /// </summary>
        /// <param name="info">画板信息</param>
        public void ResetLayoutForm(LAYOUTVIEW_INFO info)
        {
            _layoutPanel.InitLayoutView(ref info);
        }
        
        /// <summary>
        /// 添加建议萌发区并刷新
        /// </summary>
        /// <param name="info">建议萌发区信息</param>
        public void AddSuggment(ref SUGINFO info)
        {
            _layoutPanel.AddSuggment(ref info, true);
        }
        /// <summary>
        /// 添加建议萌发区并刷新
        /// </summary>
        /// <param name="infoList">ArrayList(里面存储SUGINFO)</param>
        public void AddSuggment(ArrayList infoList)
        {
            // Each item is unboxed as SUGINFO, so any other element type throws
            // InvalidCastException; passing false defers drawing so a list of N items redraws once
            // below instead of N times.
            for(int i=0;i<infoList.Count;i++)
            {
                SUGINFO info = (SUGINFO)infoList[i];
                _layoutPanel.AddSuggment(ref info, false);
            }
            _layoutPanel.RedrawView();
        }
        /// <summary>
        /// 移除建议萌发区
        /// </summary>
        /// <param name="uId">建议萌发区id</param>
        public void RemoveSuggment(uint uId)
        {
            _layoutPanel.RemoveSuggment(uId, true);
        }
        public void RemoveAll()
        {
            _layoutPanel.RemoveAll();
        }
        public void MoveToTop(uint uID)
        {
            _layoutPanel.MoveToTop(uID, true);
        }
        public void ModifySuggment(ref SUGINFO info)
        {
            _layoutPanel.ModifySuggment(ref info, true);
        }

    }

}
