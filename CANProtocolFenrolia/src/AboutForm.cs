/*
 * A DevExpress about dialog with no controls of its own: InitializeComponent pulls its layout and
 * text from the form's resources under "$this". Dispose frees the designer container only when it
 * exists.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace CANProtocolFenrolia
{
    public class AboutForm : XtraForm
    {
        private System.ComponentModel.IContainer components;

        public AboutForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        	this.SuspendLayout();
        	// 
        	// $this
        	// 
        	this.AccessibleDescription = null;
        	this.AccessibleName = null;
        	resources.ApplyResources(this, "$this");
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.Icon = null;
        	this.Name = "AboutForm";
        	this.ResumeLayout(false);
        }
        #endregion
    }
}
