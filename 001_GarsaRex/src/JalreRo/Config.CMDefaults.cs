/*
 * Fills a chamber configuration object with per-model default values. LoadDefaults is the public
 * entry point: it maps a display selection to a chamber model, runs a fixed sequence of section
 * loaders, recomputes the independent humidity cooling flag and reports whether the selection
 * needs custom configuration. LoadChamberName sets only the model. The private LoadCMDefaults_DO,
 * _DI and _AI helpers write fixed per-model tables into preallocated jagged arrays, so those
 * arrays and their inner rows must exist before any helper runs. LoadDefaults_OPT writes a shared
 * baseline of option flags and then applies per-model overrides.
 */
using System.Text;
using GarsaRex.Globalization;


namespace JalreRo
{
	public partial class Config
	{
		const int CFG_FILE_VERSION	= 32;
		const int RTD_FILE_VERSION	= 19;
		const int MAPPED_DRIVE_VERSION = 16;

		/// <summary>
		/// LoadDefaults recomputes this from CheckIndCoolMode on every call, including the FACTORY
		/// path, which skips every section loader.
		/// </summary>
		public bool m_IndependentHumidityCooling;
		/// <summary>
		/// LoadChamberName and LoadDefaults set this from the display selection. FACTORY and any
		/// selection their switches do not list leave the previous model in place.
		/// </summary>
		public CHAMBER_MODEL m_ChamberModel;
		public int	m_nTouchDelay;
		public float m_fHighTempOpLim;
		public bool m_bRS232;
		public bool m_bRS485;
		public string m_strTBusPort;
		public string m_strIOPort;
		public HUDOptions m_HUDOptions;
		/// <summary>
		/// Indexed [row][output]. The DO defaults write outputs 0 to 23 of rows 1 to 3 for every
		/// listed model, and also of row 0 for some models, so each of those rows needs at least 24
		/// entries.
		/// </summary>
		public string[][] m_strDigOutputInfo;
		/// <summary>
		/// The DO defaults write only row 0. Some models fill indices 0 to 39 and others only 0 to
		/// 23, so row 0 must hold at least 40 entries. The type must stay uint because some
		/// defaults, such as 3222536292, exceed int.MaxValue.
		/// </summary>
		public uint[][] m_nDigOutConfig;
		/// <summary>
		/// LoadCMDefaults_DI clears and then sets bits in the first four bytes, so the array needs
		/// at least four entries.
		/// </summary>
		public byte[] m_DICMConfig;
		/// <summary>
		/// Lower bound for each analog input, paired by the same [row][channel] index with
		/// m_nSignalHigh. The AI defaults write rows 0 to 3, channels 0 to 3.
		/// </summary>
		public short[][] m_nSignalLow;
		public short[][] m_nSignalHigh;
		/// <summary>
		/// LoadCMDefaults_AI sets every slot of a 4 by 8 block to 1, so each of the four rows needs
		/// eight entries.
		/// </summary>
		public byte[][] m_nSignalType;
		public SPDCfg m_SPDConfig;
		public SEParams m_SeParams;
		public bool m_bGPIB;

