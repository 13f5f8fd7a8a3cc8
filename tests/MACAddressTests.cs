/*
 * Tests UserControlMACAddress. Setting MACAddress with dash or colon separators fills the six
 * boxes named textBoxMAC0 to textBoxMAC5, and reading it joins them with colons while keeping
 * letter case. Text that does not split into six parts is returned as set, and the boxes keep
 * their earlier contents.
 */
using System.Windows.Forms;
using Lornevia.FormsAndControls.CommonControlsLibrary;
using Xunit;

namespace CommonControlsLibrary.Tests
{
	public class MACAddressTests
	{
		static string Boxes(Control control)
		{
			string[] parts = new string[6];
			for (int i = 0; i < 6; i++)
			{
				parts[i] = control.Controls.Find("textBoxMAC" + i, true)[0].Text;
			}
			// Joining with spaces keeps the box contents apart from the property's colon form.
			return string.Join(" ", parts);
		}

		[Fact]
		public void EitherSeparatorFillsTheBoxesAndComesBackWithColons()
		{
			UserControlMACAddress control = new UserControlMACAddress();
			control.MACAddress = "0A-1B-2C-3D-4E-5F";
			Assert.Equal("0A 1B 2C 3D 4E 5F", Boxes(control));
			Assert.Equal("0A:1B:2C:3D:4E:5F", control.MACAddress);
			control.MACAddress = "0a:1b:2c:3d:4e:5f";
			Assert.Equal("0a 1b 2c 3d 4e 5f", Boxes(control));
			Assert.Equal("0a:1b:2c:3d:4e:5f", control.MACAddress);
			// Editing one box changes what the property returns.
			control.Controls.Find("textBoxMAC2", true)[0].Text = "ff";
			Assert.Equal("0a:1b:ff:3d:4e:5f", control.MACAddress);
		}

		[Fact]
		public void TextWithoutSixPartsIsKeptAndLeavesTheBoxes()
		{
			UserControlMACAddress control = new UserControlMACAddress();
			control.MACAddress = "0A-1B-2C-3D-4E-5F";
			// Mixed separators, and only four parts.
			control.MACAddress = "0A:1B-2C:3D";
			Assert.Equal("0A:1B-2C:3D", control.MACAddress);
			Assert.Equal("0A 1B 2C 3D 4E 5F", Boxes(control));
		}
	}
}
