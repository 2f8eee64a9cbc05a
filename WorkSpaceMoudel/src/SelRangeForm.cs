/*
 * A borderless, topmost overlay form whose fuchsia background is also its transparency key, so
 * only what Paint draws is visible. It draws a 2-pixel red line along each client edge whose flag
 * is on, giving a selection frame that can show any subset of its four sides. At 2x2 pixels or
 * smaller it stops being topmost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WorkSpaceMoudel
{
	public class SelRangeForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Per-edge flags read by Paint; all start true in the constructor.
		/// </summary>
		private bool _showRighLine;
		private bool _showTopLine;
		private bool _showLeftLine;
		private bool _showBottomLine;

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SelRangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SelRangeForm";
            this.ShowInTaskbar = false;
            this.Text = "SelRangeForm";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SelRangeForm_Paint);
            this.SizeChanged += new System.EventHandler(this.SelRangeForm_SizeChanged);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// All four edges are shown by default.
		/// </summary>
		public SelRangeForm()
		{
			InitializeComponent();
			_showRighLine = true;
			_showTopLine = true;
			_showLeftLine = true;
			_showBottomLine = true;
		}

		public bool ShowRightLine
		{
			get	{ return _showRighLine;	}
			// The setters only store the flag; the line changes on the next Paint.
			set	{ _showRighLine = value;}
		}

		public bool ShowTopLine
		{
			get	{ return _showTopLine;	}
			set	{ _showTopLine = value;	}
		}

		public bool ShowLeftLine
		{
			get	{ return _showLeftLine;	}
			set	{ _showLeftLine = value; }
		}

		public bool ShowBottomLine
		{
			get	{ return _showBottomLine; }
			set	{ _showBottomLine = value; }
		}

        private void SelRangeForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The pen is 2 pixels wide and centred on the edge coordinate, so about half of each
            // line falls inside the client area.
            Pen pen = new Pen( Color.Red, 2 );

            if( _showTopLine )
                g.DrawLine(pen, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Right, this.ClientRectangle.Top);

            if( _showRighLine )
                g.DrawLine(pen, this.ClientRectangle.Right, this.ClientRectangle.Top, this.ClientRectangle.Right, this.ClientRectangle.Bottom);

            if( _showBottomLine )
                g.DrawLine(pen, this.ClientRectangle.Right, this.ClientRectangle.Bottom , this.ClientRectangle.Left, this.ClientRectangle.Bottom);

            if( _showLeftLine )
                g.DrawLine(pen, this.ClientRectangle.Left, this.ClientRectangle.Bottom, this.ClientRectangle.Left, this.ClientRectangle.Top);
        }

        private void SelRangeForm_SizeChanged(object sender, System.EventArgs e)
        {
            // Both dimensions must be 2 or less to drop TopMost; any larger size restores it.
            if( this.Size.Width <= 2 && Size.Height <= 2 )
                this.TopMost = false;
            else
                this.TopMost = true;
        }
	}
}
