using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lornevia.FormsAndControls.CommonControlsLibrary
{
	/// <summary>
	/// Summary description for UserControlColourPalette.
	/// </summary>
	public class UserControlColourPalette : System.Windows.Forms.UserControl
	{
		Color[]					colors = new Color[] { Color.Black, Color.Blue, Color.Red, Color.Gainsboro };
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlColourPalette()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UserControlColourPalette
			// 
			this.Name = "UserControlColourPalette";
			this.Size = new System.Drawing.Size(296, 84);
			this.Resize += new System.EventHandler(this.UserControlColourPalette_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// Fractional swatch width: 296 pixels and 4 colours give 74. Each swatch is drawn one
			// pixel wider so truncation leaves no gaps.
			double w = (double)this.ClientRectangle.Width / colors.Length;
			double x = 0;
			int width = (int)(w+1);
			foreach( Color c in colors )
			{
				using( SolidBrush brush = new SolidBrush(c) )
				{
					g.FillRectangle( brush, (int)x, 0, width, ClientRectangle.Height );
				}
				x += w;
			}
			base.OnPaint(e);
		}

		private void UserControlColourPalette_Resize(object sender, System.EventArgs e)
		{
			Invalidate();
		}
		public void SetColors( Color[] colors )
		{
			// The array is kept, not copied, so later changes to it show at the next repaint.
			this.colors = colors;
			Invalidate();
		}
	}
}
