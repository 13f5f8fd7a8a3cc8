/*
 * Edits an IP address as four numeric boxes separated by dot labels. Setting IpAddress parses the
 * text, stores its normalized form and copies its parts into the boxes. Any edit in a box rebuilds
 * the stored string by joining the four box texts with dots, so the getter returns what the boxes
 * hold and typed text is not checked. Until something is set or typed, IpAddress returns null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;


namespace Lornevia.FormsAndControls.CommonControlsLibrary
{
	/// <summary>
	/// Summary description for UserControlIPAddress.
	/// </summary>
	public class UserControlIPAddress : System.Windows.Forms.UserControl
	{
		private string ipAddress;
		private System.Windows.Forms.TextBox textBoxFirstNumber;
		private System.Windows.Forms.TextBox textBoxSecondNumber;
		private System.Windows.Forms.TextBox textBoxThirdNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxFourthNumber;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Order of the octet boxes; GetAddress joins them in this order.
		/// </summary>
		private System.Windows.Forms.TextBox[]	ipTexts;


		public UserControlIPAddress()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Built after InitializeComponent, which creates the boxes.
			ipTexts = new TextBox[]{ textBoxFirstNumber,textBoxSecondNumber,textBoxThirdNumber,textBoxFourthNumber };
			textBoxFirstNumber.TextChanged+=new EventHandler(textBoxNumber_TextChanged);
			textBoxSecondNumber.TextChanged+=new EventHandler(textBoxNumber_TextChanged);
			textBoxThirdNumber.TextChanged+=new EventHandler(textBoxNumber_TextChanged);
			textBoxFourthNumber.TextChanged+=new EventHandler(textBoxNumber_TextChanged);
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
			this.textBoxFirstNumber = new System.Windows.Forms.TextBox();
			this.textBoxSecondNumber = new System.Windows.Forms.TextBox();
			this.textBoxThirdNumber = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxFourthNumber = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxFirstNumber
			// 
			this.textBoxFirstNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxFirstNumber.Location = new System.Drawing.Point(3, 4);
			this.textBoxFirstNumber.MaxLength = 3;
			this.textBoxFirstNumber.Name = "textBoxFirstNumber";
			this.textBoxFirstNumber.Size = new System.Drawing.Size(24, 13);
			this.textBoxFirstNumber.TabIndex = 0;
			this.textBoxFirstNumber.Text = "";
			this.textBoxFirstNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxSecondNumber
			// 
			this.textBoxSecondNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxSecondNumber.Location = new System.Drawing.Point(35, 4);
			this.textBoxSecondNumber.MaxLength = 3;
			this.textBoxSecondNumber.Name = "textBoxSecondNumber";
			this.textBoxSecondNumber.Size = new System.Drawing.Size(24, 13);
			this.textBoxSecondNumber.TabIndex = 1;
			this.textBoxSecondNumber.Text = "";
			this.textBoxSecondNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxThirdNumber
			// 
			this.textBoxThirdNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxThirdNumber.Location = new System.Drawing.Point(67, 4);
			this.textBoxThirdNumber.MaxLength = 3;
			this.textBoxThirdNumber.Name = "textBoxThirdNumber";
			this.textBoxThirdNumber.Size = new System.Drawing.Size(24, 13);
			this.textBoxThirdNumber.TabIndex = 2;
			this.textBoxThirdNumber.Text = "";
			this.textBoxThirdNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(27, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(8, 8);
			this.label1.TabIndex = 4;
			this.label1.Text = ".";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(59, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(8, 8);
			this.label2.TabIndex = 5;
			this.label2.Text = ".";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxFourthNumber
			// 
			this.textBoxFourthNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxFourthNumber.Location = new System.Drawing.Point(99, 4);
			this.textBoxFourthNumber.MaxLength = 3;
			this.textBoxFourthNumber.Name = "textBoxFourthNumber";
			this.textBoxFourthNumber.Size = new System.Drawing.Size(24, 13);
			this.textBoxFourthNumber.TabIndex = 6;
			this.textBoxFourthNumber.Text = "";
			this.textBoxFourthNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(91, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(8, 8);
			this.label3.TabIndex = 7;
			this.label3.Text = ".";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																																							 this.textBoxFirstNumber,
																																							 this.textBoxFourthNumber,
																																							 this.label2,
																																							 this.textBoxSecondNumber,
																																							 this.label3,
																																							 this.label1,
																																							 this.textBoxThirdNumber});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(130, 24);
			this.panel1.TabIndex = 8;
			// 
			// UserControlIPAddress
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																 this.panel1});
			this.Name = "UserControlIPAddress";
			this.Size = new System.Drawing.Size(130, 24);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		public BorderStyle BorderStyle
		{
			get
			{
				return panel1.BorderStyle;
			}
			set
			{
				panel1.BorderStyle = value;
			}
		}
		public string IpAddress
		{
			get { return ipAddress;	}
			set 
			{
				try
				{
					if( value == null )
						return;
					// Text that fails to parse throws FormatException before the field changes, so
					// the previous address is kept.
					ipAddress = IPAddress.Parse(value).ToString();
					FillAddress();
				}
				catch(FormatException e)
				{
					MessageBox.Show( "'"+value+"' was not a valid IP Address\n"+e.ToString(),"IP Address error");
				}
			}
		}
		void FillAddress()
		{
			// Each Text assignment below fires TextChanged, so GetAddress rewrites ipAddress after
			// every box; the parts are held locally, so the end value is them joined again.
			if(Handle!=IntPtr.Zero && ipAddress != null )
			{
				string[] ipAddressParts = ipAddress.Split('.');
				// If the text does not split into exactly four parts, the boxes stay as they were
				// and ipAddress keeps the parsed value.
				if(ipAddressParts.Length==4)
				{
					textBoxFirstNumber.Text = ipAddressParts[0];
					textBoxSecondNumber.Text = ipAddressParts[1];
					textBoxThirdNumber.Text = ipAddressParts[2];
					textBoxFourthNumber.Text = ipAddressParts[3];
				}
			}
		}
		void GetAddress()
		{
			// Empty boxes still add their dots: "192" in the first box alone gives "192...".
			ipAddress = "";
			bool first = true;
			foreach( TextBox t in ipTexts )
			{
				if(first)
				{
					first = false;
				}
				else
				{
					ipAddress+='.';
				}
				ipAddress+=t.Text;
			}
		}

		private void textBoxNumber_TextChanged(object sender, EventArgs e)
		{
			GetAddress();
		}
	}
}
