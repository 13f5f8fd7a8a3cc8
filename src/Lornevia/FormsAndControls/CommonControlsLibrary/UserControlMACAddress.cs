/*
 * Edits a hardware address as six two-character boxes separated by colon labels. Setting
 * MACAddress stores the text as given and, when it splits into six colon- or hyphen-separated
 * parts, copies them into the boxes. Every edit in a box rebuilds the stored string by joining the
 * six box texts with colons. A hyphenated value read back after a successful fill therefore comes
 * back with colons. Until something is set or typed, MACAddress returns null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Lornevia.FormsAndControls.CommonControlsLibrary
{
	/// <summary>
	/// Summary description for UserControlMACAddress.
	/// </summary>
	public class UserControlMACAddress : System.Windows.Forms.UserControl
	{
		private string macAddress;
		/// <summary>
		/// Order of the part boxes; GetAddress joins them in this order.
		/// </summary>
		private System.Windows.Forms.TextBox[]	macTexts;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textBoxMAC0;
		private System.Windows.Forms.TextBox textBoxMAC1;
		private System.Windows.Forms.TextBox textBoxMAC2;
		private System.Windows.Forms.TextBox textBoxMAC3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxMAC4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxMAC5;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public UserControlMACAddress()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Built after InitializeComponent, which creates the boxes.
			macTexts = new TextBox[]{ textBoxMAC0, textBoxMAC1, textBoxMAC2, textBoxMAC3, textBoxMAC4, textBoxMAC5 };
			textBoxMAC0.TextChanged+=new EventHandler(textBoxMAC_TextChanged);
			textBoxMAC1.TextChanged+=new EventHandler(textBoxMAC_TextChanged);
			textBoxMAC2.TextChanged+=new EventHandler(textBoxMAC_TextChanged);
			textBoxMAC3.TextChanged+=new EventHandler(textBoxMAC_TextChanged);
			textBoxMAC4.TextChanged+=new EventHandler(textBoxMAC_TextChanged);
			textBoxMAC5.TextChanged+=new EventHandler(textBoxMAC_TextChanged);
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
			this.textBoxMAC0 = new System.Windows.Forms.TextBox();
			this.textBoxMAC1 = new System.Windows.Forms.TextBox();
			this.textBoxMAC2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxMAC3 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxMAC4 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxMAC5 = new System.Windows.Forms.TextBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxMAC0
			// 
			this.textBoxMAC0.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMAC0.Location = new System.Drawing.Point(3, 4);
			this.textBoxMAC0.MaxLength = 2;
			this.textBoxMAC0.Name = "textBoxMAC0";
			this.textBoxMAC0.Size = new System.Drawing.Size(21, 13);
			this.textBoxMAC0.TabIndex = 0;
			this.textBoxMAC0.Text = "";
			this.textBoxMAC0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxMAC1
			// 
			this.textBoxMAC1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMAC1.Location = new System.Drawing.Point(35, 4);
			this.textBoxMAC1.MaxLength = 2;
			this.textBoxMAC1.Name = "textBoxMAC1";
			this.textBoxMAC1.Size = new System.Drawing.Size(24, 13);
			this.textBoxMAC1.TabIndex = 1;
			this.textBoxMAC1.Text = "";
			this.textBoxMAC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxMAC2
			// 
			this.textBoxMAC2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMAC2.Location = new System.Drawing.Point(67, 4);
			this.textBoxMAC2.MaxLength = 2;
			this.textBoxMAC2.Name = "textBoxMAC2";
			this.textBoxMAC2.Size = new System.Drawing.Size(24, 13);
			this.textBoxMAC2.TabIndex = 2;
			this.textBoxMAC2.Text = "";
			this.textBoxMAC2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(8, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = ":";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(59, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(8, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = ":";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxMAC3
			// 
			this.textBoxMAC3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMAC3.Location = new System.Drawing.Point(99, 4);
			this.textBoxMAC3.MaxLength = 2;
			this.textBoxMAC3.Name = "textBoxMAC3";
			this.textBoxMAC3.Size = new System.Drawing.Size(24, 13);
			this.textBoxMAC3.TabIndex = 6;
			this.textBoxMAC3.Text = "";
			this.textBoxMAC3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(91, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(8, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = ":";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																																					this.label4,
																																					this.textBoxMAC4,
																																					this.label6,
																																					this.textBoxMAC5,
																																					this.textBoxMAC0,
																																					this.textBoxMAC3,
																																					this.label2,
																																					this.textBoxMAC1,
																																					this.label3,
																																					this.label1,
																																					this.textBoxMAC2});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 24);
			this.panel1.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(160, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(8, 16);
			this.label4.TabIndex = 11;
			this.label4.Text = ":";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxMAC4
			// 
			this.textBoxMAC4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMAC4.Location = new System.Drawing.Point(136, 4);
			this.textBoxMAC4.MaxLength = 2;
			this.textBoxMAC4.Name = "textBoxMAC4";
			this.textBoxMAC4.Size = new System.Drawing.Size(24, 13);
			this.textBoxMAC4.TabIndex = 8;
			this.textBoxMAC4.Text = "";
			this.textBoxMAC4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(128, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(8, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = ":";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxMAC5
			// 
			this.textBoxMAC5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxMAC5.Location = new System.Drawing.Point(168, 4);
			this.textBoxMAC5.MaxLength = 2;
			this.textBoxMAC5.Name = "textBoxMAC5";
			this.textBoxMAC5.Size = new System.Drawing.Size(24, 13);
			this.textBoxMAC5.TabIndex = 9;
			this.textBoxMAC5.Text = "";
			this.textBoxMAC5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// UserControlMACAddress
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																 this.panel1});
			this.Name = "UserControlMACAddress";
			this.Size = new System.Drawing.Size(200, 24);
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
		public string MACAddress
		{
			get { return macAddress;	}
			set 
			{
				if( value == null )
					return;
				// No format check: the raw text is stored, and stays exactly as given if
				// FillAddress cannot split it into six parts.
				macAddress = value;
				FillAddress();

			}
		}
		void FillAddress()
		{
			// Do we have the MAC address ready?
			if(Handle!=IntPtr.Zero && macAddress != null )
			{
				// MAC Address can be seperated with either : or -
				string[] macAddressParts = macAddress.Split( new char[]{':'});
				// A colon split that does not give six parts is retried with hyphens; mixed
				// separators such as "00:11-22-33-44-55" give two and then five parts, so the
				// boxes are left as they were.
				if( macAddressParts.Length!=6 )
				{
					macAddressParts = macAddress.Split(new char[]{'-'});
				}
				// Do we have the right number of parts?
				if(macAddressParts.Length==6)
				{
					// Each assignment fires TextChanged, so macAddress is rebuilt with colons:
					// after the last box, "00-11-22-33-44-55" reads back as "00:11:22:33:44:55".
					textBoxMAC0.Text = macAddressParts[0];
					textBoxMAC1.Text = macAddressParts[1];
					textBoxMAC2.Text = macAddressParts[2];
					textBoxMAC3.Text = macAddressParts[3];
					textBoxMAC4.Text = macAddressParts[4];
					textBoxMAC5.Text = macAddressParts[5];
				}
			}
		}
		void GetAddress()
		{
			// Empty boxes still add their colons, so six empty boxes give ":::::".
			macAddress = "";
			bool first = true;
			foreach( TextBox t in macTexts )
			{
				if(first)
				{
					first = false;
				}
				else
				{
					macAddress+=':';
				}
				macAddress+=t.Text;
			}
		}

		private void textBoxMAC_TextChanged(object sender, EventArgs e)
		{
			GetAddress();
		}
	}
}
