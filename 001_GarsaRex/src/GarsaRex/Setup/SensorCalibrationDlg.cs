/*
 * Lets an operator edit calibration tables of up to eight PV/offset pairs per input. The dialog
 * works on a private copy of twelve tables: OnLoad fills the copy from the JalreRo.Config, and OK
 * writes it back and calls SaveConfig. One pair of channels is shown at a time, chosen by the
 * radio buttons. LoadScreen formats that pair into the text boxes, and SaveScreen parses them
 * back, sorting each table by PV as it goes. Every page change calls SaveScreen before LoadScreen,
 * so edits on the page being left are kept. UpdateControls sets which fields are editable from the
 * login level, the input type and each channel's check box.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.UserInput;

namespace GarsaRex.Setup
	{
	public class SensorCalibrationDlg : GarsaRex.CenteredForm
		{
		#region Member Data

		/// <summary>
		/// The text box whose numeric entry is in progress. GotFocus_Number sets it before entry
		/// opens and clears it afterwards, so a repeat focus event for that same box is ignored
		/// meanwhile.
		/// </summary>
		private Object m_LastFocusControl = null;
		/// <summary>
		/// The selected page, 0 to 3. Page n shows tables 2n and 2n + 1, so the third radio button
		/// (index 2) shows tables 4 and 5.
		/// </summary>
		private Int32 m_iRadioIndex = 0;
		
		private JalreRo.Config m_JalreRo = null;
		/// <summary>
		/// The working copy. Of the shown code, only OnClick_OK writes the config's tables, so
		/// Cancel discards every edit. Entries 8 to 11 are never displayed, but they are copied in
		/// on load and back on OK unchanged.
		/// </summary>
		private JalreRo.PVCalTable[] m_PVCalTable = new JalreRo.PVCalTable[ 12 ];
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel panelCh1;
		private System.Windows.Forms.TextBox textCh1PV1;
		private System.Windows.Forms.CheckBox checkCh1;
		private System.Windows.Forms.Label lblOffset1;
		private System.Windows.Forms.Label lblPV1;
		private System.Windows.Forms.TextBox textCh1Offset1;

		private System.Windows.Forms.TextBox textCh1Offset8;
		private System.Windows.Forms.TextBox textCh1PV8;
		private System.Windows.Forms.TextBox textCh1Offset7;
		private System.Windows.Forms.TextBox textCh1PV7;
		private System.Windows.Forms.TextBox textCh1Offset6;
		private System.Windows.Forms.TextBox textCh1PV6;
		private System.Windows.Forms.TextBox textCh1Offset5;
		private System.Windows.Forms.TextBox textCh1PV5;
		private System.Windows.Forms.TextBox textCh1Offset4;
		private System.Windows.Forms.TextBox textCh1PV4;
		private System.Windows.Forms.TextBox textCh1Offset3;
		private System.Windows.Forms.TextBox textCh1PV3;
		private System.Windows.Forms.TextBox textCh1Offset2;
		private System.Windows.Forms.TextBox textCh1PV2;
		private System.Windows.Forms.Panel panelCh2;

		private System.Windows.Forms.TextBox textCh2Offset8;
		private System.Windows.Forms.TextBox textCh2PV8;
		private System.Windows.Forms.TextBox textCh2Offset7;
		private System.Windows.Forms.TextBox textCh2PV7;
		private System.Windows.Forms.TextBox textCh2Offset6;
		private System.Windows.Forms.TextBox textCh2PV6;
		private System.Windows.Forms.TextBox textCh2Offset5;
		private System.Windows.Forms.TextBox textCh2PV5;
		private System.Windows.Forms.TextBox textCh2Offset4;
		private System.Windows.Forms.TextBox textCh2PV4;
		private System.Windows.Forms.TextBox textCh2Offset3;
		private System.Windows.Forms.TextBox textCh2PV3;
		private System.Windows.Forms.TextBox textCh2Offset2;
		private System.Windows.Forms.TextBox textCh2PV2;
		private System.Windows.Forms.Label lblOffset2;
		private System.Windows.Forms.Label lblPV2;
		private System.Windows.Forms.TextBox textCh2Offset1;
		private System.Windows.Forms.TextBox textCh2PV1;
		private System.Windows.Forms.CheckBox checkCh2;

		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panel1;

		#region Collections

		/// <summary>
		/// Each collection holds a panel's boxes in row order, from index 0 at the top row to index
		/// 7 at the bottom. LoadScreen, SaveScreen and UpdateControls address the boxes by this
		/// index.
		/// </summary>
		Collection< System.Windows.Forms.TextBox > textCh1PV =
			new Collection< System.Windows.Forms.TextBox >();
		Collection< System.Windows.Forms.TextBox > textCh1Offset =
			new Collection< System.Windows.Forms.TextBox >();
		Collection< System.Windows.Forms.TextBox > textCh2PV =
			new Collection< System.Windows.Forms.TextBox >();
		Collection< System.Windows.Forms.TextBox > textCh2Offset =
			new Collection< System.Windows.Forms.TextBox >();

		#endregion

		#endregion


		/// <summary>
		/// InitControlCollections must follow InitializeComponent, because it stores the controls
		/// that call creates. The working tables are only allocated here, and OnLoad fills in their
		/// values.
		/// </summary>
		public SensorCalibrationDlg( JalreRo.Config ram ) :
			base()
			{
			InitializeComponent();
			InitControlCollections();
			
			m_JalreRo = ram;
			for ( int i = 0; i < 12; i++ )
				{
				m_PVCalTable[ i ] = new JalreRo.PVCalTable();
				}
			}


		private void InitControlCollections()
			{
			this.textCh1PV.Add( this.textCh1PV1 );
			this.textCh1PV.Add( this.textCh1PV2 );
			this.textCh1PV.Add( this.textCh1PV3 );
			this.textCh1PV.Add( this.textCh1PV4 );
			this.textCh1PV.Add( this.textCh1PV5 );
			this.textCh1PV.Add( this.textCh1PV6 );
			this.textCh1PV.Add( this.textCh1PV7 );
			this.textCh1PV.Add( this.textCh1PV8 );

			this.textCh1Offset.Add( this.textCh1Offset1 );
			this.textCh1Offset.Add( this.textCh1Offset2 );
			this.textCh1Offset.Add( this.textCh1Offset3 );
			this.textCh1Offset.Add( this.textCh1Offset4 );
			this.textCh1Offset.Add( this.textCh1Offset5 );
			this.textCh1Offset.Add( this.textCh1Offset6 );
			this.textCh1Offset.Add( this.textCh1Offset7 );
			this.textCh1Offset.Add( this.textCh1Offset8 );

			this.textCh2PV.Add( this.textCh2PV1 );
			this.textCh2PV.Add( this.textCh2PV2 );
			this.textCh2PV.Add( this.textCh2PV3 );
			this.textCh2PV.Add( this.textCh2PV4 );
			this.textCh2PV.Add( this.textCh2PV5 );
			this.textCh2PV.Add( this.textCh2PV6 );
			this.textCh2PV.Add( this.textCh2PV7 );
			this.textCh2PV.Add( this.textCh2PV8 );

			this.textCh2Offset.Add( this.textCh2Offset1 );
			this.textCh2Offset.Add( this.textCh2Offset2 );
			this.textCh2Offset.Add( this.textCh2Offset3 );
			this.textCh2Offset.Add( this.textCh2Offset4 );
			this.textCh2Offset.Add( this.textCh2Offset5 );
			this.textCh2Offset.Add( this.textCh2Offset6 );
			this.textCh2Offset.Add( this.textCh2Offset7 );
			this.textCh2Offset.Add( this.textCh2Offset8 );
			}


		#region Form Overrides

		protected override void OnLoad( EventArgs e )
			{
			base.OnLoad( e );
			
			for ( Int32 i = 0; i < m_PVCalTable.Length; i++ )
				{
				m_PVCalTable[ i ].enabled = m_JalreRo.m_PVCalTable[ i ].enabled;
				
				for ( Int32 j = 0; j < 8; j++ )
					{
					m_PVCalTable[ i ].offset[ j ] = m_JalreRo.m_PVCalTable[ i ].offset[ j ];
					m_PVCalTable[ i ].pvVal[ j ] = m_JalreRo.m_PVCalTable[ i ].pvVal[ j ];
					}
				}
			
			// LoadScreen must come first, because UpdateControls reads the check boxes that
			// LoadScreen sets.
			LoadScreen();
			UpdateControls();
			}
	
	
		private void OnClick_OK( System.Object sender, EventArgs e )
			{
			// Captures the visible pair first. Pairs on other pages were already captured when
			// their page was left.
			SaveScreen();
			for ( Int32 iChannel = 0; iChannel < m_PVCalTable.Length; iChannel++ )
				{
				m_JalreRo.m_PVCalTable[ iChannel ].enabled = m_PVCalTable[ iChannel ].enabled;

				for ( Int32 iPoint = 0; iPoint < 8; iPoint++ )
					{
					m_JalreRo.m_PVCalTable[ iChannel ].offset[ iPoint ] = m_PVCalTable[ iChannel ].offset[ iPoint ];
					m_JalreRo.m_PVCalTable[ iChannel ].pvVal[ iPoint ] = m_PVCalTable[ iChannel ].pvVal[ iPoint ];
					}
				}

			m_JalreRo.SaveConfig();
			}
		
		
		private void LoadScreen()
			{
			Int32 j = m_iRadioIndex * 2;
			
			this.checkCh1.Text = m_JalreRo.m_AIConfig[ j ].name;

			this.checkCh2.Text = m_JalreRo.m_AIConfig[ j + 1 ].name;

			this.checkCh1.Checked = m_PVCalTable[ j ].enabled;
			this.checkCh2.Checked = m_PVCalTable[ j + 1 ].enabled;

			for ( Int32 i = 0; i < 8; i++ )
				{
				// Offsets use FORMAT.DEV and PV values use FORMAT.PV, each for the channel that
				// owns them. SaveScreen parses them back with the same channel and format.
				textCh1Offset[ i ].Text = m_JalreRo.FormatData(
					(byte)j,
					JalreRo.FORMAT.DEV,
					m_PVCalTable[ j ].offset[ i ],
					0 );

				textCh1PV[ i ].Text = m_JalreRo.FormatData(
					(byte)j,
					JalreRo.FORMAT.PV,
					m_PVCalTable[ j ].pvVal[ i ],
					0 );

				textCh2Offset[ i ].Text = m_JalreRo.FormatData(
					(byte)( j + 1 ),
					JalreRo.FORMAT.DEV,
					m_PVCalTable[ j + 1 ].offset[ i ],
					0 );

				textCh2PV[ i ].Text = m_JalreRo.FormatData(
					(byte)( j + 1 ),
					JalreRo.FORMAT.PV,
					m_PVCalTable[ j + 1 ].pvVal[ i ],
					0 );
				}
			}
			
			
		private void SaveScreen()
			{
			Int32 iAIN = m_iRadioIndex * 2;

			m_PVCalTable[ iAIN ].enabled = checkCh1.Checked;
			m_PVCalTable[ iAIN + 1 ].enabled = checkCh2.Checked;

			for ( Int32 val = 0; val < 8; val++ )
				{
				// Each point is parsed into slot val, then SetCalTableData moves it into PV order
				// among slots 0 to val - 1. Those slots were sorted in earlier passes, so the loop
				// amounts to an insertion sort. The boxes keep the typed order until the page is
				// reloaded.
				m_PVCalTable[ iAIN ].offset[ val ] = m_JalreRo.ParseData( (byte)iAIN, JalreRo.FORMAT.DEV, textCh1Offset[ val ].Text );
				m_PVCalTable[ iAIN ].pvVal[ val ] = m_JalreRo.ParseData( (byte)iAIN, JalreRo.FORMAT.PV, textCh1PV[ val ].Text );
				SetCalTableData( iAIN, val, m_PVCalTable[ iAIN ].pvVal[ val ], m_PVCalTable[ iAIN ].offset[ val ] );

				m_PVCalTable[ iAIN + 1 ].offset[ val ] = m_JalreRo.ParseData( (byte)( iAIN + 1 ), JalreRo.FORMAT.DEV, textCh2Offset[ val ].Text );
				m_PVCalTable[ iAIN + 1 ].pvVal[ val ] = m_JalreRo.ParseData( (byte)( iAIN + 1 ), JalreRo.FORMAT.PV, textCh2PV[ val ].Text );
				SetCalTableData( iAIN + 1, val, m_PVCalTable[ iAIN + 1 ].pvVal[ val ], m_PVCalTable[ iAIN + 1 ].offset[ val ] );
				}
			}


		/// <summary>
		/// Inserts the pair read for slot iPoint into the sorted slots below it. The first earlier
		/// slot holding a larger PV becomes the target, and the slots from there up to iPoint move
		/// up by one. A PV equal to an earlier one goes after it, because the test is strict.
		/// Example: PVs typed as 50, 10, 30 give [50], then [10, 50], then 30 lands in slot 1,
		/// giving [10, 30, 50]. A pair whose PV and offset are both zero skips the search and stays
		/// at iPoint.
		/// </summary>
		private void SetCalTableData( Int32 iChannel, Int32 iPoint, Single flPV, Single flOffset )
			{
			Int32 i = iPoint;
			
			if ( flPV != 0 || flOffset != 0 )
				{
				for ( Int32 j = 0; j < iPoint; j++ )
					{
					if ( flPV < m_PVCalTable[ iChannel ].pvVal[ j ] )
						{
						i = j;
						break;
						}
					}
				
				// The shift runs from the top down, so each value is moved before its slot is
				// overwritten. Slot iPoint is lost to the shift, but its contents are already held
				// in flPV and flOffset.
				for ( Int32 j = iPoint; j > i; j-- )
					{
					m_PVCalTable[ iChannel ].pvVal[ j ] = m_PVCalTable[ iChannel ].pvVal[ j - 1 ];
					m_PVCalTable[ iChannel ].offset[ j ] = m_PVCalTable[ iChannel ].offset[ j - 1 ];
					}
				}
				
			m_PVCalTable[ iChannel ].pvVal[ i ] = flPV;
			m_PVCalTable[ iChannel ].offset[ i ] = flOffset;
			}


		private void OnClick_Radio(
			System.Object sender,
			System.EventArgs e )
			{
			// This must run before m_iRadioIndex changes, or the page being left would be saved
			// into the new pair's tables. Clicking the current page's button also saves and
			// reloads it, which shows the sorted order.
			SaveScreen();
			if ( radioButton1.Checked )
				m_iRadioIndex = 0;
			else if ( radioButton2.Checked )
				m_iRadioIndex = 1;
			else if ( radioButton3.Checked )
				m_iRadioIndex = 2;
			else
				m_iRadioIndex = 3;

			LoadScreen();
			UpdateControls();
			}

		
		private void GotFocus_Number(
			object sender,
			System.EventArgs e )
			{
			TextBox tb = (TextBox)sender;

			if ( tb.ReadOnly )
				{
				return;
				}

			if ( m_LastFocusControl != sender )
				{
				m_LastFocusControl = sender;
				// Focus moves to the Cancel button before numeric entry starts, so the box no
				// longer has focus when entry ends.
				btnCancel.Focus();

				// Offsets are bounded to ±500. PV fields instead use the input's programmed
				// limits, passed through CelToFar for that input.
				Single fMax = 500;
				Single fMin = -500;
				String name = tb.Name;
				// The field kind and channel come from the control names: a name containing PV is
				// a PV field, and one containing Ch2 belongs to the second channel. For example,
				// textCh2PV4 on page 2 maps to input 2 * 2 + 1 = 5.
				if ( name.IndexOf( "PV" ) >= 0 )
					{
					Int32 nType = 0;
					if ( name.IndexOf( "Ch2" ) >= 0 ) nType = 1;
					
					Byte iIndex = (byte)( m_iRadioIndex * 2 + nType );
					
					fMax = m_JalreRo.CelToFar( m_JalreRo.GetAIProgLimitHigh( iIndex ), iIndex );
					fMin = m_JalreRo.CelToFar( m_JalreRo.GetAIProgLimitLow( iIndex ), iIndex );
					}
				
				Input.GetNumericInput( fMin, fMax, 1, (Control)sender, m_JalreRo );
   				m_LastFocusControl = null;
				}
			}

		
		/// <summary>
		/// The check box Click handlers only refresh which fields are enabled. SaveScreen reads the
		/// checked state itself.
		/// </summary>
		private void OnCheck_Ch1( object sender, EventArgs e )
			{
			UpdateControls();
			}


		private void OnCheck_Ch2( object sender, EventArgs e )
			{
			UpdateControls();
			}


		private void UpdateControls()
			{
			Int32 i = m_iRadioIndex * 2;
			
			bool AccessGranted;

			//CDS5 requires login at TECH level for access
			//Else we require login at DEBUG level

			if(m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
			{
				AccessGranted = ((Int32)(m_JalreRo.m_CDS5AccessLevel) >= (Int32)JalreRo.CDS5ACCESSLEVEL.SERVICE);
			}
			else
			{
				AccessGranted = ( (Int32)( m_JalreRo.m_AccessLevel ) >= (Int32)JalreRo.ACCESSLEVEL.NINE );
			}


			// An input whose nType is 0 gets no editing. Its check box and fields stay disabled
			// whatever the login level.
			Boolean chan1Valid = ( m_JalreRo.m_AIConfig[ i ].nType != 0 );
			Boolean chan2Valid = ( m_JalreRo.m_AIConfig[ i + 1 ].nType != 0 );

			// Points are editable only when the channel's check box is usable and checked.
			// Unchecking a table greys its points, but SaveScreen still reads and keeps them.
			checkCh1.Enabled = AccessGranted && chan1Valid;
			checkCh2.Enabled = AccessGranted && chan2Valid;

			for ( Int32 j = 0; j < 8; j++ )
				{

				textCh1Offset[ j ].Enabled =
					AccessGranted && chan1Valid && this.checkCh1.Checked;

				textCh1PV[ j ].Enabled =
					AccessGranted && chan1Valid && this.checkCh1.Checked;

				textCh2Offset[ j ].Enabled =
					AccessGranted && chan2Valid && this.checkCh2.Checked;

				textCh2PV[ j ].Enabled =
					AccessGranted && chan2Valid && this.checkCh2.Checked;
				}
			}
			
			#endregion
            
            
        #region Cleanup
        
		/// <summary>
		/// Releases the resources used by the Form.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			if ( disposing && components != null)
				{
				components.Dispose();
				}

			base.Dispose(disposing);
			}
		#endregion


		#region Windows Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
			this.panelCh1 = new System.Windows.Forms.Panel();
			this.textCh1Offset8 = new System.Windows.Forms.TextBox();
			this.textCh1PV8 = new System.Windows.Forms.TextBox();
			this.textCh1Offset7 = new System.Windows.Forms.TextBox();
			this.textCh1PV7 = new System.Windows.Forms.TextBox();
			this.textCh1Offset6 = new System.Windows.Forms.TextBox();
			this.textCh1PV6 = new System.Windows.Forms.TextBox();
			this.textCh1Offset5 = new System.Windows.Forms.TextBox();
			this.textCh1PV5 = new System.Windows.Forms.TextBox();
			this.textCh1Offset4 = new System.Windows.Forms.TextBox();
			this.textCh1PV4 = new System.Windows.Forms.TextBox();
			this.textCh1Offset3 = new System.Windows.Forms.TextBox();
			this.textCh1PV3 = new System.Windows.Forms.TextBox();
			this.textCh1Offset2 = new System.Windows.Forms.TextBox();
			this.textCh1PV2 = new System.Windows.Forms.TextBox();
			this.lblOffset1 = new System.Windows.Forms.Label();
			this.lblPV1 = new System.Windows.Forms.Label();
			this.textCh1Offset1 = new System.Windows.Forms.TextBox();
			this.textCh1PV1 = new System.Windows.Forms.TextBox();
			this.checkCh1 = new System.Windows.Forms.CheckBox();	
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelCh2 = new System.Windows.Forms.Panel();
			this.textCh2Offset8 = new System.Windows.Forms.TextBox();
			this.textCh2PV8 = new System.Windows.Forms.TextBox();
			this.textCh2Offset7 = new System.Windows.Forms.TextBox();
			this.textCh2PV7 = new System.Windows.Forms.TextBox();
			this.textCh2Offset6 = new System.Windows.Forms.TextBox();
			this.textCh2PV6 = new System.Windows.Forms.TextBox();
			this.textCh2Offset5 = new System.Windows.Forms.TextBox();
			this.textCh2PV5 = new System.Windows.Forms.TextBox();
			this.textCh2Offset4 = new System.Windows.Forms.TextBox();
			this.textCh2PV4 = new System.Windows.Forms.TextBox();
			this.textCh2Offset3 = new System.Windows.Forms.TextBox();
			this.textCh2PV3 = new System.Windows.Forms.TextBox();
			this.textCh2Offset2 = new System.Windows.Forms.TextBox();
			this.textCh2PV2 = new System.Windows.Forms.TextBox();
			this.lblOffset2 = new System.Windows.Forms.Label();
			this.lblPV2 = new System.Windows.Forms.Label();
			this.textCh2Offset1 = new System.Windows.Forms.TextBox();
			this.textCh2PV1 = new System.Windows.Forms.TextBox();
			this.checkCh2 = new System.Windows.Forms.CheckBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelCh1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelCh2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCh1
			// 
			this.panelCh1.BackColor = System.Drawing.Color.SteelBlue;
			this.panelCh1.Controls.Add(this.textCh1Offset8);
			this.panelCh1.Controls.Add(this.textCh1PV8);
			this.panelCh1.Controls.Add(this.textCh1Offset7);
			this.panelCh1.Controls.Add(this.textCh1PV7);
			this.panelCh1.Controls.Add(this.textCh1Offset6);
			this.panelCh1.Controls.Add(this.textCh1PV6);
			this.panelCh1.Controls.Add(this.textCh1Offset5);
			this.panelCh1.Controls.Add(this.textCh1PV5);
			this.panelCh1.Controls.Add(this.textCh1Offset4);
			this.panelCh1.Controls.Add(this.textCh1PV4);
			this.panelCh1.Controls.Add(this.textCh1Offset3);
			this.panelCh1.Controls.Add(this.textCh1PV3);
			this.panelCh1.Controls.Add(this.textCh1Offset2);
			this.panelCh1.Controls.Add(this.textCh1PV2);
			this.panelCh1.Controls.Add(this.lblOffset1);
			this.panelCh1.Controls.Add(this.lblPV1);
			this.panelCh1.Controls.Add(this.textCh1Offset1);
			this.panelCh1.Controls.Add(this.textCh1PV1);
			this.panelCh1.Controls.Add(this.checkCh1);
			this.panelCh1.Location = new System.Drawing.Point(2, 2);
			this.panelCh1.Name = "panelCh1";
			this.panelCh1.Size = new System.Drawing.Size(149, 293);
			
			// 
			// textCh1Offset8
			// 
			this.textCh1Offset8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1Offset8.Location = new System.Drawing.Point(77, 262);
			this.textCh1Offset8.Name = "textCh1Offset8";
			this.textCh1Offset8.Size = new System.Drawing.Size(62, 26);
			this.textCh1Offset8.TabIndex = 19;
			this.textCh1Offset8.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1PV8
			// 
			this.textCh1PV8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1PV8.Location = new System.Drawing.Point(9, 262);
			this.textCh1PV8.Name = "textCh1PV8";
			this.textCh1PV8.Size = new System.Drawing.Size(62, 26);
			this.textCh1PV8.TabIndex = 18;
			this.textCh1PV8.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1Offset7
			// 
			this.textCh1Offset7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1Offset7.Location = new System.Drawing.Point(77, 233);
			this.textCh1Offset7.Name = "textCh1Offset7";
			this.textCh1Offset7.Size = new System.Drawing.Size(62, 26);
			this.textCh1Offset7.TabIndex = 17;
			this.textCh1Offset7.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1PV7
			// 
			this.textCh1PV7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1PV7.Location = new System.Drawing.Point(9, 233);
			this.textCh1PV7.Name = "textCh1PV7";
			this.textCh1PV7.Size = new System.Drawing.Size(62, 26);
			this.textCh1PV7.TabIndex = 16;
			this.textCh1PV7.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1Offset6
			// 
			this.textCh1Offset6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1Offset6.Location = new System.Drawing.Point(77, 204);
			this.textCh1Offset6.Name = "textCh1Offset6";
			this.textCh1Offset6.Size = new System.Drawing.Size(62, 26);
			this.textCh1Offset6.TabIndex = 15;
			this.textCh1Offset6.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1PV6
			// 
			this.textCh1PV6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1PV6.Location = new System.Drawing.Point(9, 204);
			this.textCh1PV6.Name = "textCh1PV6";
			this.textCh1PV6.Size = new System.Drawing.Size(62, 26);
			this.textCh1PV6.TabIndex = 14;
			this.textCh1PV6.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1Offset5
			// 
			this.textCh1Offset5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1Offset5.Location = new System.Drawing.Point(77, 175);
			this.textCh1Offset5.Name = "textCh1Offset5";
			this.textCh1Offset5.Size = new System.Drawing.Size(62, 26);
			this.textCh1Offset5.TabIndex = 13;
			this.textCh1Offset5.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1PV5
			// 
			this.textCh1PV5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1PV5.Location = new System.Drawing.Point(9, 175);
			this.textCh1PV5.Name = "textCh1PV5";
			this.textCh1PV5.Size = new System.Drawing.Size(62, 26);
			this.textCh1PV5.TabIndex = 12;
			this.textCh1PV5.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1Offset4
			// 
			this.textCh1Offset4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1Offset4.Location = new System.Drawing.Point(77, 146);
			this.textCh1Offset4.Name = "textCh1Offset4";
			this.textCh1Offset4.Size = new System.Drawing.Size(62, 26);
			this.textCh1Offset4.TabIndex = 11;
			this.textCh1Offset4.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1PV4
			// 
			this.textCh1PV4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1PV4.Location = new System.Drawing.Point(9, 146);
			this.textCh1PV4.Name = "textCh1PV4";
			this.textCh1PV4.Size = new System.Drawing.Size(62, 26);
			this.textCh1PV4.TabIndex = 10;
			this.textCh1PV4.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1Offset3
			// 
			this.textCh1Offset3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1Offset3.Location = new System.Drawing.Point(77, 117);
			this.textCh1Offset3.Name = "textCh1Offset3";
			this.textCh1Offset3.Size = new System.Drawing.Size(62, 26);
			this.textCh1Offset3.TabIndex = 9;
			this.textCh1Offset3.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1PV3
			// 
			this.textCh1PV3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1PV3.Location = new System.Drawing.Point(9, 117);
			this.textCh1PV3.Name = "textCh1PV3";
			this.textCh1PV3.Size = new System.Drawing.Size(62, 26);
			this.textCh1PV3.TabIndex = 8;
			this.textCh1PV3.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1Offset2
			// 
			this.textCh1Offset2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1Offset2.Location = new System.Drawing.Point(77, 88);
			this.textCh1Offset2.Name = "textCh1Offset2";
			this.textCh1Offset2.Size = new System.Drawing.Size(62, 26);
			this.textCh1Offset2.TabIndex = 7;
			this.textCh1Offset2.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1PV2
			// 
			this.textCh1PV2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1PV2.Location = new System.Drawing.Point(9, 88);
			this.textCh1PV2.Name = "textCh1PV2";
			this.textCh1PV2.Size = new System.Drawing.Size(62, 26);
			this.textCh1PV2.TabIndex = 6;
			this.textCh1PV2.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// lblOffset1
			// 
			this.lblOffset1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblOffset1.Location = new System.Drawing.Point(77, 33);
			this.lblOffset1.Name = "lblOffset1";
			this.lblOffset1.Size = new System.Drawing.Size(62, 20);
			this.lblOffset1.Text = "Offset";
			this.lblOffset1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblPV1
			// 
			this.lblPV1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblPV1.Location = new System.Drawing.Point(9, 33);
			this.lblPV1.Name = "lblPV1";
			this.lblPV1.Size = new System.Drawing.Size(62, 20);
			this.lblPV1.Text = "PV";
			this.lblPV1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textCh1Offset1
			// 
			this.textCh1Offset1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1Offset1.Location = new System.Drawing.Point(77, 59);
			this.textCh1Offset1.Name = "textCh1Offset1";
			this.textCh1Offset1.Size = new System.Drawing.Size(62, 26);
			this.textCh1Offset1.TabIndex = 2;
			this.textCh1Offset1.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh1PV1
			// 
			this.textCh1PV1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh1PV1.Location = new System.Drawing.Point(9, 59);
			this.textCh1PV1.Name = "textCh1PV1";
			this.textCh1PV1.Size = new System.Drawing.Size(62, 26);
			this.textCh1PV1.TabIndex = 1;
			this.textCh1PV1.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// checkCh1
			// 
			this.checkCh1.BackColor = System.Drawing.Color.SteelBlue;
			this.checkCh1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.checkCh1.Location = new System.Drawing.Point(4, 4);
			this.checkCh1.Name = "checkCh1";
			this.checkCh1.Size = new System.Drawing.Size(135, 20);
			this.checkCh1.TabIndex = 0;
			this.checkCh1.Text = "Channel 1";
			this.checkCh1.Click += new System.EventHandler(this.OnCheck_Ch1);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.Controls.Add(this.panelCh1);
			this.panel1.Controls.Add(this.panelCh2);
			this.panel1.Location = new System.Drawing.Point(6, 9);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(304, 297);
			// 
			// panelCh2
			// 
			this.panelCh2.BackColor = System.Drawing.Color.SteelBlue;
			this.panelCh2.Controls.Add(this.textCh2Offset8);
			this.panelCh2.Controls.Add(this.textCh2PV8);
			this.panelCh2.Controls.Add(this.textCh2Offset7);
			this.panelCh2.Controls.Add(this.textCh2PV7);
			this.panelCh2.Controls.Add(this.textCh2Offset6);
			this.panelCh2.Controls.Add(this.textCh2PV6);
			this.panelCh2.Controls.Add(this.textCh2Offset5);
			this.panelCh2.Controls.Add(this.textCh2PV5);
			this.panelCh2.Controls.Add(this.textCh2Offset4);
			this.panelCh2.Controls.Add(this.textCh2PV4);
			this.panelCh2.Controls.Add(this.textCh2Offset3);
			this.panelCh2.Controls.Add(this.textCh2PV3);
			this.panelCh2.Controls.Add(this.textCh2Offset2);
			this.panelCh2.Controls.Add(this.textCh2PV2);
			this.panelCh2.Controls.Add(this.lblOffset2);
			this.panelCh2.Controls.Add(this.lblPV2);
			this.panelCh2.Controls.Add(this.textCh2Offset1);
			this.panelCh2.Controls.Add(this.textCh2PV1);
			this.panelCh2.Controls.Add(this.checkCh2);
			this.panelCh2.Location = new System.Drawing.Point(153, 2);
			this.panelCh2.Name = "panelCh2";
			this.panelCh2.Size = new System.Drawing.Size(149, 293);
			// 
			// textCh2Offset8
			// 
			this.textCh2Offset8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2Offset8.Location = new System.Drawing.Point(77, 262);
			this.textCh2Offset8.Name = "textCh2Offset8";
			this.textCh2Offset8.Size = new System.Drawing.Size(62, 26);
			this.textCh2Offset8.TabIndex = 19;
			this.textCh2Offset8.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2PV8
			// 
			this.textCh2PV8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2PV8.Location = new System.Drawing.Point(9, 262);
			this.textCh2PV8.Name = "textCh2PV8";
			this.textCh2PV8.Size = new System.Drawing.Size(62, 26);
			this.textCh2PV8.TabIndex = 18;
			this.textCh2PV8.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2Offset7
			// 
			this.textCh2Offset7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2Offset7.Location = new System.Drawing.Point(77, 233);
			this.textCh2Offset7.Name = "textCh2Offset7";
			this.textCh2Offset7.Size = new System.Drawing.Size(62, 26);
			this.textCh2Offset7.TabIndex = 17;
			this.textCh2Offset7.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2PV7
			// 
			this.textCh2PV7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2PV7.Location = new System.Drawing.Point(9, 233);
			this.textCh2PV7.Name = "textCh2PV7";
			this.textCh2PV7.Size = new System.Drawing.Size(62, 26);
			this.textCh2PV7.TabIndex = 16;
			this.textCh2PV7.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2Offset6
			// 
			this.textCh2Offset6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2Offset6.Location = new System.Drawing.Point(77, 204);
			this.textCh2Offset6.Name = "textCh2Offset6";
			this.textCh2Offset6.Size = new System.Drawing.Size(62, 26);
			this.textCh2Offset6.TabIndex = 15;
			this.textCh2Offset6.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2PV6
			// 
			this.textCh2PV6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2PV6.Location = new System.Drawing.Point(9, 204);
			this.textCh2PV6.Name = "textCh2PV6";
			this.textCh2PV6.Size = new System.Drawing.Size(62, 26);
			this.textCh2PV6.TabIndex = 14;
			this.textCh2PV6.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2Offset5
			// 
			this.textCh2Offset5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2Offset5.Location = new System.Drawing.Point(77, 175);
			this.textCh2Offset5.Name = "textCh2Offset5";
			this.textCh2Offset5.Size = new System.Drawing.Size(62, 26);
			this.textCh2Offset5.TabIndex = 13;
			this.textCh2Offset5.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2PV5
			// 
			this.textCh2PV5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2PV5.Location = new System.Drawing.Point(9, 175);
			this.textCh2PV5.Name = "textCh2PV5";
			this.textCh2PV5.Size = new System.Drawing.Size(62, 26);
			this.textCh2PV5.TabIndex = 12;
			this.textCh2PV5.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2Offset4
			// 
			this.textCh2Offset4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2Offset4.Location = new System.Drawing.Point(77, 146);
			this.textCh2Offset4.Name = "textCh2Offset4";
			this.textCh2Offset4.Size = new System.Drawing.Size(62, 26);
			this.textCh2Offset4.TabIndex = 11;
			this.textCh2Offset4.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2PV4
			// 
			this.textCh2PV4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2PV4.Location = new System.Drawing.Point(9, 146);
			this.textCh2PV4.Name = "textCh2PV4";
			this.textCh2PV4.Size = new System.Drawing.Size(62, 26);
			this.textCh2PV4.TabIndex = 10;
			this.textCh2PV4.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2Offset3
			// 
			this.textCh2Offset3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2Offset3.Location = new System.Drawing.Point(77, 117);
			this.textCh2Offset3.Name = "textCh2Offset3";
			this.textCh2Offset3.Size = new System.Drawing.Size(62, 26);
			this.textCh2Offset3.TabIndex = 9;
			this.textCh2Offset3.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2PV3
			// 
			this.textCh2PV3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2PV3.Location = new System.Drawing.Point(9, 117);
			this.textCh2PV3.Name = "textCh2PV3";
			this.textCh2PV3.Size = new System.Drawing.Size(62, 26);
			this.textCh2PV3.TabIndex = 8;
			this.textCh2PV3.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2Offset2
			// 
			this.textCh2Offset2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2Offset2.Location = new System.Drawing.Point(77, 88);
			this.textCh2Offset2.Name = "textCh2Offset2";
			this.textCh2Offset2.Size = new System.Drawing.Size(62, 26);
			this.textCh2Offset2.TabIndex = 7;
			this.textCh2Offset2.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2PV2
			// 
			this.textCh2PV2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2PV2.Location = new System.Drawing.Point(9, 88);
			this.textCh2PV2.Name = "textCh2PV2";
			this.textCh2PV2.Size = new System.Drawing.Size(62, 26);
			this.textCh2PV2.TabIndex = 6;
			this.textCh2PV2.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// lblOffset2
			// 
			this.lblOffset2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblOffset2.Location = new System.Drawing.Point(77, 33);
			this.lblOffset2.Name = "lblOffset2";
			this.lblOffset2.Size = new System.Drawing.Size(62, 20);
			this.lblOffset2.Text = "Offset";
			this.lblOffset2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblPV2
			// 
			this.lblPV2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblPV2.Location = new System.Drawing.Point(9, 33);
			this.lblPV2.Name = "lblPV2";
			this.lblPV2.Size = new System.Drawing.Size(62, 20);
			this.lblPV2.Text = "PV";
			this.lblPV2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textCh2Offset1
			// 
			this.textCh2Offset1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2Offset1.Location = new System.Drawing.Point(77, 59);
			this.textCh2Offset1.Name = "textCh2Offset1";
			this.textCh2Offset1.Size = new System.Drawing.Size(62, 26);
			this.textCh2Offset1.TabIndex = 2;
			this.textCh2Offset1.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textCh2PV1
			// 
			this.textCh2PV1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textCh2PV1.Location = new System.Drawing.Point(9, 59);
			this.textCh2PV1.Name = "textCh2PV1";
			this.textCh2PV1.Size = new System.Drawing.Size(62, 26);
			this.textCh2PV1.TabIndex = 1;
			this.textCh2PV1.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// checkCh2
			// 
			this.checkCh2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.checkCh2.Location = new System.Drawing.Point(4, 4);
			this.checkCh2.Name = "checkCh2";
			this.checkCh2.Size = new System.Drawing.Size(135, 20);
			this.checkCh2.TabIndex = 0;
			this.checkCh2.Text = "Channel 1";
			this.checkCh2.Click += new System.EventHandler(this.OnCheck_Ch2);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.SteelBlue;
			this.panel3.Controls.Add(this.radioButton4);
			this.panel3.Controls.Add(this.radioButton3);
			this.panel3.Controls.Add(this.radioButton2);
			this.panel3.Controls.Add(this.radioButton1);
			this.panel3.Location = new System.Drawing.Point(314, 10);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(126, 114);
			// 
			// radioButton4
			// 
			this.radioButton4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioButton4.Location = new System.Drawing.Point(4, 82);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(119, 20);
			this.radioButton4.TabIndex = 3;
			this.radioButton4.Text = "Channel 7-8";
			this.radioButton4.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// radioButton3
			// 
			this.radioButton3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioButton3.Location = new System.Drawing.Point(4, 56);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(119, 20);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "Channel 5-6";
			this.radioButton3.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// radioButton2
			// 
			this.radioButton2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioButton2.Location = new System.Drawing.Point(4, 30);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(119, 20);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "Channel 3-4";
			this.radioButton2.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioButton1.Location = new System.Drawing.Point(4, 4);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(119, 20);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Text = "Channel 1-2";
			this.radioButton1.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.ForeColor = System.Drawing.SystemColors.WindowText;
			this.btnOK.Location = new System.Drawing.Point(333, 203);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(95, 50);
			this.btnOK.TabIndex = 23;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.btnCancel.Location = new System.Drawing.Point(333, 260);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(95, 50);
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Text = "Cancel";
			// 
			// SensorCalibrationDlg
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(440, 315);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SensorCalibrationDlg";
			this.Text = "Sensor Calibration Table";
			this.TopMost = true;
			this.panelCh1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelCh2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
			}
		#endregion
		}
	}
