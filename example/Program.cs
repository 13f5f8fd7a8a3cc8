/*
 * Builds one form that stacks three PanelProgress bars, one per style and each at value 60, above
 * a colour palette, an IP address box and a MAC address box, then runs that form as the
 * application's message loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonControlsLibrary;
using Lornevia.FormsAndControls.CommonControlsLibrary;

namespace Example
{
	/// <summary>
	/// Shows each control of the library on one form.
	/// </summary>
	class Program
	{
		/// <summary>
		/// Windows Forms expects its UI thread to be a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Form form = new Form();
			form.Text = "CommonControlsLibrary";
			form.ClientSize = new Size(320, 260);
			// top is the y of the next row; each bar takes 20 pixels plus a 10 pixel gap, so it
			// goes 10, 40, 70 and ends at 100, where the palette starts.
			int top = 10;
			foreach( ProgressBarStyle style in new ProgressBarStyle[]{ ProgressBarStyle.Blocks, ProgressBarStyle.Continuous, ProgressBarStyle.Marquee } )
			{
				PanelProgress progress = new PanelProgress();
				progress.Bounds = new Rectangle(10, top, 300, 20);
				progress.Style = style;
				progress.Value = 60;
				form.Controls.Add( progress );
				top += 30;
			}
			UserControlColourPalette palette = new UserControlColourPalette();
			palette.Bounds = new Rectangle(10, top, 300, 40);
			form.Controls.Add( palette );
			UserControlIPAddress ipAddress = new UserControlIPAddress();
			// The palette spans y 100 to 140, so offsets 50 and 84 put the IP box at 150 and the
			// MAC box at 184.
			ipAddress.Location = new Point(10, top + 50);
			ipAddress.IpAddress = "192.168.1.20";
			form.Controls.Add( ipAddress );
			UserControlMACAddress macAddress = new UserControlMACAddress();
			macAddress.Location = new Point(10, top + 84);
			macAddress.MACAddress = "00-1A-2B-3C-4D-5E";
			form.Controls.Add( macAddress );
			Application.Run( form );
		}
	}
}
