/*
 * A fixed reference table built entirely in InitializeComponent; the constructor then localizes
 * only the first column header, and the Close button's OK DialogResult dismisses the dialog when
 * it is shown modally.
 */
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.SysInfo
{
	public class LowStageRefrigInfoDlg : CenteredForm
	{
		private System.ComponentModel.IContainer components;
		private ListView listInfo;
		private ColumnHeader colSaturationTemp;
		private ColumnHeader colR13;
		private ColumnHeader colR23;
		private ColumnHeader colR503;
		private ColumnHeader colR508;
		private Button btnClose;
		public LowStageRefrigInfoDlg()
		{
			InitializeComponent();
			// This must come after InitializeComponent, which creates the columns and sets the
			// English header text that this replaces.
			listInfo.Columns[0].Text = Lang.GetString("SAT_TEMP");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			listInfo = new ListView();
			colSaturationTemp = new ColumnHeader();
			colR13 = new ColumnHeader();
			colR23 = new ColumnHeader();
			colR503 = new ColumnHeader();
			colR508 = new ColumnHeader();
			btnClose = new Button();
			this.SuspendLayout();
			// 
			// listInfo
			// 
			this.listInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.listInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.colSaturationTemp,
																					   this.colR13,
																					   this.colR23,
																					   this.colR503,
																					   this.colR508});
			this.listInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.listInfo.FullRowSelect = true;
			this.listInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-140°F / -95.6°C",
																																			 "16.8 Hg",
																																			 "17.1 Hg",
																																			 "11.1 Hg",
																																			 "11.6 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-135°F / -92.8°C",
																																			 "14.3 Hg",
																																			 "14.5 Hg",
																																			 "7.6 Hg",
																																			 "7.9 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-130°F / -90.0°C",
																																			 "11.5 Hg",
																																			 "11.5 Hg",
																																			 "3.5 Hg",
																																			 "3.9 Hg"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-125°F / -87.2°C",
																																			 "8.2 Hg",
																																			 "8.0 Hg",
																																			 "0.6 psi",
																																			 "0.4 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-120°F / -84.4°C",
																																			 "4.5 Hg",
																																			 "4.0 Hg",
																																			 "3.1 psi",
																																			 "3.0 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-118°F / -83.3°C",
																																			 "2.9 Hg",
																																			 "2.2 Hg",
																																			 "4.2 psi",
																																			 "4.2 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-116°F / -82.2°C",
																																			 "1.2 Hg",
																																			 "0.3 Hg",
																																			 "5.4 psi",
																																			 "5.3 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-114°F / -81.1°C",
																																			 "0.3 psi",
																																			 "0.8 psi",
																																			 "6.6 psi",
																																			 "6.5 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-112°F / -80.0°C",
																																			 "1.2 psi",
																																			 "1.8 psi",
																																			 "7.9 psi",
																																			 "7.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-110°F / -78.9°C",
																																			 "2.1 psi",
																																			 "2.9 psi",
																																			 "9.3 psi",
																																			 "8.9 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-108°F / -77.8°C",
																																			 "3.1 psi",
																																			 "4.0 psi",
																																			 "10.7 psi",
																																			 "10.5 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-106°F / -76.7°C",
																																			 "4.2 psi",
																																			 "5.1 psi",
																																			 "12.1 psi",
																																			 "12.1 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-104°F / -75.6°C",
																																			 "5.3 psi",
																																			 "6.4 psi",
																																			 "13.7 psi",
																																			 "13.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-102°F / -74.4°C",
																																			 "6.4 psi",
																																			 "7.7 psi",
																																			 "15.3 psi",
																																			 "15.3 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-100°F / -73.3°C",
																																			 "7.6 psi",
																																			 "9.0 psi",
																																			 "16.9 psi",
																																			 "16.9 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-98°F / -72.2°C",
																																			 "8.8 psi",
																																			 "10.4 psi",
																																			 "18.7 psi",
																																			 "18.8 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-96°F / -71.1°C",
																																			 "10.1 psi",
																																			 "11.9 psi",
																																			 "20.5 psi",
																																			 "20.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-94°F / -70.0°C",
																																			 "11.4 psi",
																																			 "13.4 psi",
																																			 "22.3 psi",
																																			 "22.6 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-92°F / -68.9°C",
																																			 "12.8 psi",
																																			 "15.1 psi",
																																			 "24.3 psi",
																																			 "24.5 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-90°F / -67.8°C",
																																			 "14.3 psi",
																																			 "16.7 psi",
																																			 "26.3 psi",
																																			 "26.4 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-88°F / -66.7°C",
																																			 "15.8 psi",
																																			 "18.5 psi",
																																			 "28.4 psi",
																																			 "28.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-86°F / -65.6°C",
																																			 "17.4 psi",
																																			 "20.3 psi",
																																			 "30.6 psi",
																																			 "31.0 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-84°F / -64.4°C",
																																			 "19.0 psi",
																																			 "22.2 psi",
																																			 "32.9 psi",
																																			 "33.3 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-82°F / -63.3°C",
																																			 "20.7 psi",
																																			 "24.2 psi",
																																			 "34.2 psi",
																																			 "35.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-80°F / -62.2°C",
																																			 "22.5 psi",
																																			 "26.3 psi",
																																			 "37.7 psi",
																																			 "38.0 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-78°F / -61.1°C",
																																			 "24.3 psi",
																																			 "28.4 psi",
																																			 "40.2 psi",
																																			 "40.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-76°F / -60.0°C",
																																			 "26.2 psi",
																																			 "30.7 psi",
																																			 "42.8 psi",
																																			 "43.5 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-74°F / -58.9°C",
																																			 "28.1 psi",
																																			 "33.0 psi",
																																			 "45.6 psi",
																																			 "46.3 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-72°F / -57.8°C",
																																			 "30.2 psi",
																																			 "35.4 psi",
																																			 "48.4 psi",
																																			 "49.0 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-70°F / -56.7°C",
																																			 "32.3 psi",
																																			 "37.9 psi",
																																			 "51.3 psi",
																																			 "51.8 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-68°F / -55.6°C",
																																			 "34.4 psi",
																																			 "40.5 psi",
																																			 "54.4 psi",
																																			 "55.1 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-66°F / -54.4°C",
																																			 "36.7 psi",
																																			 "43.3 psi",
																																			 "57.4 psi",
																																			 "58.4 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-64°F / -53.3°C",
																																			 "39.0 psi",
																																			 "46.1 psi",
																																			 "60.6 psi",
																																			 "61.6 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-62°F / -52.2°C",
																																			 "41.4 psi",
																																			 "49.0 psi",
																																			 "64.0 psi",
																																			 "64.9 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-60°F / -51.1°C",
																																			 "43.9 psi",
																																			 "52.0 psi",
																																			 "67.3 psi",
																																			 "68.2 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-55°F / -48.3°C",
																																			 "50.4 psi",
																																			 "60.0 psi",
																																			 "76.3 psi",
																																			 "77.8 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-50°F / -45.6°C",
																																			 "57.5 psi",
																																			 "68.7 psi",
																																			 "86.1 psi",
																																			 "87.4 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-45°F / -42.8°C",
																																			 "65.1 psi",
																																			 "78.1 psi",
																																			 "96.6 psi",
																																			 "98.6 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-40°F / -40.0°C",
																																			 "73.3 psi",
																																			 "88.3 psi",
																																			 "107.8 psi",
																																			 "109.8 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-35°F / -37.2°C",
																																			 "82.2 psi",
																																			 "99.4 psi",
																																			 "119.9 psi",
																																			 "122.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-30°F / -34.4°C",
																																			 "91.6 psi",
																																			 "111.3 psi",
																																			 "132.8 psi",
																																			 "135.6 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-25°F / -31.7°C",
																																			 "101.7 psi",
																																			 "124.0 psi",
																																			 "146.7 psi",
																																			 "150.4 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-20°F / -28.9°C",
																																			 "112.5 psi",
																																			 "137.8 psi",
																																			 "161.4 psi",
																																			 "165.2 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-15°F / -26.1°C",
																																			 "123.9 psi",
																																			 "152.5 psi",
																																			 "177.1 psi",
																																			 "181.5 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-10°F / -23.3°C",
																																			 "136.1 psi",
																																			 "168.2 psi",
																																			 "193.9 psi",
																																			 "198.8 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "-5°F / -20.6°C",
																																			 "149.1 psi",
																																			 "185.0 psi",
																																			 "211.6 psi",
																																			 "217.3 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "0°F / -17.8°C",
																																			 "162.9 psi",
																																			 "202.9 psi",
																																			 "230.5 psi",
																																			 "236.9 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "5°F / -15.0°C",
																																			 "177.4 psi",
																																			 "222.0 psi",
																																			 "250.5 psi",
																																			 "257.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "10°F / -12.2°C",
																																			 "192.8 psi",
																																			 "242.3 psi",
																																			 "271.7 psi",
																																			 "279.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "15°F / -9.4°C",
																																			 "209.1 psi",
																																			 "263.9 psi",
																																			 "294.1 psi",
																																			 "303.0 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "20°F / -6.7°C",
																																			 "226.3 psi",
																																			 "286.9 psi",
																																			 "317.8 psi",
																																			 "327.6 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "25°F / -3.9°C",
																																			 "244.4 psi",
																																			 "311.2 psi",
																																			 "342.8 psi",
																																			 "353.6 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "30°F / -1.1°C",
																																			 "263.5 psi",
																																			 "337.0 psi",
																																			 "369.3 psi",
																																			 "381.0 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "35°F / 1.7°C",
																																			 "283.6 psi",
																																			 "364.4 psi",
																																			 "397.2 psi",
																																			 "410.0 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "40°F / 4.4°C",
																																			 "304.8 psi",
																																			 "393.5 psi",
																																			 "426.6 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "45°F / 7.2°C",
																																			 "327.1 psi",
																																			 "425.2 psi",
																																			 "457.5 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "50°F / 10.0°C",
																																			 "350.5 psi",
																																			 "456.9 psi",
																																			 "490.2 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "55°F / 12.8°C",
																																			 "375.1 psi",
																																			 "492.6 psi",
																																			 "524.5 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "60°F / 15.6°C",
																																			 "400.9 psi",
																																			 "528.3 psi",
																																			 "560.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "65°F / 18.3°C",
																																			 "428.2 psi",
																																			 "568.5 psi",
																																			 "598.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "70°F / 21.1°C",
																																			 "456.9 psi",
																																			 "608.7 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "75°F / 23.9°C",
																																			 "487.2 psi",
																																			 "653.5 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "80°F / 26.7°C",
																																			 "519.5 psi"}, -1),
																					 new System.Windows.Forms.ListViewItem(new string[] {
																																			 "84°F / 28.9°C",
																																			 "546.6 psi"}, -1)});
			this.listInfo.Location = new System.Drawing.Point(4, 4);
			this.listInfo.Name = "listInfo";
			this.listInfo.Size = new System.Drawing.Size(397, 191);
			this.listInfo.TabIndex = 0;
			this.listInfo.View = System.Windows.Forms.View.Details;
			// 
			// colSaturationTemp
			// 
			this.colSaturationTemp.Text = "Saturation Temp";
			this.colSaturationTemp.Width = 119;
			// 
			// colR13
			// 
			this.colR13.Text = "R13";
			this.colR13.Width = 65;
			// 
			// colR23
			// 
			this.colR23.Text = "R23";
			this.colR23.Width = 65;
			// 
			// colR503
			// 
			this.colR503.Text = "R503";
			this.colR503.Width = 65;
			// 
			// colR508
			// 
			this.colR508.Text = "R508";
			this.colR508.Width = 65;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(160, 201);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(82, 30);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			// 
			// LowStageRefrigInfoDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(403, 235);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.listInfo);
			this.MaximizeBox = false;
			this.Name = "LowStageRefrigInfoDlg";
			this.Text = "Low Stage Refrigerant Saturation Points";
			this.ResumeLayout(false);
		}
	}
}