		/// <summary>
		/// Writes the digital output defaults for one model into row 0 of m_nDigOutConfig and
		/// clears the info strings. A CM_DEFS value with no case writes nothing, so the old
		/// contents survive. Each case assigns every index it covers explicitly, including zeros,
		/// so no value from an earlier model leaks through within that range.
		/// </summary>
		private void LoadCMDefaults_DO(CM_DEFS cfg)
		{
			switch (cfg)
			{
				// This group of cases (S12RETRO, SM1, S12, CDS5, SM1OLD) writes 40 entries.
				// Indices 24 to 39 hold the same sequence in all five.
				case CM_DEFS.S12RETRO:
					m_nDigOutConfig[0][0] = 1074004068;
					m_nDigOutConfig[0][1] = 67174400;
					m_nDigOutConfig[0][2] = 67109120;
					m_nDigOutConfig[0][3] = 67141632;
					m_nDigOutConfig[0][4] = 1078362137;
					m_nDigOutConfig[0][5] = 0;
					m_nDigOutConfig[0][6] = 0;
					m_nDigOutConfig[0][7] = 0;
					
					m_nDigOutConfig[0][8] = 268500992;
					m_nDigOutConfig[0][9] = 268566528;
					m_nDigOutConfig[0][10] = 268697600;
					m_nDigOutConfig[0][11] = 268959744;
					m_nDigOutConfig[0][12] = 0;
					m_nDigOutConfig[0][13] = 0;
					m_nDigOutConfig[0][14] = 0;
					m_nDigOutConfig[0][15] = 0;
					
					m_nDigOutConfig[0][16] = 0;
					m_nDigOutConfig[0][17] = 0;
					m_nDigOutConfig[0][18] = 0;
					m_nDigOutConfig[0][19] = 0;
					m_nDigOutConfig[0][20] = 0;
					m_nDigOutConfig[0][21] = 0;
					m_nDigOutConfig[0][22] = 0;
					m_nDigOutConfig[0][23] = 0;
					
					m_nDigOutConfig[0][24] = 268500992;
					m_nDigOutConfig[0][25] = 268566528;
					m_nDigOutConfig[0][26] = 268697600;
					m_nDigOutConfig[0][27] = 268959744;
					m_nDigOutConfig[0][28] = 269484032;
					m_nDigOutConfig[0][29] = 270532608;
					m_nDigOutConfig[0][30] = 272629760;
					m_nDigOutConfig[0][31] = 276824064;
					
					m_nDigOutConfig[0][32] = 268435712;
					m_nDigOutConfig[0][33] = 268435968;
					m_nDigOutConfig[0][34] = 268436480;
					m_nDigOutConfig[0][35] = 268437504;
					m_nDigOutConfig[0][36] = 268439552;
					m_nDigOutConfig[0][37] = 268443648;
					m_nDigOutConfig[0][38] = 268451840;
					m_nDigOutConfig[0][39] = 268468224;
					
					// Only rows 1 to 3 are cleared here, so row 0 keeps whatever text it had
					// before. The SE, SL, SCHAMBER and SM15OR25 cases differ because they also
					// write row 0.
					for(int i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}

					break;

				// SM1 and SM1OLD carry identical tables except at index 20, which is 67109120 here
				// and 67174400 for SM1OLD.
				case CM_DEFS.SM1:
					m_nDigOutConfig[0][0] = 1074004068;
					m_nDigOutConfig[0][1] = 1075052644;
					m_nDigOutConfig[0][2] = 67109120;
					m_nDigOutConfig[0][3] = 67141632;
					m_nDigOutConfig[0][4] = 0;
					m_nDigOutConfig[0][5] = 0;
					m_nDigOutConfig[0][6] = 0;
					m_nDigOutConfig[0][7] = 0;
					
					m_nDigOutConfig[0][8] = 67174400;
					m_nDigOutConfig[0][9] = 1079378020;
					m_nDigOutConfig[0][10] = 1075183716;
					m_nDigOutConfig[0][11] = 1080426596;
					m_nDigOutConfig[0][12] = 67109120;
					m_nDigOutConfig[0][13] = 1075052644;
					m_nDigOutConfig[0][14] = 0;
					m_nDigOutConfig[0][15] = 1074004068;
					
					m_nDigOutConfig[0][16] = 268500992;
					m_nDigOutConfig[0][17] = 268566528;
					m_nDigOutConfig[0][18] = 268697600;
					m_nDigOutConfig[0][19] = 268959744;
					m_nDigOutConfig[0][20] = 67109120;
					m_nDigOutConfig[0][21] = 1075052644;
					m_nDigOutConfig[0][22] = 0;
					m_nDigOutConfig[0][23] = 1074004068;

					m_nDigOutConfig[0][24] = 268500992;
					m_nDigOutConfig[0][25] = 268566528;
					m_nDigOutConfig[0][26] = 268697600;
					m_nDigOutConfig[0][27] = 268959744;
					m_nDigOutConfig[0][28] = 269484032;
					m_nDigOutConfig[0][29] = 270532608;
					m_nDigOutConfig[0][30] = 272629760;
					m_nDigOutConfig[0][31] = 276824064;
					
					m_nDigOutConfig[0][32] = 268435712;
					m_nDigOutConfig[0][33] = 268435968;
					m_nDigOutConfig[0][34] = 268436480;
					m_nDigOutConfig[0][35] = 268437504;
					m_nDigOutConfig[0][36] = 268439552;
					m_nDigOutConfig[0][37] = 268443648;
					m_nDigOutConfig[0][38] = 268451840;
					m_nDigOutConfig[0][39] = 268468224;
					
					for(int i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}

					break;

				case CM_DEFS.S12:
					m_nDigOutConfig[0][0] = 1074004068;
					m_nDigOutConfig[0][1] = 0;
					m_nDigOutConfig[0][2] = 0;
					m_nDigOutConfig[0][3] = 0;
					m_nDigOutConfig[0][4] = 67125248;
					m_nDigOutConfig[0][5] = 1078362112;
					m_nDigOutConfig[0][6] = 545561866;
					m_nDigOutConfig[0][7] = 0;
						
					m_nDigOutConfig[0][8] = 67174400;
					m_nDigOutConfig[0][9] = 67109120;
					m_nDigOutConfig[0][10] = 67109888;
					// This value is above int.MaxValue, which fits only because the array is uint.
					m_nDigOutConfig[0][11] = 2214593536;
					m_nDigOutConfig[0][12] = 67109376;
					m_nDigOutConfig[0][13] = 1074004068;
					m_nDigOutConfig[0][14] = 67141632;
					m_nDigOutConfig[0][15] = 0;

					m_nDigOutConfig[0][16] = 67125248;
					m_nDigOutConfig[0][17] = 1078362112;
					m_nDigOutConfig[0][18] = 545561866;
					m_nDigOutConfig[0][19] = 268959744;
					m_nDigOutConfig[0][20] = 67109120;
					m_nDigOutConfig[0][21] = 1075052644;
					m_nDigOutConfig[0][22] = 0;
					m_nDigOutConfig[0][23] = 1074004068;

					m_nDigOutConfig[0][24] = 268500992;
					m_nDigOutConfig[0][25] = 268566528;
					m_nDigOutConfig[0][26] = 268697600;
					m_nDigOutConfig[0][27] = 268959744;
					m_nDigOutConfig[0][28] = 269484032;
					m_nDigOutConfig[0][29] = 270532608;
					m_nDigOutConfig[0][30] = 272629760;
					m_nDigOutConfig[0][31] = 276824064;
					
					m_nDigOutConfig[0][32] = 268435712;
					m_nDigOutConfig[0][33] = 268435968;
					m_nDigOutConfig[0][34] = 268436480;
					m_nDigOutConfig[0][35] = 268437504;
					m_nDigOutConfig[0][36] = 268439552;
					m_nDigOutConfig[0][37] = 268443648;
					m_nDigOutConfig[0][38] = 268451840;
					m_nDigOutConfig[0][39] = 268468224;
					
					for(int i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}

					break;

				case CM_DEFS.CDS5:
					m_nDigOutConfig[0][0] = 1074004068;
					m_nDigOutConfig[0][1] = 1075052644;
					m_nDigOutConfig[0][2] = 0; 
					m_nDigOutConfig[0][3] = 0;	
					m_nDigOutConfig[0][4] = 0;	
					m_nDigOutConfig[0][5] = 0;
					m_nDigOutConfig[0][6] = 0;
					m_nDigOutConfig[0][7] = 0;
						
					m_nDigOutConfig[0][8] = 67174400;	
					m_nDigOutConfig[0][9] = 67141632;	
					m_nDigOutConfig[0][10] = 0;
					m_nDigOutConfig[0][11] = 0;
					m_nDigOutConfig[0][12] = 0;
					m_nDigOutConfig[0][13] = 0;	
					m_nDigOutConfig[0][14] = 0;	
					m_nDigOutConfig[0][15] = 0;

					m_nDigOutConfig[0][16] = 268500992;	
					m_nDigOutConfig[0][17] = 268566528;	
					m_nDigOutConfig[0][18] = 268697600;	
					m_nDigOutConfig[0][19] = 268959744;	
					m_nDigOutConfig[0][20] = 67109120;	
					m_nDigOutConfig[0][21] = 1075052644;	
					m_nDigOutConfig[0][22] = 0;	
					m_nDigOutConfig[0][23] = 0;	

					m_nDigOutConfig[0][24] = 268500992;	
					m_nDigOutConfig[0][25] = 268566528;	
					m_nDigOutConfig[0][26] = 268697600;	
					m_nDigOutConfig[0][27] = 268959744;	
					m_nDigOutConfig[0][28] = 269484032;	
					m_nDigOutConfig[0][29] = 270532608;	
					m_nDigOutConfig[0][30] = 272629760;	
					m_nDigOutConfig[0][31] = 276824064;	
					
					m_nDigOutConfig[0][32] = 268435712;	
					m_nDigOutConfig[0][33] = 268435968;	
					m_nDigOutConfig[0][34] = 268436480;	
					m_nDigOutConfig[0][35] = 268437504;	
					m_nDigOutConfig[0][36] = 268439552;	
					m_nDigOutConfig[0][37] = 268443648;	
					m_nDigOutConfig[0][38] = 268451840;	
					m_nDigOutConfig[0][39] = 268468224;	
					
					for(int i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}

					break;

				// SE, SL, SCHAMBER and SM15OR25 write just the first 24 entries. Indices 24 to 39
				// keep their previous values.
				case CM_DEFS.SE:
					m_nDigOutConfig[0][0] = 1074004018;//UJ
					m_nDigOutConfig[0][1] = 1074016868;//M1O
					m_nDigOutConfig[0][2] = 1080295524;//M3H
					m_nDigOutConfig[0][3] = 1075183716;//IS
					
					m_nDigOutConfig[0][4] = 268500992;//PWRS
					m_nDigOutConfig[0][5] = 268566528;//RETR
					m_nDigOutConfig[0][6] = 268697600;//HOT
					m_nDigOutConfig[0][7] = 135266304;//AC/H
					
					// Values such as 3222536292 set the top bit of the uint. Switching this array
					// to a signed type would change these constants.
					m_nDigOutConfig[0][8] = 3222536292;//PID
					m_nDigOutConfig[0][9] = 1082065052;//SOLXX
					m_nDigOutConfig[0][10] = 1079967900;//TA CW
					m_nDigOutConfig[0][11] = 67109376;//TCOLD
					
					m_nDigOutConfig[0][12] = 1074135196;//DR
					m_nDigOutConfig[0][13] = 1080426652;//M1C
					m_nDigOutConfig[0][14] = 1079378020;//AST+
					m_nDigOutConfig[0][15] = 1078362137;//ASTN
					
					m_nDigOutConfig[0][16] = 545259640;//ve ve
					m_nDigOutConfig[0][17] = 67174400;//PUR
					m_nDigOutConfig[0][18] = 545259640;//ve ve
					m_nDigOutConfig[0][19] = 545259640;//ve ve
					
					m_nDigOutConfig[0][20] = 136314880;//CmInst
					m_nDigOutConfig[0][21] = 67112960;//DEHU
					m_nDigOutConfig[0][22] = 67141632;//REFR
					m_nDigOutConfig[0][23] = 67239936;//CmOk
					
					for(int i = 0; i < 24; i++)
					{
						// Each output gets a localized label whose key is built from its 1-based
						// number, so i = 0 looks up SE_DO_INFO1 and i = 23 looks up SE_DO_INFO24.
						m_strDigOutputInfo[0][i] = Lang.GetString(string.Format("SE_DO_INFO{0:D}", i+1));
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}

					break;
				case CM_DEFS.SL:
					m_nDigOutConfig[0][0] = 1074004018;//UJ
					m_nDigOutConfig[0][1] = 1074016868;//M1O
					m_nDigOutConfig[0][2] = 1080295524;//M3H
					m_nDigOutConfig[0][3] = 545299722;//270DT
						
					m_nDigOutConfig[0][4] = 138412032;//HRC
					m_nDigOutConfig[0][5] = 1075183716;//IS
					m_nDigOutConfig[0][6] = 0;//NC
					m_nDigOutConfig[0][7] = 0;//NC
					
					m_nDigOutConfig[0][8] = 3222536292;//PID
					m_nDigOutConfig[0][9] = 1082065052;//SOLXX
					m_nDigOutConfig[0][10] = 1079967900;//TA CW
					m_nDigOutConfig[0][11] = 67109376;//TCOLD
					
					m_nDigOutConfig[0][12] = 1080426652;//M1C
					m_nDigOutConfig[0][13] = 1074135276;//DS
					m_nDigOutConfig[0][14] = 1074195612;//TAOO
					m_nDigOutConfig[0][15] = 1078362137;//ASTN
					
					m_nDigOutConfig[0][16] = 545259640;//ve ve
					m_nDigOutConfig[0][17] = 67174400;//PUR
					m_nDigOutConfig[0][18] = 545259640;//ve ve
					m_nDigOutConfig[0][19] = 545259640;//ve ve
					
					m_nDigOutConfig[0][20] = 135266304;//AC/H
					m_nDigOutConfig[0][21] = 136314880;//CmInst
					m_nDigOutConfig[0][22] = 67141632;//REFR
					m_nDigOutConfig[0][23] = 67239936;//CmOk
					
					// Unlike the first group, this case also blanks row 0, so any SE labels loaded
					// earlier are removed.
					for(int i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[0][i] = "";
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}
					break;
				case CM_DEFS.SCHAMBER:
					m_nDigOutConfig[0][0] = 1074004068;
					m_nDigOutConfig[0][1] = 1075052644;
					m_nDigOutConfig[0][2] = 67239936;
					m_nDigOutConfig[0][3] = 0;

					m_nDigOutConfig[0][4] = 3222536292;	
					m_nDigOutConfig[0][5] = 1078362137;	
					m_nDigOutConfig[0][6] = 545299722;	
					m_nDigOutConfig[0][7] = 1075183716;	

					m_nDigOutConfig[0][8] = 67141632;	
					m_nDigOutConfig[0][9] = 67174400;	
					m_nDigOutConfig[0][10] = 67109120;	
					m_nDigOutConfig[0][11] = 67109376;	

					m_nDigOutConfig[0][12] = 1074135196;	
					// SCHAMBER repeats the block from indices 4 to 7 at indices 16 to 19 and
					// zeroes indices 20 to 23.
					m_nDigOutConfig[0][13] = 3221679260;//S1
					m_nDigOutConfig[0][14] = 3222667364;//S2	
					m_nDigOutConfig[0][15] = 135266304;	

					m_nDigOutConfig[0][16] = 3222536292;	
					m_nDigOutConfig[0][17] = 1078362137;	
					m_nDigOutConfig[0][18] = 545299722;	
					m_nDigOutConfig[0][19] = 1075183716;	

					m_nDigOutConfig[0][20] = 0;
					m_nDigOutConfig[0][21] = 0;	
					m_nDigOutConfig[0][22] = 0;	
					m_nDigOutConfig[0][23] = 0;	
						
					for(int i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[0][i] = "";
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}

					break;
				case CM_DEFS.SM1OLD:
					m_nDigOutConfig[0][0] = 1074004068;
					m_nDigOutConfig[0][1] = 1075052644;
					m_nDigOutConfig[0][2] = 67109120;
					m_nDigOutConfig[0][3] = 67141632;
					m_nDigOutConfig[0][4] = 0;
					m_nDigOutConfig[0][5] = 0;
					m_nDigOutConfig[0][6] = 0;
					m_nDigOutConfig[0][7] = 0;
					
					m_nDigOutConfig[0][8] = 67174400;
					m_nDigOutConfig[0][9] = 1079378020;
					m_nDigOutConfig[0][10] = 1075183716;
					m_nDigOutConfig[0][11] = 1080426596;
					m_nDigOutConfig[0][12] = 67109120;
					m_nDigOutConfig[0][13] = 1075052644;
					m_nDigOutConfig[0][14] = 0;
					m_nDigOutConfig[0][15] = 1074004068;
					
					m_nDigOutConfig[0][16] = 268500992;
					m_nDigOutConfig[0][17] = 268566528;
					m_nDigOutConfig[0][18] = 268697600;
					m_nDigOutConfig[0][19] = 268959744;
					m_nDigOutConfig[0][20] = 67174400;
					m_nDigOutConfig[0][21] = 1075052644;
					m_nDigOutConfig[0][22] = 0;
					m_nDigOutConfig[0][23] = 1074004068;

					m_nDigOutConfig[0][24] = 268500992;
					m_nDigOutConfig[0][25] = 268566528;
					m_nDigOutConfig[0][26] = 268697600;
					m_nDigOutConfig[0][27] = 268959744;
					m_nDigOutConfig[0][28] = 269484032;
					m_nDigOutConfig[0][29] = 270532608;
					m_nDigOutConfig[0][30] = 272629760;
					m_nDigOutConfig[0][31] = 276824064;
					
					m_nDigOutConfig[0][32] = 268435712;
					m_nDigOutConfig[0][33] = 268435968;
					m_nDigOutConfig[0][34] = 268436480;
					m_nDigOutConfig[0][35] = 268437504;
					m_nDigOutConfig[0][36] = 268439552;
					m_nDigOutConfig[0][37] = 268443648;
					m_nDigOutConfig[0][38] = 268451840;
					m_nDigOutConfig[0][39] = 268468224;
					
					for(int i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}

					break;
				
				// Several outputs in this table share the value 67239936, at indices 4, 13, 15 and
				// 17.
				case CM_DEFS.SM15OR25:

					m_nDigOutConfig[0][0] = 1074004068;
					m_nDigOutConfig[0][1] = 1075052644;
					m_nDigOutConfig[0][2] = 0;	
					m_nDigOutConfig[0][3] = 545281400;//M15S	
					
					m_nDigOutConfig[0][4] = 67239936;	
					m_nDigOutConfig[0][5] = 545259580;	
					m_nDigOutConfig[0][6] = 0;	
					m_nDigOutConfig[0][7] = 0;	
						
					m_nDigOutConfig[0][8] = 67141632;	
					m_nDigOutConfig[0][9] = 67174400;	
					m_nDigOutConfig[0][10] = 136314880;	
					m_nDigOutConfig[0][11] = 138412032;//HRC
					
					m_nDigOutConfig[0][12] = 3221618844;	
					m_nDigOutConfig[0][13] = 67239936;	
					m_nDigOutConfig[0][14] = 1074135196;	
					m_nDigOutConfig[0][15] = 67239936;

					m_nDigOutConfig[0][16] = 134219776;	
					m_nDigOutConfig[0][17] = 67239936;	
					m_nDigOutConfig[0][18] = 142606336;	
					m_nDigOutConfig[0][19] = 134221824;	
						
					m_nDigOutConfig[0][20] = 0;
					m_nDigOutConfig[0][21] = 0;
					m_nDigOutConfig[0][22] = 0;
					m_nDigOutConfig[0][23] = 0;
					
					for(int i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[0][i] = "";
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}
					break;
				}
		}

