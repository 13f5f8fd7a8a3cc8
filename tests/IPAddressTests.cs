/*
 * Exercises UserControlIPAddress through its IpAddress property and its four inner text boxes,
 * looked up by name. One test checks that an address is split into the boxes with leading zeros
 * dropped and that editing a box changes the property. The other checks that bad text opens a
 * window captioned as an error and leaves the earlier address in place.
 */
using System.Windows.Forms;
using Lornevia.FormsAndControls.CommonControlsLibrary;
using Xunit;

namespace CommonControlsLibrary.Tests
{
	public class IPAddressTests
	{
		static TextBox Box(Control control, string name)
		{
			// Find also searches nested controls, and [0] throws if no box has that name.
			return (TextBox)control.Controls.Find(name, true)[0];
		}

		[Fact]
		public void StoresNormalisedAddressInTheBoxesAndRebuildsItFromThem()
		{
			UserControlIPAddress control = new UserControlIPAddress();
			control.IpAddress = "10.20.003.4";
			Assert.Equal("10.20.3.4", control.IpAddress);
			Assert.Equal("10", Box(control, "textBoxFirstNumber").Text);
			Assert.Equal("20", Box(control, "textBoxSecondNumber").Text);
			Assert.Equal("3", Box(control, "textBoxThirdNumber").Text);
			Assert.Equal("4", Box(control, "textBoxFourthNumber").Text);
			Box(control, "textBoxSecondNumber").Text = "99";
			Assert.Equal("10.99.3.4", control.IpAddress);
		}

		[Fact]
		public void BadTextShowsTheErrorAndNullIsIgnored()
		{
			UserControlIPAddress control = new UserControlIPAddress();
			control.IpAddress = "1.2.3.4";
			string caption = null;
			// The setter is expected to block while its error window is open, so this Windows
			// Forms timer ticks during that window's message loop, records the caption of the
			// first open form and closes it so the setter can return.
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					caption = form.Text;
					form.Close();
					timer.Stop();
					return;
				}
			};
			timer.Start();
			control.IpAddress = "not an address";
			timer.Stop();
			Assert.Equal("IP Address error", caption);
			Assert.Equal("1.2.3.4", control.IpAddress);
			// A null address leaves the value set before it.
			control.IpAddress = null;
			Assert.Equal("1.2.3.4", control.IpAddress);
		}
	}
}
