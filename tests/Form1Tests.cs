/*
 * Clicks each button of Form1 with PerformClick against an in-process NetServer and checks the
 * text the click leaves in TBData. The server is created with port 0, and the forms read the
 * actual port from Port after Start. Every form is tracked, so Dispose can click btnStop on each
 * one before the server stops.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CANNetServer;
using CANScopeNet_Example_VB;
using Xunit;

namespace Tests.Example003
{
    // Each job of 003's Form1, clicked as a user would, against the server stand-in (password "pwd", at most 2 clients).
    public class Form1Tests : IDisposable
    {
        private readonly NetServer _server = new NetServer(0, "pwd", 2);
        private readonly List<Form1> _forms = new List<Form1>();

        public Form1Tests() { _server.Start(); }

        public void Dispose()
        {
            // Stops each form's connection first; the result text is ignored here.
            foreach (var f in _forms) { Click(f, "btnStop"); f.Dispose(); }
            _server.Stop();
        }

        private Form1 NewForm(string pwd = "pwd")
        {
            var f = new Form1();
            f.Show();
            f.Controls["TBAddr"].Text = "127.0.0.1";
            f.Controls["TBPort"].Text = _server.Port.ToString();
            f.Controls["TBPwd"].Text = pwd;
            _forms.Add(f);
            return f;
        }

        private static string Click(Form1 f, string button)
        {
            // TBData is cleared first, so the returned text is only what this click wrote.
            f.Controls["TBData"].Text = "";
            ((Button)f.Controls[button]).PerformClick();
            return f.Controls["TBData"].Text;
        }

        [Fact]
        public void Connect()
        {
            var a = NewForm();
            Assert.Equal("连接成功", Click(a, "btnConnect"));
            // A second connect from the same form is refused.
            Assert.Equal("客户端已连接到服务器，不可以再次连接", Click(a, "btnConnect"));
            Assert.Equal("密码错误", Click(NewForm("bad"), "btnConnect"));
            Assert.Equal("连接成功", Click(NewForm(), "btnConnect"));
            // The bad-password form holds no slot, so the third good client is the one refused by
            // the limit of 2.
            Assert.Equal("已达到最大连接数", Click(NewForm(), "btnConnect"));
        }

        [Fact]
        public void Stop()
        {
            var a = NewForm();
            Assert.Equal("不存在可关闭的连接", Click(a, "btnStop"));
            Click(a, "btnConnect");
            Assert.Equal("关闭成功", Click(a, "btnStop"));
        }

        [Fact]
        public void Send()
        {
            var a = NewForm();
            Assert.Equal("没有建立连接，无法发送数据", Click(a, "btnSend"));
            Click(a, "btnConnect");
            Assert.Equal("发送成功", Click(a, "btnSend"));
        }

        [Fact]
        public void Recv()
        {
            NewForm(); NewForm();
            Click(_forms[0], "btnConnect");
            Click(_forms[1], "btnConnect");
            Assert.Equal("没有需要接收的数据", Click(_forms[0], "btnRecv"));
            // The second client sends, and the first one then receives 13 bytes.
            Click(_forms[1], "btnSend");
            Assert.Equal("接收成功 ， 共接收数据13字节", Click(_forms[0], "btnRecv"));
        }
    }
}