		/// <summary>
		/// Rebuilds the digital input flag bytes for a model. All four bytes are zeroed first, so
		/// the OR operations below start from a known state and repeated calls do not accumulate
		/// bits.
		/// </summary>
		private void LoadCMDefaults_DI(CM_DEFS cfg)
		{
			m_DICMConfig[0] = 0;
			m_DICMConfig[1] = 0;
			m_DICMConfig[2] = 0;
			m_DICMConfig[3] = 0;

			switch (cfg)
			{
				case CM_DEFS.SL:	
					// SL ends with byte 0 equal to 32, meaning only bit 5 is set.
					m_DICMConfig[0] |= 32;	
					break;

				case CM_DEFS.SM1:
				case CM_DEFS.SM1OLD:
					// 1 + 16 = 17, so bits 0 and 4 of byte 0 are set for both SM1 variants.
					m_DICMConfig[0] |= (1 + 16);	
					break;

				// These models, and any value not listed, such as SM15OR25, keep all four bytes at
				// zero.
				case CM_DEFS.SE:
				case CM_DEFS.SCHAMBER:
				case CM_DEFS.S12:
				case CM_DEFS.CDS5:
					break;
			}
		}

		/// <summary>
		/// Sets analog input defaults. Every model first gets signal type 1 in all 4×8 slots. Then
		/// the switch writes the low and high ranges for channels 0 to 3 of each of the four rows,
		/// and channels 4 to 7 keep their earlier ranges.
		/// </summary>
		private void LoadCMDefaults_AI(CM_DEFS cfg)
		{
			int i, j;

			for (i = 0; i < 4; i++) 
				for (j = 0; j < 8; j++) 
					m_nSignalType[i][j] = 1;


			switch (cfg)
			{
				case CM_DEFS.SM1:
					for (i = 0; i < 4; i++) 
					{
						// The loop also writes channel 2, but the lines after it overwrite that
						// channel. The final SM1 ranges per row are therefore 0..100 for channels
						// 0, 1 and 3, and -50..200 for channel 2.
						for (j = 0; j < 3; j++) 
						{
							m_nSignalHigh[i][j] = 100;
							m_nSignalLow[i][j] = 0;
						}
						m_nSignalHigh[i][2] = 200;
						m_nSignalLow[i][2] = -50;
						m_nSignalHigh[i][3] = 100;
						m_nSignalLow[i][3] = 0;
					}

					break;

				// Every other model, including values with no dedicated case, gets 0..100 on
				// channels 0 to 3.
				default:
					for (i = 0; i < 4; i++) 
					{
						for (j = 0; j < 4; j++) 
						{
							m_nSignalHigh[i][j] = 100;
							m_nSignalLow[i][j] = 0;
						}
					}
					break;

			}
		}

