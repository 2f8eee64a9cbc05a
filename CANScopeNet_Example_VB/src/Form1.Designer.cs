using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

using System.Runtime.CompilerServices;

namespace CANScopeNet_Example_VB
{
    public partial class Form1 : Form
    {
        //Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("TBAddr")]
        private TextBox _TBAddr;
        [AccessedThroughProperty("TBPort")]
        private TextBox _TBPort;
        [AccessedThroughProperty("TBPwd")]
        private TextBox _TBPwd;
        [AccessedThroughProperty("TBData")]
        private TextBox _TBData;
        [AccessedThroughProperty("btnConnect")]
        private Button _btnConnect;
        [AccessedThroughProperty("btnStop")]
        private Button _btnStop;
        [AccessedThroughProperty("btnSend")]
        private Button _btnSend;
        [AccessedThroughProperty("btnRecv")]
        private Button _btnRecv;
        private CANScopeNetLib.INetInterface comobj;

        //注意: 以下过程是 Windows 窗体设计器所必需的
        //可以使用 Windows 窗体设计器对其进行修改。
        //不要使用代码编辑器修改它。
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new Label();
            this.Label2 = new Label();
            this.Label3 = new Label();
            this.TBAddr = new TextBox();
            this.TBPort = new TextBox();
            this.TBPwd = new TextBox();
            this.TBData = new TextBox();
            this.btnConnect = new Button();
            this.btnStop = new Button();
            this.btnSend = new Button();
            this.btnRecv = new Button();
            this.SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(24, 13);
            Label1.Name = "Label1";
            Label1.Size = new Size(53, 12);
            Label1.TabIndex = 0;
            Label1.Text = "服务器IP";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(243, 13);
            Label2.Name = "Label2";
            Label2.Size = new Size(53, 12);
            Label2.TabIndex = 1;
            Label2.Text = "监听端口";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(390, 13);
            Label3.Name = "Label3";
            Label3.Size = new Size(53, 12);
            Label3.TabIndex = 2;
            Label3.Text = "连接密码";
            // 
            // TBAddr
            // 
            TBAddr.Location = new Point(101, 10);
            TBAddr.Name = "TBAddr";
            TBAddr.Size = new Size(114, 21);
            TBAddr.TabIndex = 3;
            // 
            // TBPort
            // 
            TBPort.Location = new Point(299, 10);
            TBPort.Name = "TBPort";
            TBPort.Size = new Size(57, 21);
            TBPort.TabIndex = 3;
            TBPort.Text = "2000";
            // 
            // TBPwd
            // 
            TBPwd.Location = new Point(449, 10);
            TBPwd.Name = "TBPwd";
            TBPwd.Size = new Size(114, 21);
            TBPwd.TabIndex = 3;
            // 
            // TBData
            // 
            TBData.Location = new Point(12, 90);
            TBData.Multiline = true;
            TBData.Name = "TBData";
            TBData.ScrollBars = ScrollBars.Vertical;
            TBData.Size = new Size(562, 321);
            TBData.TabIndex = 3;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new Point(245, 48);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(75, 23);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "连接";
            this.btnConnect.UseVisualStyleBackColor = true;
            // 
            // btnStop
            // 
            this.btnStop.Location = new Point(328, 48);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(75, 23);
            this.btnStop.TabIndex = 4;
            this.btnStop.Text = "断开";
            this.btnStop.UseVisualStyleBackColor = true;
            // 
            // btnSend
            // 
            this.btnSend.Location = new Point(409, 48);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 23);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "发送数据";
            this.btnSend.UseVisualStyleBackColor = true;
            // 
            // btnRecv
            // 
            this.btnRecv.Location = new Point(490, 48);
            this.btnRecv.Name = "btnRecv";
            this.btnRecv.Size = new Size(75, 23);
            this.btnRecv.TabIndex = 4;
            this.btnRecv.Text = "接收数据";
            this.btnRecv.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(586, 427);
            this.Controls.Add(this.btnRecv);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.TBPwd);
            this.Controls.Add(this.TBPort);
            this.Controls.Add(this.TBData);
            this.Controls.Add(this.TBAddr);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Name = "Form1";
            this.Text = "CANScopeNet_Example_VB";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
