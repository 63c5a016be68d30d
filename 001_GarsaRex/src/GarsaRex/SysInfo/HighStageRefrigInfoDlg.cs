/*
 * Shows a fixed table of refrigerant saturation pressures by temperature, one column per
 * refrigerant, all filled once in InitializeComponent. The close button carries DialogResult.OK,
 * which closes the form when it is shown with ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.SysInfo
{
	public class HighStageRefrigInfoDlg : CenteredForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ListView listInfo;
		private System.Windows.Forms.ColumnHeader colSaturationTemp;
		private System.Windows.Forms.ColumnHeader col502;
		private System.Windows.Forms.ColumnHeader colR402A;
		private System.Windows.Forms.ColumnHeader colR404A;
		private System.Windows.Forms.ColumnHeader colR507;
		private System.Windows.Forms.ColumnHeader colR22;
		private System.Windows.Forms.ColumnHeader colR134A;

		public HighStageRefrigInfoDlg()
		{
			InitializeComponent();
			// Only the first header is localized. This must run after InitializeComponent, which
			// creates the columns Columns[0] reads.
			listInfo.Columns[0].Text = Globalization.Lang.GetString("SAT_TEMP");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this call is
				// skipped.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnClose = new System.Windows.Forms.Button();
			this.listInfo = new System.Windows.Forms.ListView();
			this.colSaturationTemp = new System.Windows.Forms.ColumnHeader();
			this.col502 = new System.Windows.Forms.ColumnHeader();
			this.colR402A = new System.Windows.Forms.ColumnHeader();
			this.colR404A = new System.Windows.Forms.ColumnHeader();
			this.colR507 = new System.Windows.Forms.ColumnHeader();
			this.colR22 = new System.Windows.Forms.ColumnHeader();
			this.colR134A = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnClose.Location = new System.Drawing.Point(228, 202);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(82, 30);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			// 
			// listInfo
			// 
			this.listInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			this.listInfo.Columns.Add(colSaturationTemp);
			this.listInfo.Columns.Add(col502);
			this.listInfo.Columns.Add(colR402A);
			this.listInfo.Columns.Add(colR404A);
			this.listInfo.Columns.Add(colR507);
			this.listInfo.Columns.Add(colR22);
			this.listInfo.Columns.Add(colR134A);
			this.listInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.listInfo.FullRowSelect = true;
			this.listInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			new System.Windows.Forms.ListViewItem(new string[] {
			"-75°F / -59.4°C",
			"15.1 Hg",
			"14.0 Hg",
			"14.9 Hg",
			"14.6 Hg",
			"18.5 Hg",
			"24.9 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-70°F / -56.7°C",
			"12.7 Hg",
			"11.5 Hg",
			"12.4 Hg",
			"12.1 Hg",
			"16.6 Hg",
			"24.0 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-65°F / -53.9°C",
			"10.1 Hg",
			"8.8 Hg",
			"9.7 Hg",
			"9.2 Hg",
			"14.4 Hg",
			"22.9 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-60°F / -51.1°C",
			"7.2 Hg",
			"5.6 Hg",
			"6.6 Hg",
			"6.1 Hg",
			"11.9 Hg",
			"21.6 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-55°F / -48.3°C",
			"3.9 Hg",
			"2.1 Hg",
			"3.1 Hg",
			"2.5 Hg",
			"9.0 Hg",
			"20.2 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-50°F / -45.6°C",
			"0.2 Hg",
			"1.9 psi",
			"0.4 psi",
			"0.7 psi",
			"6.1 Hg",
			"18.6 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-48°F / -44.4°C",
			"0.7 psi",
			"2.8 psi",
			"1.2 psi",
			"1.5 psi",
			"4.8 Hg",
			"17.9 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-46°F / -43.3°C",
			"1.5 psi",
			"3.7 psi",
			"2.0 psi",
			"2.4 psi",
			"3.4 Hg",
			"17.1 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-44°F / -42.2°C",
			"2.3 psi",
			"4.7 psi",
			"2.9 psi",
			"3.3 psi",
			"1.9 Hg",
			"16.3 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-42°F / -41.1°C",
			"3.2 psi",
			"5.7 psi",
			"3.9 psi",
			"4.2 psi",
			"0.4 Hg",
			"15.5 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-40°F / -40.0°C",
			"4.1 psi",
			"6.7 psi",
			"4.8 psi",
			"5.2 psi",
			"0.6 psi",
			"14.7 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-38°F / -38.9°C",
			"5.1 psi",
			"7.8 psi",
			"5.8 psi",
			"6.2 psi",
			"1.4 psi",
			"13.7 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-36°F / -37.8°C",
			"6.0 psi",
			"8.9 psi",
			"6.9 psi",
			"7.3 psi",
			"2.2 psi",
			"12.8 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-34°F / -36.7°C",
			"7.0 psi",
			"10.1 psi",
			"7.9 psi",
			"8.4 psi",
			"3.1 psi",
			"11.8 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-32°F / -35.6°C",
			"8.1 psi",
			"11.3 psi",
			"9.1 psi",
			"9.5 psi",
			"4.0 psi",
			"10.8 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-30°F / -34.4°C",
			"9.2 psi",
			"12.5 psi",
			"10.2 psi",
			"10.7 psi",
			"4.9 psi",
			"9.7 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-28°F / -33.3°C",
			"10.3 psi",
			"13.8 psi",
			"11.4 psi",
			"11.9 psi",
			"5.9 psi",
			"8.6 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-26°F / -32.2°C",
			"11.5 psi",
			"15.1 psi",
			"12.7 psi",
			"13.2 psi",
			"6.9 psi",
			"7.4 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-24°F / -31.1°C",
			"12.7 psi",
			"16.5 psi",
			"14.0 psi",
			"14.5 psi",
			"8.0 psi",
			"6.2 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-22°F / -30.0°C",
			"14.0 psi",
			"18.0 psi",
			"15.3 psi",
			"15.8 psi",
			"9.1 psi",
			"4.9 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-20°F / -28.9°C",
			"15.3 psi",
			"19.5 psi",
			"16.7 psi",
			"17.3 psi",
			"10.2 psi",
			"3.6 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-18°F / -27.8°C",
			"16.7 psi",
			"21.0 psi",
			"18.1 psi",
			"18.7 psi",
			"11.4 psi",
			"2.1 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-16°F / -26.7°C",
			"18.1 psi",
			"22.6 psi",
			"19.6 psi",
			"20.2 psi",
			"12.6 psi",
			"0.7 Hg"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-14°F / -25.6°C",
			"19.5 psi",
			"24.2 psi",
			"21.1 psi",
			"21.8 psi",
			"13.9 psi",
			"0.4 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-12°F / -24.4°C",
			"21.0 psi",
			"25.9 psi",
			"22.7 psi",
			"23.4 psi",
			"15.2 psi",
			"1.2 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-10°F / -23.3°C",
			"22.6 psi",
			"27.7 psi",
			"24.3 psi",
			"25.1 psi",
			"16.5 psi",
			"2.0 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-8°F / -22.2°C",
			"24.2 psi",
			"29.5 psi",
			"26.0 psi",
			"26.8 psi",
			"17.9 psi",
			"2.8 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-6°F / -21.1°C",
			"25.8 psi",
			"31.4 psi",
			"27.8 psi",
			"28.6 psi",
			"19.4 psi",
			"3.7 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-4°F / -20.0°C",
			"27.5 psi",
			"33.3 psi",
			"29.6 psi",
			"30.4 psi",
			"20.9 psi",
			"4.6 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"-2°F / -18.9°C",
			"29.3 psi",
			"35.3 psi",
			"31.4 psi",
			"32.3 psi",
			"22.4 psi",
			"5.6 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"0°F / -17.8°C",
			"31.1 psi",
			"37.4 psi",
			"33.4 psi",
			"34.3 psi",
			"24.0 psi",
			"6.5 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"2°F / -16.7°C",
			"32.9 psi",
			"39.5 psi",
			"35.3 psi",
			"36.3 psi",
			"25.7 psi",
			"7.5 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"4°F / -15.6°C",
			"34.9 psi",
			"41.7 psi",
			"37.4 psi",
			"38.4 psi",
			"27.4 psi",
			"8.6 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"6°F / -14.4°C",
			"36.9 psi",
			"44.0 psi",
			"39.5 psi",
			"40.5 psi",
			"29.1 psi",
			"9.7 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"8°F / -13.3°C",
			"38.9 psi",
			"46.3 psi",
			"41.7 psi",
			"42.7 psi",
			"31.0 psi",
			"10.8 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"10°F / -12.2°C",
			"41.0 psi",
			"48.7 psi",
			"43.9 psi",
			"45.0 psi",
			"32.8 psi",
			"12.0 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"15°F / -9.4°C",
			"46.5 psi",
			"55.0 psi",
			"49.8 psi",
			"51.0 psi",
			"37.8 psi",
			"15.1 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"20°F / -6.7°C",
			"52.5 psi",
			"61.7 psi",
			"56.1 psi",
			"57.4 psi",
			"43.1 psi",
			"18.4 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"25°F / -3.9°C",
			"58.8 psi",
			"69.0 psi",
			"62.9 psi",
			"64.3 psi",
			"48.8 psi",
			"22.1 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"30°F / -1.1°C",
			"65.6 psi",
			"76.7 psi",
			"70.2 psi",
			"71.7 psi",
			"54.9 psi",
			"26.1 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"35°F / 1.7°C",
			"72.8 psi",
			"85.0 psi",
			"78.0 psi",
			"79.6 psi",
			"61.5 psi",
			"30.4 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"40°F / 4.4°C",
			"80.5 psi",
			"93.8 psi",
			"86.3 psi",
			"88.0 psi",
			"68.5 psi",
			"35.0 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"45°F / 7.2°C",
			"88.7 psi",
			"103.2 psi",
			"95.1 psi",
			"96.9 psi",
			"76.1 psi",
			"40.2 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"50°F / 10.0°C",
			"97.4 psi",
			"113.1 psi",
			"104.5 psi",
			"106.5 psi",
			"84.1 psi",
			"45.4 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"55°F / 12.8°C",
			"106.6 psi",
			"123.8 psi",
			"114.6 psi",
			"116.6 psi",
			"92.6 psi",
			"51.4 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"60°F / 15.6°C",
			"116.4 psi",
			"135.0 psi",
			"125.2 psi",
			"127.3 psi",
			"101.6 psi",
			"57.4 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"65°F / 18.3°C",
			"126.7 psi",
			"146.9 psi",
			"136.5 psi",
			"138.8 psi",
			"111.3 psi",
			"64.2 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"70°F / 21.1°C",
			"137.6 psi",
			"159.5 psi",
			"148.5 psi",
			"150.8 psi",
			"121.4 psi",
			"71.1 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"75°F / 23.9°C",
			"149.1 psi",
			"172.8 psi",
			"161.1 psi",
			"163.6 psi",
			"132.6 psi",
			"78.9 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"80°F / 26.7°C",
			"161.2 psi",
			"186.9 psi",
			"174.5 psi",
			"177.1 psi",
			"143.7 psi",
			"86.7 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"85°F / 29.4°C",
			"174.0 psi",
			"201.7 psi",
			"188.6 psi",
			"191.4 psi",
			"156.0 psi",
			"95.5 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"90°F / 32.2°C",
			"187.4 psi",
			"217.3 psi",
			"203.5 psi",
			"206.4 psi",
			"168.4 psi",
			"104.3 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"95°F / 35.0°C",
			"201.4 psi",
			"233.8 psi",
			"219.2 psi",
			"222.3 psi",
			"182.2 psi",
			"113.9 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"100°F / 37.8°C",
			"216.2 psi",
			"251.1 psi",
			"235.7 psi",
			"239.0 psi",
			"196.0 psi",
			"124.1 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"105°F / 40.6°C",
			"231.7 psi",
			"269.2 psi",
			"253.1 psi",
			"256.6 psi",
			"211.2 psi",
			"134.9 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"110°F / 43.3°C",
			"247.9 psi",
			"288.3 psi",
			"271.4 psi",
			"275.1 psi",
			"226.4 psi",
			"146.3 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"115°F / 46.1°C",
			"264.9 psi",
			"308.3 psi",
			"290.6 psi",
			"294.6 psi",
			"243.2 psi",
			"158.4 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"120°F / 48.9°C",
			"282.7 psi",
			"329.3 psi",
			"310.7 psi",
			"315.1 psi",
			"260.0 psi",
			"171.1 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"125°F / 51.7°C",
			"301.3 psi",
			"351.3 psi",
			"331.8 psi",
			"336.6 psi",
			"278.5 psi",
			"183.9 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"130°F / 54.4°C",
			"320.8 psi",
			"374.2 psi",
			"354.0 psi",
			"359.2 psi",
			"297.0 psi",
			"196.6 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"135°F / 57.2°C",
			"341.2 psi",
			"398.3 psi",
			"377.1 psi",
			"382.7 psi",
			"317.2 psi",
			"209.3 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"140°F / 60.0°C",
			"362.6 psi",
			"423.4 psi",
			"401.4 psi",
			"407.9 psi",
			"337.4 psi",
			"222.0 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"145°F / 62.8°C",
			"384.9 psi",
			"449.7 psi",
			"426.8 psi",
			"434.0 psi",
			"359.6 psi",
			"234.7 psi"}, -1),
			new System.Windows.Forms.ListViewItem(new string[] {
			"150°F / 65.6°C",
			"408.4 psi",
			"477.0 psi",
			"453.3 psi",
			"461.4 psi",
			"381.7 psi",
			"247.5 psi"}, -1)});
			this.listInfo.Location = new System.Drawing.Point(3, 7);
			this.listInfo.Name = "listInfo";
			this.listInfo.Size = new System.Drawing.Size(532, 191);
			this.listInfo.TabIndex = 2;
			this.listInfo.View = System.Windows.Forms.View.Details;
			// 
			// colSaturationTemp
			// 
			this.colSaturationTemp.Text = "Saturation Temp";
			this.colSaturationTemp.Width = 125;
			// 
			// col502
			// 
			this.col502.Text = "R502";
			this.col502.Width = 65;
			// 
			// colR402A
			// 
			this.colR402A.Text = "R402A";
			this.colR402A.Width = 65;
			// 
			// colR404A
			// 
			this.colR404A.Text = "R404A";
			this.colR404A.Width = 65;
			// 
			// colR507
			// 
			this.colR507.Text = "R507";
			this.colR507.Width = 65;
			// 
			// colR22
			// 
			this.colR22.Text = "R22";
			this.colR22.Width = 65;
			// 
			// colR134A
			// 
			this.colR134A.Text = "R134A";
			this.colR134A.Width = 65;
			// 
			// HighStageRefrigInfoDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(538, 235);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.listInfo);
			this.ControlBox = false;
			this.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HighStageRefrigInfoDlg";
			this.Text = "High Stage Refrigerant Saturation Points";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