		/// <summary>
		/// Changes only m_ChamberModel and loads none of the section defaults. FACTORY calls
		/// LoadDefaults_FACTORY, whose body is empty, so the model stays as it was. CUSTOM has no
		/// case here, so the model also stays unchanged for that selection, unlike in LoadDefaults.
		/// </summary>
		public void LoadChamberName(DISPLAY_DEFS cfg)
		{
			// Load chamber model

			// Load factory settings as default
			if (cfg == DISPLAY_DEFS.FACTORY) 
				LoadDefaults_FACTORY();
			else
				switch (cfg)
				{
					case DISPLAY_DEFS.SE:
						m_ChamberModel = CHAMBER_MODEL.SE;
						break;
					case DISPLAY_DEFS.SL:
						m_ChamberModel = CHAMBER_MODEL.SL;
						break;
					case DISPLAY_DEFS.SCHAMBER:
						m_ChamberModel = CHAMBER_MODEL.SCHAMBER;
						break;
					case DISPLAY_DEFS.S12:
						m_ChamberModel = CHAMBER_MODEL.S12;
						break;
					case DISPLAY_DEFS.SM1:
						m_ChamberModel = CHAMBER_MODEL.SM1;
						break;
					case DISPLAY_DEFS.CDS5:
						m_ChamberModel = CHAMBER_MODEL.CDS5;
						break;
					case DISPLAY_DEFS.SM1OLD:
						m_ChamberModel = CHAMBER_MODEL.SM1OLD;
						break;
					case DISPLAY_DEFS.S12RETRO:
						m_ChamberModel = CHAMBER_MODEL.S12RETRO;
						break;
					case DISPLAY_DEFS.S1:
						m_ChamberModel = CHAMBER_MODEL.S1;
						break;
					// Both S15 and S12 select the S12 model.
					case DISPLAY_DEFS.S15:
						m_ChamberModel = CHAMBER_MODEL.S12;
						break;
					case DISPLAY_DEFS.SM15:
						m_ChamberModel = CHAMBER_MODEL.SM15;
						break;
					case DISPLAY_DEFS.SM25:
						m_ChamberModel = CHAMBER_MODEL.SM25;
						break;
				}
		}

