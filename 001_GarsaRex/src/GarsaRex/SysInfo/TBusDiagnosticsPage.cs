/*
 * Shows bus command failure counters, a list of recent failed commands and tick loop timing
 * figures, all read from the main form's tick loop object. A one-second timer runs only between
 * OnSetActive and OnKillActive, and each tick refreshes the page if it is visible. UpdateScreen
 * rewrites every counter box on each refresh. It rebuilds the error list only when the
 * failed-command count differs from the one seen last time. Two Clear buttons either reinitialise
 * the bus diagnostics or raise the tick loop's reset flag, then refresh at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.SysInfo
{
	public class TBusDiagnosticsPage : GarsaRex.TabControlExtremePage
	{
		/// <summary>
		/// Dispose releases this container only on explicit disposal and only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// diagnostics labels
		private System.Windows.Forms.Label lblTBusDiag;

		// net diag display views
		private System.Windows.Forms.Panel panelTBus;
		private System.Windows.Forms.Label lblNotOK;
		private System.Windows.Forms.Label lblNoResp;
		private System.Windows.Forms.Label lblAllZero;
		private System.Windows.Forms.Label lblChecksums;
		private System.Windows.Forms.Label lblTimeouts;
		private System.Windows.Forms.Label lblFailures;

		// data views
		private System.Windows.Forms.TextBox textNotOKs;
		private System.Windows.Forms.TextBox textNoResponses;
		private System.Windows.Forms.TextBox textAllZeros;
		private System.Windows.Forms.TextBox textBadChecksums;
		private System.Windows.Forms.TextBox textTimeOuts;
		private System.Windows.Forms.TextBox textFailedAttempts;
		private System.Windows.Forms.Panel panelTickLoop;
		private System.Windows.Forms.Label lblAvgTime;
		private System.Windows.Forms.Label lblMinTime;
		private System.Windows.Forms.Label lblMaxTime;
		private System.Windows.Forms.Label lblDelay;
		private System.Windows.Forms.TextBox textCurAvgTime;
		private System.Windows.Forms.TextBox textCurMinTime;
		private System.Windows.Forms.TextBox textCurMaxTime;
		private System.Windows.Forms.TextBox textDelay;
		private System.Windows.Forms.Label lblTickDiag;
		private System.Windows.Forms.ListView listErrors;
		private System.Windows.Forms.ColumnHeader colTime;
		private System.Windows.Forms.ColumnHeader colDevice;
		private System.Windows.Forms.ColumnHeader colCommand;
		private System.Windows.Forms.Button btnTickLoopClear;
		private System.Windows.Forms.Button btnTBusClear;
		private System.Windows.Forms.Timer tmrUpdate;
		private System.Windows.Forms.TextBox textCurMinTick;
		private System.Windows.Forms.Label lblMinTick;
		private System.Windows.Forms.TextBox textCurMaxTick;
		private System.Windows.Forms.Label lblMaxTick;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Label lblCurrent;
		private System.Windows.Forms.TextBox textTotalMinTick;
		private System.Windows.Forms.TextBox textTotalMaxTick;
		private System.Windows.Forms.TextBox textTotalAvgTime;
		private System.Windows.Forms.TextBox textTotalMinTime;
		private System.Windows.Forms.TextBox textTotalMaxTime;
		private System.Windows.Forms.TextBox textTotalTicks;


		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTBusDiag = new System.Windows.Forms.Label();
            this.panelTBus = new System.Windows.Forms.Panel();
            this.listErrors = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colDevice = new System.Windows.Forms.ColumnHeader();
            this.colCommand = new System.Windows.Forms.ColumnHeader();
            this.btnTBusClear = new System.Windows.Forms.Button();
            this.textNoResponses = new System.Windows.Forms.TextBox();
            this.lblNotOK = new System.Windows.Forms.Label();
            this.lblChecksums = new System.Windows.Forms.Label();
            this.lblTimeouts = new System.Windows.Forms.Label();
            this.lblNoResp = new System.Windows.Forms.Label();
            this.lblFailures = new System.Windows.Forms.Label();
            this.textNotOKs = new System.Windows.Forms.TextBox();
            this.lblAllZero = new System.Windows.Forms.Label();
            this.textAllZeros = new System.Windows.Forms.TextBox();
            this.textBadChecksums = new System.Windows.Forms.TextBox();
            this.textTimeOuts = new System.Windows.Forms.TextBox();
            this.textFailedAttempts = new System.Windows.Forms.TextBox();
            this.panelTickLoop = new System.Windows.Forms.Panel();

            this.lblTotal = new System.Windows.Forms.Label();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.textTotalMinTick = new System.Windows.Forms.TextBox();
            this.textTotalMaxTick = new System.Windows.Forms.TextBox();
            this.textTotalAvgTime = new System.Windows.Forms.TextBox();
            this.textTotalMinTime = new System.Windows.Forms.TextBox();
            this.textTotalMaxTime = new System.Windows.Forms.TextBox();
            this.textTotalTicks = new System.Windows.Forms.TextBox();

            this.textCurMinTick = new System.Windows.Forms.TextBox();
            this.lblMinTick = new System.Windows.Forms.Label();
            this.textCurMaxTick = new System.Windows.Forms.TextBox();
            this.lblMaxTick = new System.Windows.Forms.Label();
            this.btnTickLoopClear = new System.Windows.Forms.Button();

            this.lblDelay = new System.Windows.Forms.Label();
            this.textCurAvgTime = new System.Windows.Forms.TextBox();
            this.textCurMinTime = new System.Windows.Forms.TextBox();
            this.textCurMaxTime = new System.Windows.Forms.TextBox();
            this.textDelay = new System.Windows.Forms.TextBox();
            this.lblTickDiag = new System.Windows.Forms.Label();
            this.lblAvgTime = new System.Windows.Forms.Label();
            this.lblMinTime = new System.Windows.Forms.Label();
            this.lblMaxTime = new System.Windows.Forms.Label();
            this.tmrUpdate = new System.Windows.Forms.Timer();
            this.panelTBus.SuspendLayout();
            this.panelTickLoop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTBusDiag
            // 
            this.lblTBusDiag.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblTBusDiag.Location = new System.Drawing.Point(3, 2);
            this.lblTBusDiag.Name = "lblTBusDiag";
            this.lblTBusDiag.Size = new System.Drawing.Size(438, 20);
            this.lblTBusDiag.Text = "TBus Diagnostics";
            this.lblTBusDiag.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelTBus
            // 
            this.panelTBus.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTBus.Controls.Add(this.listErrors);
            this.panelTBus.Controls.Add(this.btnTBusClear);
            this.panelTBus.Controls.Add(this.textNoResponses);
            this.panelTBus.Controls.Add(this.lblNotOK);
            this.panelTBus.Controls.Add(this.lblChecksums);
            this.panelTBus.Controls.Add(this.lblTimeouts);
            this.panelTBus.Controls.Add(this.lblNoResp);
            this.panelTBus.Controls.Add(this.lblFailures);
            this.panelTBus.Controls.Add(this.textNotOKs);
            this.panelTBus.Controls.Add(this.lblAllZero);
            this.panelTBus.Controls.Add(this.textAllZeros);
            this.panelTBus.Controls.Add(this.textBadChecksums);
            this.panelTBus.Controls.Add(this.textTimeOuts);
            this.panelTBus.Controls.Add(this.textFailedAttempts);
            this.panelTBus.Controls.Add(this.lblTBusDiag);
            this.panelTBus.Location = new System.Drawing.Point(3, 3);
            this.panelTBus.Name = "panelTBus";
            this.panelTBus.Size = new System.Drawing.Size(444, 336);
            // 
            // listErrors
            // 
            this.listErrors.Columns.Add(this.colTime);
            this.listErrors.Columns.Add(this.colDevice);
            this.listErrors.Columns.Add(this.colCommand);
            this.listErrors.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.listErrors.FullRowSelect = true;
            this.listErrors.Location = new System.Drawing.Point(2, 137);
            this.listErrors.Name = "listErrors";
            this.listErrors.Size = new System.Drawing.Size(440, 195);
            this.listErrors.TabIndex = 21;
            this.listErrors.TabStop = false;
            this.listErrors.View = System.Windows.Forms.View.Details;
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 194;
            // 
            // colDevice
            // 
            this.colDevice.Text = "Device";
            this.colDevice.Width = 60;
            // 
            // colCommand
            // 
            this.colCommand.Text = "Command";
            this.colCommand.Width = 196;
            // 
            // btnTBusClear
            // 
            this.btnTBusClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTBusClear.Location = new System.Drawing.Point(192, 108);
            this.btnTBusClear.Name = "btnTBusClear";
            this.btnTBusClear.Size = new System.Drawing.Size(70, 26);
            this.btnTBusClear.TabIndex = 8;
            this.btnTBusClear.Text = "Clear";
            this.btnTBusClear.Click += new System.EventHandler(this.OnClick_TBusClear);
            // 
            // textNoResponses
            // 
            this.textNoResponses.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNoResponses.Location = new System.Drawing.Point(340, 20);
            this.textNoResponses.Name = "textNoResponses";
            this.textNoResponses.Size = new System.Drawing.Size(60, 26);
            this.textNoResponses.TabIndex = 6;
            this.textNoResponses.TabStop = false;
            // 
            // lblNotOK
            // 
            this.lblNotOK.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNotOK.Location = new System.Drawing.Point(225, 80);
            this.lblNotOK.Name = "lblNotOK";
            this.lblNotOK.Size = new System.Drawing.Size(109, 20);
            this.lblNotOK.Text = "Not OKs:";
            this.lblNotOK.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblChecksums
            // 
            this.lblChecksums.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChecksums.Location = new System.Drawing.Point(32, 80);
            this.lblChecksums.Name = "lblChecksums";
            this.lblChecksums.Size = new System.Drawing.Size(116, 20);
            this.lblChecksums.Text = "Bad Checksums:";
            this.lblChecksums.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTimeouts
            // 
            this.lblTimeouts.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTimeouts.Location = new System.Drawing.Point(32, 51);
            this.lblTimeouts.Name = "lblTimeouts";
            this.lblTimeouts.Size = new System.Drawing.Size(116, 20);
            this.lblTimeouts.Text = "Time Outs:";
            this.lblTimeouts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNoResp
            // 
            this.lblNoResp.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNoResp.Location = new System.Drawing.Point(225, 22);
            this.lblNoResp.Name = "lblNoResp";
            this.lblNoResp.Size = new System.Drawing.Size(109, 20);
            this.lblNoResp.Text = "No Responses:";
            this.lblNoResp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFailures
            // 
            this.lblFailures.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblFailures.Location = new System.Drawing.Point(32, 22);
            this.lblFailures.Name = "lblFailures";
            this.lblFailures.Size = new System.Drawing.Size(116, 20);
            this.lblFailures.Text = "Total Failures:";
            this.lblFailures.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textNotOKs
            // 
            this.textNotOKs.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNotOKs.Location = new System.Drawing.Point(340, 78);
            this.textNotOKs.Name = "textNotOKs";
            this.textNotOKs.Size = new System.Drawing.Size(60, 26);
            this.textNotOKs.TabIndex = 7;
            this.textNotOKs.TabStop = false;
            // 
            // lblAllZero
            // 
            this.lblAllZero.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAllZero.Location = new System.Drawing.Point(225, 51);
            this.lblAllZero.Name = "lblAllZero";
            this.lblAllZero.Size = new System.Drawing.Size(109, 20);
            this.lblAllZero.Text = "Times All Zero:";
            this.lblAllZero.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAllZeros
            // 
            this.textAllZeros.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textAllZeros.Location = new System.Drawing.Point(340, 49);
            this.textAllZeros.Name = "textAllZeros";
            this.textAllZeros.Size = new System.Drawing.Size(60, 26);
            this.textAllZeros.TabIndex = 5;
            this.textAllZeros.TabStop = false;
            // 
            // textBadChecksums
            // 
            this.textBadChecksums.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBadChecksums.Location = new System.Drawing.Point(149, 78);
            this.textBadChecksums.Name = "textBadChecksums";
            this.textBadChecksums.Size = new System.Drawing.Size(60, 26);
            this.textBadChecksums.TabIndex = 4;
            this.textBadChecksums.TabStop = false;
            // 
            // textTimeOuts
            // 
            this.textTimeOuts.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textTimeOuts.Location = new System.Drawing.Point(149, 49);
            this.textTimeOuts.Name = "textTimeOuts";
            this.textTimeOuts.Size = new System.Drawing.Size(60, 26);
            this.textTimeOuts.TabIndex = 3;
            this.textTimeOuts.TabStop = false;
            // 
            // textFailedAttempts
            // 
            this.textFailedAttempts.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textFailedAttempts.Location = new System.Drawing.Point(149, 20);
            this.textFailedAttempts.Name = "textFailedAttempts";
            this.textFailedAttempts.Size = new System.Drawing.Size(60, 26);
            this.textFailedAttempts.TabIndex = 2;
            this.textFailedAttempts.TabStop = false;
            this.textFailedAttempts.Text = "2094983";
            // 
            // panelTickLoop
            // 
            this.panelTickLoop.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTickLoop.Controls.Add(this.lblTotal);
            this.panelTickLoop.Controls.Add(this.lblCurrent);
            this.panelTickLoop.Controls.Add(this.textTotalMinTick);
            this.panelTickLoop.Controls.Add(this.textTotalMaxTick);
            this.panelTickLoop.Controls.Add(this.textTotalAvgTime);
            this.panelTickLoop.Controls.Add(this.textTotalMinTime);
            this.panelTickLoop.Controls.Add(this.textTotalMaxTime);
            this.panelTickLoop.Controls.Add(this.textTotalTicks);
            this.panelTickLoop.Controls.Add(this.textCurMinTick);
            this.panelTickLoop.Controls.Add(this.lblMinTick);
            this.panelTickLoop.Controls.Add(this.textCurMaxTick);
            this.panelTickLoop.Controls.Add(this.lblMaxTick);
            this.panelTickLoop.Controls.Add(this.btnTickLoopClear);
            this.panelTickLoop.Controls.Add(this.lblDelay);
            this.panelTickLoop.Controls.Add(this.textCurAvgTime);
            this.panelTickLoop.Controls.Add(this.textCurMinTime);
            this.panelTickLoop.Controls.Add(this.textCurMaxTime);
            this.panelTickLoop.Controls.Add(this.textDelay);
            this.panelTickLoop.Controls.Add(this.lblTickDiag);
            this.panelTickLoop.Controls.Add(this.lblAvgTime);
            this.panelTickLoop.Controls.Add(this.lblMinTime);
            this.panelTickLoop.Controls.Add(this.lblMaxTime);
            this.panelTickLoop.Location = new System.Drawing.Point(460, 3);
            this.panelTickLoop.Name = "panelTickLoop";
            this.panelTickLoop.Size = new System.Drawing.Size(245, 281);
            // 
            // lblTotal
            // 
            this.lblTotal.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTotal.Location = new System.Drawing.Point(170, 25);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(60, 20);
            this.lblTotal.Text = "Total";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCurrent
            // 
            this.lblCurrent.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCurrent.Location = new System.Drawing.Point(104, 25);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(60, 20);
            this.lblCurrent.Text = "Current";
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textTotalMinTick
            // 
            this.textTotalMinTick.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textTotalMinTick.Location = new System.Drawing.Point(172, 162);
            this.textTotalMinTick.Name = "textTotalMinTick";
            this.textTotalMinTick.Size = new System.Drawing.Size(60, 26);
            this.textTotalMinTick.TabIndex = 38;
            this.textTotalMinTick.TabStop = false;
            // 
            // textTotalMaxTick
            // 
            this.textTotalMaxTick.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textTotalMaxTick.Location = new System.Drawing.Point(172, 104);
            this.textTotalMaxTick.Name = "textTotalMaxTick";
            this.textTotalMaxTick.Size = new System.Drawing.Size(60, 26);
            this.textTotalMaxTick.TabIndex = 37;
            this.textTotalMaxTick.TabStop = false;
            // 
            // textTotalAvgTime
            // 
            this.textTotalAvgTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textTotalAvgTime.Location = new System.Drawing.Point(172, 191);
            this.textTotalAvgTime.Name = "textTotalAvgTime";
            this.textTotalAvgTime.Size = new System.Drawing.Size(60, 26);
            this.textTotalAvgTime.TabIndex = 36;
            this.textTotalAvgTime.TabStop = false;
            // 
            // textTotalMinTime
            // 
            this.textTotalMinTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textTotalMinTime.Location = new System.Drawing.Point(172, 133);
            this.textTotalMinTime.Name = "textTotalMinTime";
            this.textTotalMinTime.Size = new System.Drawing.Size(60, 26);
            this.textTotalMinTime.TabIndex = 35;
            this.textTotalMinTime.TabStop = false;
            // 
            // textTotalMaxTime
            // 
            this.textTotalMaxTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textTotalMaxTime.Location = new System.Drawing.Point(172, 75);
            this.textTotalMaxTime.Name = "textTotalMaxTime";
            this.textTotalMaxTime.Size = new System.Drawing.Size(60, 26);
            this.textTotalMaxTime.TabIndex = 34;
            this.textTotalMaxTime.TabStop = false;
            // 
            // textTotalTicks
            // 
            this.textTotalTicks.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textTotalTicks.Location = new System.Drawing.Point(172, 46);
            this.textTotalTicks.Name = "textTotalTicks";
            this.textTotalTicks.Size = new System.Drawing.Size(60, 26);
            this.textTotalTicks.TabIndex = 33;
            this.textTotalTicks.TabStop = false;
            // 
            // textCurMinTick
            // 
            this.textCurMinTick.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCurMinTick.Location = new System.Drawing.Point(106, 162);
            this.textCurMinTick.Name = "textCurMinTick";
            this.textCurMinTick.Size = new System.Drawing.Size(60, 26);
            this.textCurMinTick.TabIndex = 17;
            this.textCurMinTick.TabStop = false;
            // 
            // lblMinTick
            // 
            this.lblMinTick.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMinTick.Location = new System.Drawing.Point(13, 165);
            this.lblMinTick.Name = "lblMinTick";
            this.lblMinTick.Size = new System.Drawing.Size(89, 20);
            this.lblMinTick.Text = "Min Tick:";
            this.lblMinTick.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCurMaxTick
            // 
            this.textCurMaxTick.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCurMaxTick.Location = new System.Drawing.Point(106, 104);
            this.textCurMaxTick.Name = "textCurMaxTick";
            this.textCurMaxTick.Size = new System.Drawing.Size(60, 26);
            this.textCurMaxTick.TabIndex = 14;
            this.textCurMaxTick.TabStop = false;
            // 
            // lblMaxTick
            // 
            this.lblMaxTick.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMaxTick.Location = new System.Drawing.Point(13, 107);
            this.lblMaxTick.Name = "lblMaxTick";
            this.lblMaxTick.Size = new System.Drawing.Size(89, 20);
            this.lblMaxTick.Text = "Max Tick:";
            this.lblMaxTick.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnTickLoopClear
            // 
            this.btnTickLoopClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTickLoopClear.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnTickLoopClear.Location = new System.Drawing.Point(87, 227);
            this.btnTickLoopClear.Name = "btnTickLoopClear";
            this.btnTickLoopClear.Size = new System.Drawing.Size(70, 36);
            this.btnTickLoopClear.TabIndex = 7;
            this.btnTickLoopClear.Text = "Clear";
            this.btnTickLoopClear.Click += new System.EventHandler(this.OnClick_TickLoopClear);
            // 
            // lblDelay
            // 
            this.lblDelay.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDelay.Location = new System.Drawing.Point(3, 49);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(99, 20);
            this.lblDelay.Text = "Delay / Ticks:";
            this.lblDelay.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCurAvgTime
            // 
            this.textCurAvgTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCurAvgTime.Location = new System.Drawing.Point(106, 191);
            this.textCurAvgTime.Name = "textCurAvgTime";
            this.textCurAvgTime.Size = new System.Drawing.Size(60, 26);
            this.textCurAvgTime.TabIndex = 5;
            this.textCurAvgTime.TabStop = false;
            // 
            // textCurMinTime
            // 
            this.textCurMinTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCurMinTime.Location = new System.Drawing.Point(106, 133);
            this.textCurMinTime.Name = "textCurMinTime";
            this.textCurMinTime.Size = new System.Drawing.Size(60, 26);
            this.textCurMinTime.TabIndex = 4;
            this.textCurMinTime.TabStop = false;
            // 
            // textCurMaxTime
            // 
            this.textCurMaxTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCurMaxTime.Location = new System.Drawing.Point(106, 75);
            this.textCurMaxTime.Name = "textCurMaxTime";
            this.textCurMaxTime.Size = new System.Drawing.Size(60, 26);
            this.textCurMaxTime.TabIndex = 3;
            this.textCurMaxTime.TabStop = false;
            // 
            // textDelay
            // 
            this.textDelay.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textDelay.Location = new System.Drawing.Point(106, 46);
            this.textDelay.Name = "textDelay";
            this.textDelay.Size = new System.Drawing.Size(60, 26);
            this.textDelay.TabIndex = 2;
            this.textDelay.TabStop = false;
            // 
            // lblTickDiag
            // 
            this.lblTickDiag.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblTickDiag.Location = new System.Drawing.Point(3, 2);
            this.lblTickDiag.Name = "lblTickDiag";
            this.lblTickDiag.Size = new System.Drawing.Size(239, 20);
            this.lblTickDiag.Text = "Tick Loop Diagnostics";
            this.lblTickDiag.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAvgTime
            // 
            this.lblAvgTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAvgTime.Location = new System.Drawing.Point(13, 194);
            this.lblAvgTime.Name = "lblAvgTime";
            this.lblAvgTime.Size = new System.Drawing.Size(89, 20);
            this.lblAvgTime.Text = "Avg Time:";
            this.lblAvgTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMinTime
            // 
            this.lblMinTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMinTime.Location = new System.Drawing.Point(13, 136);
            this.lblMinTime.Name = "lblMinTime";
            this.lblMinTime.Size = new System.Drawing.Size(89, 20);
            this.lblMinTime.Text = "Min Time:";
            this.lblMinTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMaxTime
            // 
            this.lblMaxTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMaxTime.Location = new System.Drawing.Point(13, 78);
            this.lblMaxTime.Name = "lblMaxTime";
            this.lblMaxTime.Size = new System.Drawing.Size(89, 20);
            this.lblMaxTime.Text = "Max Time:";
            this.lblMaxTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // TBusDiagnosticsPage
            // 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.WhiteSmoke;
			Controls.Add(panelTickLoop);
			Controls.Add(panelTBus);
			Name = "TBusDiagnosticsPage";
			Size = new System.Drawing.Size(0x2c1, 0x152); 
            this.panelTBus.ResumeLayout(false);
            this.panelTickLoop.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Failed-command count seen at the previous refresh. It starts at -1 so the first refresh
		/// rebuilds the list even when the count is zero.
		/// </summary>
		int m_iLastNumFailed = -1;

		/// <summary>
		/// InitializeComponent must run before LocalizeText, which indexes the three list columns
		/// that it creates.
		/// </summary>
		public TBusDiagnosticsPage(JalreRo.Config ram) : base(ram)
		{
			InitializeComponent();
			LocalizeText();
		}

		#region My Functions
		/// <summary>
		/// Column indexes 0, 1 and 2 follow the order Time, Device, Command in which
		/// InitializeComponent adds the columns.
		/// </summary>
		protected override void LocalizeText()
		{
			base.LocalizeText();
			listErrors.Columns[0].Text = Globalization.Lang.GetString("TIME");
			listErrors.Columns[1].Text = Globalization.Lang.GetString("DEVICE");
			listErrors.Columns[2].Text = Globalization.Lang.GetString("COMMAND");
		}

		/// <summary>
		/// The page refreshes immediately so it does not show stale values until the first 1000 ms
		/// timer tick.
		/// </summary>
		public override void OnSetActive()
		{
			base.OnSetActive();

			tmrUpdate.Enabled = true;

			UpdateScreen();
		}

		/// <summary>
		/// The timer is stopped first so no refresh ticks arrive while the page is inactive.
		/// </summary>
		public override void OnKillActive()
		{
			tmrUpdate.Enabled = false;
			base.OnKillActive();
		}

		public override void OnUpdate() 
		{
			base.OnUpdate();
		}

		private void UpdateScreen()
		{
			// The diagnostics object is fetched once here, while each tick loop figure below is
			// read through Program.GetMainForm() again.
			TBusDiag TD = Program.GetMainForm().m_TickLoop.TBus.m_TbusDiagnostics;

			textFailedAttempts.Text = TD.nCmndFailed.ToString();
			textTimeOuts.Text = TD.nTimeOut.ToString();
			textBadChecksums.Text = TD.nBadChkSum.ToString();
			textAllZeros.Text = TD.nAllZeros.ToString();
			textNoResponses.Text = TD.nNoResponses.ToString();
			textNotOKs.Text = TD.nNotOK.ToString();

			textDelay.Text = Program.GetMainForm().m_TickLoop.m_iDelay.ToString();
			textTotalTicks.Text = Program.GetMainForm().m_TickLoop.m_fAllTotal.ToString();

			textCurMaxTime.Text = Program.GetMainForm().m_TickLoop.m_nMaxDiff.ToString() + " ms";
			textTotalMaxTime.Text = Program.GetMainForm().m_TickLoop.m_nTotalMaxDiff.ToString() + " ms";
			textCurMaxTick.Text = Program.GetMainForm().m_TickLoop.m_nMaxTick.ToString();
			textTotalMaxTick.Text = Program.GetMainForm().m_TickLoop.m_nTotalMaxTick.ToString();
			
			textCurMinTime.Text = Program.GetMainForm().m_TickLoop.m_nMinDiff.ToString() + " ms";
			textTotalMinTime.Text = Program.GetMainForm().m_TickLoop.m_nTotalMinDiff.ToString() + " ms";
			textCurMinTick.Text = Program.GetMainForm().m_TickLoop.m_nMinTick.ToString();
			textTotalMinTick.Text = Program.GetMainForm().m_TickLoop.m_nTotalMinTick.ToString();
			
			// Both averages are floats formatted to two decimals; the other figures use plain
			// ToString.
			textCurAvgTime.Text = Globalization.Lang.FloatToString(Program.GetMainForm().m_TickLoop.m_fAvgTick, 2) + " ms";
			textTotalAvgTime.Text = Globalization.Lang.FloatToString(Program.GetMainForm().m_TickLoop.m_fAllAvg, 2) + " ms";

			// The list is cleared and refilled only when the count has changed, not on every
			// one-second tick.
			if (TD.nCmndFailed != m_iLastNumFailed)
			{
				if (TD.nCmndFailed != 0)
				{
					listErrors.Items.Clear();

					TBusCom tbus = Program.GetMainForm().m_TickLoop.TBus;
					FailedCommand fc;
					// Rows are capped at the smaller of tbus.MaxErrors and the failure count. With
					// MaxErrors 20 and 35 failures, indices 0 to 19 are shown; with 3 failures, 3
					// rows are shown.
					for(uint i=0; i<tbus.MaxErrors && i<TD.nCmndFailed; i++)
					{
						fc = tbus.GetFailedCommand(i);
						ListViewItem item = new ListViewItem();
						// The Time column joins the short date and the long time with a comma.
						item.Text = fc.time.ToShortDateString() + ", " + fc.time.ToLongTimeString();
						// The Device column is "TA" or "CM", chosen by fc.ta, followed by fc.cm as
						// an integer.
						if (fc.ta)
							item.SubItems.Add(string.Format("TA {0:D}",(int)fc.cm));
						else
							item.SubItems.Add(string.Format("CM {0:D}",(int)fc.cm));
						// Builds a localisation key for the Command column. When fc.ta is set, 52
						// is subtracted first, so command 55 gives IDS_TBUS_TA_CMD_NAMES3;
						// otherwise command 7 gives IDS_TBUS_CMD_NAMES7.
						if (fc.ta)
							item.SubItems.Add(Globalization.Lang.GetString(string.Format("IDS_TBUS_TA_CMD_NAMES{0:D}",(int)fc.command-52)));
						else
							item.SubItems.Add(Globalization.Lang.GetString(string.Format("IDS_TBUS_CMD_NAMES{0:D}",(int)fc.command)));
						listErrors.Items.Add(item);
					}
				}
				else
				{
					// A zero count replaces the list with a single placeholder row.
					listErrors.Items.Clear();
					ListViewItem item = new ListViewItem();
					item.Text = Globalization.Lang.GetString("NO_FAILED_CMDS");
					listErrors.Items.Add(item);
				}
			}

			// Stored after either branch, so an unchanged count skips the list work on the next
			// refresh.
			m_iLastNumFailed = (int)TD.nCmndFailed;
		}

		/// <summary>
		/// The timer can still fire while the page is hidden, so the refresh runs only when it is
		/// visible.
		/// </summary>
		private void OnTimer_Update(object sender, System.EventArgs e)
		{
			if (Visible)
				UpdateScreen();
		}

		private void OnClick_TBusClear(object sender, System.EventArgs e)
		{
			TBusCom tbus = Program.GetMainForm().m_TickLoop.TBus; 
			// Resetting the marker to -1 forces the following UpdateScreen to rebuild the list for
			// whatever count InitTBusDiagnostics leaves behind.
			m_iLastNumFailed = -1;
            tbus.InitTBusDiagnostics();
            UpdateScreen();
		}

		private void OnClick_TickLoopClear(object sender, System.EventArgs e)
		{
			// This only raises the tick loop's reset flag; the values themselves are not cleared
			// here.
			Program.GetMainForm().m_TickLoop.m_bResetAvg = true;
			UpdateScreen();
		}
		#endregion
    }
}
