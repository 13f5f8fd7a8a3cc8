using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonControlsLibrary
{
	/// <summary>
	/// Summary description for PanelProgress.
	/// </summary>
	public class PanelProgress : Panel
	{
		ProgressBarStyle	style;
		int					minimum;
		int					maximum = 100;
		int					progressValue;
		int					step = 10;
		float				tickBarWidth;
		Brush				backgroundBrush;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Timer	blinkTimer = new Timer();
		/// <summary>
		/// Left edges of the four marquee blocks. OnResize resets them and each Marquee paint moves
		/// them.
		/// </summary>
		float[] x = new float[4];

		/// <summary>
		/// Each paint advances the marquee blocks, so the 100 ms timer only has to invalidate and
		/// runs only in Marquee style.
		/// </summary>
		public PanelProgress()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			DoubleBuffered = true;
			backgroundBrush = new SolidBrush( BackColor );
			blinkTimer.Interval = 100;
			blinkTimer.Tick+=new EventHandler(blinkTimer_Tick);
			SetTimer();
			// Sets the tick width and block positions for a panel that keeps its default size.
			OnResize( EventArgs.Empty );
		}

		public ProgressBarStyle Style
		{
			get { return style;	}
			set 
			{ 
				style = value; 
				SetTimer();		
			}
		}

		private void SetTimer()
		{
			if( style==ProgressBarStyle.Marquee)
			{
				blinkTimer.Enabled = true;
			}
			else
			{
				blinkTimer.Enabled = false;
			}
		}
		public int Maximum
		{
			get { return maximum; }
			set { maximum = value; }
		}

		public int Minimum
		{
			get { return minimum;}
			set { minimum = value; }
		}
		public int Value
		{
			get { return progressValue;}

			set 
			{
				progressValue = value; 
				// Only Value repaints. Changing Minimum, Maximum or Step shows at the next paint.
				Invalidate();
			}

		}
		public int Step
		{
			get { return step;}
			set { step = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			switch( style )
			{
				case ProgressBarStyle.Blocks:
					// Value maps linearly from Minimum..Maximum onto the width: Min 0, Max 100,
					// Value 50, Width 200 gives 100. Blocks are then drawn one tick width apart up
					// to that point.
					float barEnd = this.Width * ((float)(progressValue-minimum)/(maximum-minimum));
					float position = 1.0f;
					while( position < barEnd )
					{
						e.Graphics.FillRectangle( Brushes.DarkBlue, position,1.0f,tickBarWidth-2,Height-4 );
						position+=tickBarWidth;
					}
					break;
				case ProgressBarStyle.Continuous:
					// Integer maths mapping Value from Minimum..Maximum as Blocks does: Width 200,
					// Value 75, Minimum 50, Maximum 100 gives 100.
					Rectangle rectBar = new Rectangle(0, 0,Width*(progressValue-minimum)/(maximum-minimum), Height);
					// LinearGradientBrush throws on a zero-width rectangle, so an empty bar is not
					// drawn.
					if( rectBar.Width > 0 )
					{
						LinearGradientBrush brushBar = new LinearGradientBrush( rectBar, Color.FromArgb(58,96,151),  Color.FromArgb(181,237,254), LinearGradientMode.Horizontal);
                
						// Fills the progress bar with the gradient.
						e.Graphics.FillRectangle(brushBar, rectBar); 
						brushBar.Dispose();
					}
					break;
				case ProgressBarStyle.Marquee:
					float offset = -(tickBarWidth/2.0f);
					// Erases the strip the blocks covered before they move, using the current
					// BackColor brush.
					e.Graphics.FillRectangle( backgroundBrush,x[0]+offset, 1, x[x.Length-1]+tickBarWidth,Height-2 );
					for( int i=0; i<x.Length; i++ )
					{
						x[i]+=tickBarWidth/2.0f;
						// Each paint moves a block half a tick to the right. It wraps to the left
						// once past Width plus one tick: Height 20 gives tick 10, step 5, wrap at
						// Width+10.
						x[i] = x[i] % (Width+tickBarWidth);
						e.Graphics.FillRectangle( Brushes.GreenYellow, x[i]+offset,1,tickBarWidth-2,Height-3);
					}
					break;
			}
		}

		private void blinkTimer_Tick(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		protected override void OnResize(EventArgs eventargs)
		{
			if(Handle != IntPtr.Zero)
			{
				// Integer division: Height 21 gives ticks 10 wide. The blocks restart side by side
				// at 10, 20, 30, 40. A Height under 2 still gives ticks 1 wide, so Blocks advances.
				tickBarWidth = Math.Max( Height/2, 1 );
				float temp=0.0f;
				for( int i=0; i<x.Length; i++ )
				{
					x[i] = temp+tickBarWidth;
					temp = x[i];
				}
			}
			base.OnResize (eventargs);
			
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			backgroundBrush.Dispose();
			backgroundBrush = new SolidBrush( BackColor );
			base.OnBackColorChanged (e);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				blinkTimer.Dispose();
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