		/// <summary>
		/// Applies every default section for a display selection and returns true only for SCHAMBER
		/// and CUSTOM. For FACTORY the model and all section loaders are skipped. Only the
		/// independent cooling flag is recomputed, and the method returns false.
		/// </summary>
		public bool LoadDefaults(DISPLAY_DEFS cfg)
		{
			// The method returns this value. Only the SCHAMBER and CUSTOM cases set it to true.
			bool bCustomConfig = false;

			// Load factory settings as default
			if (cfg == DISPLAY_DEFS.FACTORY) 
				LoadDefaults_FACTORY();
			else
			{
				// The model is assigned before any section loader runs. A selection with no case
				// still runs the loaders, with the previous model left in place.
				switch (cfg)
				{
					case DISPLAY_DEFS.SE:
						m_ChamberModel = CHAMBER_MODEL.SE;
						break;
					case DISPLAY_DEFS.SL:
						m_ChamberModel = CHAMBER_MODEL.SL;
						break;
					case DISPLAY_DEFS.SCHAMBER:
						m_ChamberModel = CHAMBER_MODEL.SCHAMBER;
						bCustomConfig = true;
						break;
					case DISPLAY_DEFS.S12:
						m_ChamberModel = CHAMBER_MODEL.S12;
						break;
					case DISPLAY_DEFS.SM1:
						m_ChamberModel = CHAMBER_MODEL.SM1;
						break;
					case DISPLAY_DEFS.CDS5:
						m_ChamberModel = CHAMBER_MODEL.CDS5;
						break;
					case DISPLAY_DEFS.SM1OLD:
						m_ChamberModel = CHAMBER_MODEL.SM1OLD;
						break;
					case DISPLAY_DEFS.S12RETRO:
						m_ChamberModel = CHAMBER_MODEL.S12RETRO;
						break;
					case DISPLAY_DEFS.S1:
						m_ChamberModel = CHAMBER_MODEL.S1;
						break;
					case DISPLAY_DEFS.S15:
						m_ChamberModel = CHAMBER_MODEL.S12;
						break;
					case DISPLAY_DEFS.SM15:
						m_ChamberModel = CHAMBER_MODEL.SM15;
						break;
					case DISPLAY_DEFS.SM25:
						m_ChamberModel = CHAMBER_MODEL.SM25;
						break;
					// CUSTOM is handled only here. LoadChamberName has no case for it.
					case DISPLAY_DEFS.CUSTOM:
						m_ChamberModel = CHAMBER_MODEL.CUSTOM;
						bCustomConfig = true;
						break;
				}

				// The section loaders run in this fixed order, each given the same selection. A
				// later loader can overwrite fields that an earlier one set, so moving calls
				// changes which value wins.
				LoadDefaults_OPT(cfg);
				LoadDefaults_RFG(cfg);
				LoadDefaults_AI(cfg);
				LoadDefaults_AO(cfg);
				LoadDefaults_DI_Type(cfg);
				LoadDefaults_SE(cfg);
				LoadDefaults_PLC(cfg);
				LoadDefaults_IC(cfg);
				LoadDefaults_DO(cfg);
				LoadDefaults_SYSPARAMS(cfg);
				LoadDefaults_CTRLPARAMS(cfg);
				LoadDefaults_CIO(cfg);
				LoadDefaults_SRV(cfg);
				LoadDefaults_XDCR(cfg);
				LoadDefaults_DRC(cfg);
				LoadDefaults_SOL(cfg);
				LoadDefaults_PRG(cfg);
				LoadDefaults_MAN(cfg);
				LoadDefaults_PW(cfg);
				LoadDefaults_TA(cfg);
			}

			// This runs on both branches and after every section loader, so it is evaluated once
			// the defaults for this call are in place.
			m_IndependentHumidityCooling = CheckIndCoolMode();

			return bCustomConfig;
		}

