/*
 * A panel that paints one string, centred, in a font it sizes so that a set number of characters
 * fill its width. Setting LineMaxCharCount, or resizing the panel while that count is positive,
 * runs ModifyControlFont. ModifyControlFont measures a reference string of that many '5' digits
 * and lets GetFont step the point size until the reference fits. Setting Text only stores the
 * string and invalidates the panel. OnPaint then draws it with whatever font the last fit
 * produced, so the font depends on the count and the width, never on the text itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ControlMoudle
{
    public class CustomControl : Panel
    {
        ///  每行允许显示的字符个数
        private int _lineMaxCharCount;

        /// 绘制的字体
        private Font _fontPaint;

        /// 实际绘制的字符串
        private string _showText = "";

        /// <summary>
        /// Double buffering and user painting let OnPaint draw every pixel without flicker. The
        /// Resize hook refits the font whenever the width changes. The first font is Arial at the
        /// control's inherited font size, and each later fit starts from the previous result.
        /// </summary>
        public CustomControl()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.Resize += new EventHandler(panel_Resize);
            //以动态加载的方式设置control字体
            _fontPaint = new Font("Arial", this.Font.Size);
        }

        public override string Text
        {
            get { return _showText; }
            set
            {
                _showText = value;
                this.Invalidate();// 强制控件更新工作区
            }
        }

        public int LineMaxCharCount
        {
            get { return _lineMaxCharCount; }
            set
            {
                _lineMaxCharCount = value;
                // A count of zero or less is stored without a refit. OnPaint then draws nothing
                // for that value.
                if (_lineMaxCharCount > 0)
                {
                    ModifyControlFont(this, _lineMaxCharCount);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // This override draws nothing while the text is empty or the count is not positive.
            if (_showText.Length != 0 && _lineMaxCharCount > 0)
            {
                SolidBrush bkBrush = new SolidBrush(SystemColors.Window);
                SolidBrush textBrush = new SolidBrush(SystemColors.ControlText);

                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                Rectangle ShowRect = this.ClientRectangle;
                SizeF szShow = e.Graphics.MeasureString(_showText, _fontPaint, this.ClientRectangle.Size);

                // Horizontal centring comes from the StringFormat; vertical centring moves the
                // rectangle down by half the spare height. Example: client height 40 and a
                // measured height of 16 give an offset of (40 - 16) / 2 = 12.
                ShowRect.Offset(0, (int)(this.ClientRectangle.Height - szShow.Height) / 2);

                e.Graphics.FillRectangle(bkBrush, this.ClientRectangle);
                e.Graphics.DrawString(_showText, _fontPaint, textBrush, ShowRect, strFormat);
                System.Console.WriteLine("{2} ,{0}, {1}", e.ClipRectangle, this.ClientRectangle, Text);
            }

        }

        /// <summary>
        /// Font对象
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="lineMaxCharCount"></param>
        private void ModifyControlFont(Control ctrl, int lineMaxCharCount)
        {
            // The reference string uses the digit '5' as a typical character width, so real text
            // of the same length can come out a little wider or narrower. Example: a count of 4
            // measures "5555". The temporary Graphics is disposed after the fit, and the panel is
            // invalidated so the new font is drawn.
            Graphics g = ctrl.CreateGraphics();
            char[] testCahrs = new char[lineMaxCharCount];
            int index;
            for (index = 0; index < lineMaxCharCount; index++)
            {
                testCahrs[index] = '5';
            }
            string testStr = new string(testCahrs);
            _fontPaint = GetFont(g, ctrl.ClientRectangle, testStr, _fontPaint);
            g.Dispose();
            this.Invalidate();
        }

        private Font GetFont(Graphics g, Rectangle rcWnd, string maxLenStr, Font sourFont)
        {
            float srcSize = sourFont.Size;
            string name = sourFont.Name;
            Font retFont = sourFont;
            bool shrunk = false;

            // The loop stops once a shrink has brought the width under rcWnd, or when the size
            // cannot drop by another step and stay above zero.
            while (true)
            {
                SizeF sz = g.MeasureString(maxLenStr, retFont);
                if (sz.Width - rcWnd.Width > -20 && sz.Width - rcWnd.Width < 0)
                {
                    break;
                }

                if (sz.Width > rcWnd.Width)
                {
                    if (srcSize - 2 <= 0)
                    {
                        break;
                    }
                    srcSize -= 2;
                    shrunk = true;
                }
                else
                {
                    if (shrunk)
                    {
                        break;
                    }
                    srcSize += 2;
                }
                retFont = new Font(name, srcSize);
            }
            return retFont;
        }

        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_Resize(object sender, EventArgs e)
        {
            if (_lineMaxCharCount > 0)
            {
                ModifyControlFont(this, _lineMaxCharCount);
            }
        }
    }
}
