/*
 * A borderless form whose whole client area is one DevExpress TreeList, docked to fill. The
 * constructor builds the control first and then keeps the Form1 it is given.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace CANProtocolFenrolia
{
	/// <summary>
	/// FrameMegreList 的摘要说明。
	/// </summary>
	public class FrameMegreList : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraTreeList.TreeList treeList1;

		/// <summary>
		/// The Form1 passed to the constructor; it is stored without a null check.
		/// </summary>
		private Form1 _formTop;
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
        	this.treeList1 = new DevExpress.XtraTreeList.TreeList();
        	((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// treeList1
        	// 
        	this.treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        	this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.treeList1.Location = new System.Drawing.Point(0, 0);
        	this.treeList1.Name = "treeList1";
        	this.treeList1.Size = new System.Drawing.Size(292, 266);
        	this.treeList1.TabIndex = 0;
        	// 
        	// FrameMegreList
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(292, 266);
        	this.Controls.Add(this.treeList1);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        	this.Name = "FrameMegreList";
        	this.Text = "FrameMegreList";
        	((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
        	this.ResumeLayout(false);
		}
		#endregion
		
		public FrameMegreList(Form1 form)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			_formTop = form;
		}
	}
}