		/// <summary>
		/// Has an empty body, so choosing FACTORY changes no configuration field apart from the
		/// cooling flag that LoadDefaults recomputes.
		/// </summary>
		private void LoadDefaults_FACTORY()
		{
		}

		/// <summary>
		/// Writes option, port and display defaults as a shared baseline, then applies
		/// model-specific overrides. The baseline does not set cmcfg, loHum or waterLev. For any
		/// model other than SE, SL, SCHAMBER and CDS5, those three fields keep their previous
		/// values.
		/// </summary>
		private void LoadDefaults_OPT(DISPLAY_DEFS cfg)
		{
			// These assignments run for every model, so the per-model cases below need to list
			// only their differences from this baseline.
			m_SPDConfig.allwaysSet = true;
			m_SPDConfig.altitude = false;
			m_SPDConfig.cascade = true;
			m_SPDConfig.chan2 = 0;
			m_SPDConfig.chan3 = 0;
			m_SPDConfig.cmInst = 1;
			m_SPDConfig.control = COOLING_MODE.CUSTOM;
			m_SPDConfig.humidity = true;
			m_SPDConfig.killTB = false;
			m_SPDConfig.mechAST = 0;
			m_SPDConfig.noCool = false;
			m_SPDConfig.powerSave = true;
			m_SPDConfig.ptc = true;
			m_SPDConfig.purge = true;
			m_SPDConfig.retroEnabled = 0;
			m_SPDConfig.staging = 0;
			m_SPDConfig.stopDelay = 4;
			m_SPDConfig.sysMon = true;
			m_SPDConfig.sysMonStop = true; //By default the system monitor is active and stops the test in the event of crossing a safety limit
			m_SPDConfig.taInst = 0;
			m_SPDConfig.taStop = true;
			m_SPDConfig.xdrInst = false;

			// These limits are not changed per model. Every selection gets -40 and 120.
			m_SeParams.coolThrotLim = -40;
			m_SeParams.machTimeOut = 120;

			// The port names, touch delay, temperature limit and bus flags are identical for all
			// models.
			m_strTBusPort = "COM1";
			m_strIOPort = "COM4";
			m_nTouchDelay = 50;
			m_fHighTempOpLim = 180;
			m_bRS232 = true;
			m_bRS485 = true;
			m_bGPIB = true;

			m_HUDOptions.contrast = 128;
			m_HUDOptions.brightness = 128;

			// The cases with no entry here, such as S12, SM1, S1 and CUSTOM, keep the baseline
			// above unchanged, including xdrInst false.
			switch (cfg)
			{
				// SE and SL differ only in loHum and waterLev. Both turn xdrInst back on after the
				// baseline cleared it.
				case DISPLAY_DEFS.SE:
					m_SPDConfig.cmcfg = 0;
					m_SPDConfig.loHum = false;
					m_SPDConfig.waterLev = true;
					m_SPDConfig.xdrInst = true;
					break;
				case DISPLAY_DEFS.SL:
					m_SPDConfig.cmcfg = 0;
					m_SPDConfig.loHum = true;
					m_SPDConfig.waterLev = false;
					m_SPDConfig.xdrInst = true;
					break;
				// SCHAMBER replaces the CUSTOM control mode with SL, uses cmcfg 2, and turns off
				// both the system monitor and its stop on limit crossing.
				case DISPLAY_DEFS.SCHAMBER:
					m_SPDConfig.cmcfg = 2;
					m_SPDConfig.control = COOLING_MODE.SL;
					m_SPDConfig.loHum = false;
					m_SPDConfig.waterLev = false;
					m_SPDConfig.xdrInst = false;
					m_SPDConfig.sysMon = false;
					m_SPDConfig.sysMonStop = false;
					break;
				// CDS5 turns off most baseline features and shortens stopDelay from 4 to 2.
				// Setting humidity to true repeats the baseline value, so it has no effect.
				case DISPLAY_DEFS.CDS5:
					m_SPDConfig.cmcfg = 0;
					m_SPDConfig.loHum = false;
					m_SPDConfig.waterLev = false;
					m_SPDConfig.purge = false;
					m_SPDConfig.stopDelay = 2;
					m_SPDConfig.xdrInst = false;
					m_SPDConfig.sysMon = false;
					m_SPDConfig.sysMonStop= false;
					m_SPDConfig.taStop = false;
					m_SPDConfig.powerSave = false;
					m_SPDConfig.ptc = false;
					m_SPDConfig.cascade = false;
					m_SPDConfig.humidity = true;
					break;
			}
		}
	}
}
