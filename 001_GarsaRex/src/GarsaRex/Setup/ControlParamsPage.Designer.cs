namespace GarsaRex.Setup
{
    partial class ControlParamsPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblChan1 = new System.Windows.Forms.Label();
            this.textHPB1 = new System.Windows.Forms.TextBox();
            this.lblHPB1 = new System.Windows.Forms.Label();
            this.lblChan2 = new System.Windows.Forms.Label();
            this.lblChan3 = new System.Windows.Forms.Label();
            this.lblChan4 = new System.Windows.Forms.Label();
            this.lblCPB1 = new System.Windows.Forms.Label();
            this.textCPB1 = new System.Windows.Forms.TextBox();
            this.lblHIT1 = new System.Windows.Forms.Label();
            this.textHIT1 = new System.Windows.Forms.TextBox();
            this.lblCIT1 = new System.Windows.Forms.Label();
            this.textCIT1 = new System.Windows.Forms.TextBox();
            this.lblHTL1 = new System.Windows.Forms.Label();
            this.textHTL1 = new System.Windows.Forms.TextBox();
            this.lblCTL1 = new System.Windows.Forms.Label();
            this.textCTL1 = new System.Windows.Forms.TextBox();
            this.lblCTL2 = new System.Windows.Forms.Label();
            this.textCTL2 = new System.Windows.Forms.TextBox();
            this.lblHTL2 = new System.Windows.Forms.Label();
            this.textHTL2 = new System.Windows.Forms.TextBox();
            this.lblCIT2 = new System.Windows.Forms.Label();
            this.textCIT2 = new System.Windows.Forms.TextBox();
            this.lblHIT2 = new System.Windows.Forms.Label();
            this.textHIT2 = new System.Windows.Forms.TextBox();
            this.lblCPB2 = new System.Windows.Forms.Label();
            this.textCPB2 = new System.Windows.Forms.TextBox();
            this.lblHPB2 = new System.Windows.Forms.Label();
            this.textHPB2 = new System.Windows.Forms.TextBox();
            this.lblCTL3 = new System.Windows.Forms.Label();
            this.textCTL3 = new System.Windows.Forms.TextBox();
            this.lblHTL3 = new System.Windows.Forms.Label();
            this.textHTL3 = new System.Windows.Forms.TextBox();
            this.lblCIT3 = new System.Windows.Forms.Label();
            this.textCIT3 = new System.Windows.Forms.TextBox();
            this.lblHIT3 = new System.Windows.Forms.Label();
            this.textHIT3 = new System.Windows.Forms.TextBox();
            this.lblCPB3 = new System.Windows.Forms.Label();
            this.textCPB3 = new System.Windows.Forms.TextBox();
            this.lblHPB3 = new System.Windows.Forms.Label();
            this.textHPB3 = new System.Windows.Forms.TextBox();
            this.lblCTL4 = new System.Windows.Forms.Label();
            this.textCTL4 = new System.Windows.Forms.TextBox();
            this.lblHTL4 = new System.Windows.Forms.Label();
            this.textHTL4 = new System.Windows.Forms.TextBox();
            this.lblCIT4 = new System.Windows.Forms.Label();
            this.textCIT4 = new System.Windows.Forms.TextBox();
            this.lblHIT4 = new System.Windows.Forms.Label();
            this.textHIT4 = new System.Windows.Forms.TextBox();
            this.lblCPB4 = new System.Windows.Forms.Label();
            this.textCPB4 = new System.Windows.Forms.TextBox();
            this.lblHPB4 = new System.Windows.Forms.Label();
            this.textHPB4 = new System.Windows.Forms.TextBox();
            this.checkMultipleGroups = new System.Windows.Forms.CheckBox();
            this.radiopanel = new System.Windows.Forms.Panel();
            this.radioGp4 = new System.Windows.Forms.RadioButton();
            this.radioGp3 = new System.Windows.Forms.RadioButton();
            this.radioGp2 = new System.Windows.Forms.RadioButton();
            this.radioGp1 = new System.Windows.Forms.RadioButton();
            this.btnLoadDefaults = new System.Windows.Forms.Button();
            this.lblNote = new System.Windows.Forms.Label();
            this.textRemoveFocus = new System.Windows.Forms.TextBox();
            this.radiopanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblChan1
            // 
            this.lblChan1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblChan1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChan1.Location = new System.Drawing.Point(16, 10);
            this.lblChan1.Name = "lblChan1";
            this.lblChan1.Size = new System.Drawing.Size(162, 20);
            this.lblChan1.Text = "Channel 1";
            this.lblChan1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textHPB1
            // 
            this.textHPB1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHPB1.Location = new System.Drawing.Point(105, 42);
            this.textHPB1.Name = "textHPB1";
            this.textHPB1.Size = new System.Drawing.Size(70, 26);
            this.textHPB1.TabIndex = 1;
            this.textHPB1.TabStop = false;
            this.textHPB1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHPB1
            // 
            this.lblHPB1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHPB1.Location = new System.Drawing.Point(-2, 46);
            this.lblHPB1.Name = "lblHPB1";
            this.lblHPB1.Size = new System.Drawing.Size(104, 20);
            this.lblHPB1.Text = "Heat PBand:";
            this.lblHPB1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblChan2
            // 
            this.lblChan2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblChan2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChan2.Location = new System.Drawing.Point(192, 10);
            this.lblChan2.Name = "lblChan2";
            this.lblChan2.Size = new System.Drawing.Size(162, 20);
            this.lblChan2.Text = "Channel 2";
            this.lblChan2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblChan3
            // 
            this.lblChan3.BackColor = System.Drawing.Color.SteelBlue;
            this.lblChan3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChan3.Location = new System.Drawing.Point(368, 10);
            this.lblChan3.Name = "lblChan3";
            this.lblChan3.Size = new System.Drawing.Size(162, 20);
            this.lblChan3.Text = "Channel 3";
            this.lblChan3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblChan4
            // 
            this.lblChan4.BackColor = System.Drawing.Color.SteelBlue;
            this.lblChan4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChan4.Location = new System.Drawing.Point(544, 10);
            this.lblChan4.Name = "lblChan4";
            this.lblChan4.Size = new System.Drawing.Size(162, 20);
            this.lblChan4.Text = "Channel 4";
            this.lblChan4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCPB1
            // 
            this.lblCPB1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCPB1.Location = new System.Drawing.Point(-2, 80);
            this.lblCPB1.Name = "lblCPB1";
            this.lblCPB1.Size = new System.Drawing.Size(104, 20);
            this.lblCPB1.Text = "Cool PBand:";
            this.lblCPB1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCPB1
            // 
            this.textCPB1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCPB1.Location = new System.Drawing.Point(105, 76);
            this.textCPB1.Name = "textCPB1";
            this.textCPB1.Size = new System.Drawing.Size(70, 26);
            this.textCPB1.TabIndex = 19;
            this.textCPB1.TabStop = false;
            this.textCPB1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHIT1
            // 
            this.lblHIT1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHIT1.Location = new System.Drawing.Point(-2, 114);
            this.lblHIT1.Name = "lblHIT1";
            this.lblHIT1.Size = new System.Drawing.Size(104, 20);
            this.lblHIT1.Text = "Heat Integral:";
            this.lblHIT1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHIT1
            // 
            this.textHIT1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHIT1.Location = new System.Drawing.Point(105, 110);
            this.textHIT1.Name = "textHIT1";
            this.textHIT1.Size = new System.Drawing.Size(70, 26);
            this.textHIT1.TabIndex = 22;
            this.textHIT1.TabStop = false;
            this.textHIT1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCIT1
            // 
            this.lblCIT1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCIT1.Location = new System.Drawing.Point(-2, 148);
            this.lblCIT1.Name = "lblCIT1";
            this.lblCIT1.Size = new System.Drawing.Size(104, 20);
            this.lblCIT1.Text = "Cool Integral:";
            this.lblCIT1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCIT1
            // 
            this.textCIT1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCIT1.Location = new System.Drawing.Point(105, 144);
            this.textCIT1.Name = "textCIT1";
            this.textCIT1.Size = new System.Drawing.Size(70, 26);
            this.textCIT1.TabIndex = 25;
            this.textCIT1.TabStop = false;
            this.textCIT1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHTL1
            // 
            this.lblHTL1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHTL1.Location = new System.Drawing.Point(-2, 182);
            this.lblHTL1.Name = "lblHTL1";
            this.lblHTL1.Size = new System.Drawing.Size(104, 20);
            this.lblHTL1.Text = "Heat Th Limit:";
            this.lblHTL1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHTL1
            // 
            this.textHTL1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHTL1.Location = new System.Drawing.Point(105, 178);
            this.textHTL1.Name = "textHTL1";
            this.textHTL1.Size = new System.Drawing.Size(70, 26);
            this.textHTL1.TabIndex = 28;
            this.textHTL1.TabStop = false;
            this.textHTL1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCTL1
            // 
            this.lblCTL1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCTL1.Location = new System.Drawing.Point(-2, 216);
            this.lblCTL1.Name = "lblCTL1";
            this.lblCTL1.Size = new System.Drawing.Size(104, 20);
            this.lblCTL1.Text = "Cool Th Limit:";
            this.lblCTL1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCTL1
            // 
            this.textCTL1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCTL1.Location = new System.Drawing.Point(105, 212);
            this.textCTL1.Name = "textCTL1";
            this.textCTL1.Size = new System.Drawing.Size(70, 26);
            this.textCTL1.TabIndex = 31;
            this.textCTL1.TabStop = false;
            this.textCTL1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCTL2
            // 
            this.lblCTL2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCTL2.Location = new System.Drawing.Point(175, 216);
            this.lblCTL2.Name = "lblCTL2";
            this.lblCTL2.Size = new System.Drawing.Size(104, 20);
            this.lblCTL2.Text = "Cool Th Limit:";
            this.lblCTL2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCTL2
            // 
            this.textCTL2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCTL2.Location = new System.Drawing.Point(281, 212);
            this.textCTL2.Name = "textCTL2";
            this.textCTL2.Size = new System.Drawing.Size(70, 26);
            this.textCTL2.TabIndex = 44;
            this.textCTL2.TabStop = false;
            this.textCTL2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHTL2
            // 
            this.lblHTL2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHTL2.Location = new System.Drawing.Point(175, 182);
            this.lblHTL2.Name = "lblHTL2";
            this.lblHTL2.Size = new System.Drawing.Size(104, 20);
            this.lblHTL2.Text = "Heat Th Limit:";
            this.lblHTL2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHTL2
            // 
            this.textHTL2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHTL2.Location = new System.Drawing.Point(281, 178);
            this.textHTL2.Name = "textHTL2";
            this.textHTL2.Size = new System.Drawing.Size(70, 26);
            this.textHTL2.TabIndex = 43;
            this.textHTL2.TabStop = false;
            this.textHTL2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCIT2
            // 
            this.lblCIT2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCIT2.Location = new System.Drawing.Point(175, 148);
            this.lblCIT2.Name = "lblCIT2";
            this.lblCIT2.Size = new System.Drawing.Size(104, 20);
            this.lblCIT2.Text = "Cool Integral:";
            this.lblCIT2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCIT2
            // 
            this.textCIT2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCIT2.Location = new System.Drawing.Point(281, 144);
            this.textCIT2.Name = "textCIT2";
            this.textCIT2.Size = new System.Drawing.Size(70, 26);
            this.textCIT2.TabIndex = 42;
            this.textCIT2.TabStop = false;
            this.textCIT2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHIT2
            // 
            this.lblHIT2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHIT2.Location = new System.Drawing.Point(175, 114);
            this.lblHIT2.Name = "lblHIT2";
            this.lblHIT2.Size = new System.Drawing.Size(104, 20);
            this.lblHIT2.Text = "Heat Integral:";
            this.lblHIT2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHIT2
            // 
            this.textHIT2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHIT2.Location = new System.Drawing.Point(281, 110);
            this.textHIT2.Name = "textHIT2";
            this.textHIT2.Size = new System.Drawing.Size(70, 26);
            this.textHIT2.TabIndex = 41;
            this.textHIT2.TabStop = false;
            this.textHIT2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCPB2
            // 
            this.lblCPB2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCPB2.Location = new System.Drawing.Point(175, 80);
            this.lblCPB2.Name = "lblCPB2";
            this.lblCPB2.Size = new System.Drawing.Size(104, 20);
            this.lblCPB2.Text = "Cool PBand:";
            this.lblCPB2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCPB2
            // 
            this.textCPB2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCPB2.Location = new System.Drawing.Point(281, 76);
            this.textCPB2.Name = "textCPB2";
            this.textCPB2.Size = new System.Drawing.Size(70, 26);
            this.textCPB2.TabIndex = 40;
            this.textCPB2.TabStop = false;
            this.textCPB2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHPB2
            // 
            this.lblHPB2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHPB2.Location = new System.Drawing.Point(175, 46);
            this.lblHPB2.Name = "lblHPB2";
            this.lblHPB2.Size = new System.Drawing.Size(104, 20);
            this.lblHPB2.Text = "Heat PBand:";
            this.lblHPB2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHPB2
            // 
            this.textHPB2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHPB2.Location = new System.Drawing.Point(281, 42);
            this.textHPB2.Name = "textHPB2";
            this.textHPB2.Size = new System.Drawing.Size(70, 26);
            this.textHPB2.TabIndex = 39;
            this.textHPB2.TabStop = false;
            this.textHPB2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCTL3
            // 
            this.lblCTL3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCTL3.Location = new System.Drawing.Point(351, 216);
            this.lblCTL3.Name = "lblCTL3";
            this.lblCTL3.Size = new System.Drawing.Size(104, 20);
            this.lblCTL3.Text = "Cool Th Limit:";
            this.lblCTL3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCTL3
            // 
            this.textCTL3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCTL3.Location = new System.Drawing.Point(457, 212);
            this.textCTL3.Name = "textCTL3";
            this.textCTL3.Size = new System.Drawing.Size(70, 26);
            this.textCTL3.TabIndex = 62;
            this.textCTL3.TabStop = false;
            this.textCTL3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHTL3
            // 
            this.lblHTL3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHTL3.Location = new System.Drawing.Point(351, 182);
            this.lblHTL3.Name = "lblHTL3";
            this.lblHTL3.Size = new System.Drawing.Size(104, 20);
            this.lblHTL3.Text = "Heat Th Limit:";
            this.lblHTL3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHTL3
            // 
            this.textHTL3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHTL3.Location = new System.Drawing.Point(457, 178);
            this.textHTL3.Name = "textHTL3";
            this.textHTL3.Size = new System.Drawing.Size(70, 26);
            this.textHTL3.TabIndex = 61;
            this.textHTL3.TabStop = false;
            this.textHTL3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCIT3
            // 
            this.lblCIT3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCIT3.Location = new System.Drawing.Point(351, 148);
            this.lblCIT3.Name = "lblCIT3";
            this.lblCIT3.Size = new System.Drawing.Size(104, 20);
            this.lblCIT3.Text = "Cool Integral:";
            this.lblCIT3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCIT3
            // 
            this.textCIT3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCIT3.Location = new System.Drawing.Point(457, 144);
            this.textCIT3.Name = "textCIT3";
            this.textCIT3.Size = new System.Drawing.Size(70, 26);
            this.textCIT3.TabIndex = 60;
            this.textCIT3.TabStop = false;
            this.textCIT3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHIT3
            // 
            this.lblHIT3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHIT3.Location = new System.Drawing.Point(351, 114);
            this.lblHIT3.Name = "lblHIT3";
            this.lblHIT3.Size = new System.Drawing.Size(104, 20);
            this.lblHIT3.Text = "Heat Integral:";
            this.lblHIT3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHIT3
            // 
            this.textHIT3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHIT3.Location = new System.Drawing.Point(457, 110);
            this.textHIT3.Name = "textHIT3";
            this.textHIT3.Size = new System.Drawing.Size(70, 26);
            this.textHIT3.TabIndex = 59;
            this.textHIT3.TabStop = false;
            this.textHIT3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCPB3
            // 
            this.lblCPB3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCPB3.Location = new System.Drawing.Point(351, 80);
            this.lblCPB3.Name = "lblCPB3";
            this.lblCPB3.Size = new System.Drawing.Size(104, 20);
            this.lblCPB3.Text = "Cool PBand:";
            this.lblCPB3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCPB3
            // 
            this.textCPB3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCPB3.Location = new System.Drawing.Point(457, 76);
            this.textCPB3.Name = "textCPB3";
            this.textCPB3.Size = new System.Drawing.Size(70, 26);
            this.textCPB3.TabIndex = 58;
            this.textCPB3.TabStop = false;
            this.textCPB3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHPB3
            // 
            this.lblHPB3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHPB3.Location = new System.Drawing.Point(351, 46);
            this.lblHPB3.Name = "lblHPB3";
            this.lblHPB3.Size = new System.Drawing.Size(104, 20);
            this.lblHPB3.Text = "Heat PBand:";
            this.lblHPB3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHPB3
            // 
            this.textHPB3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHPB3.Location = new System.Drawing.Point(457, 42);
            this.textHPB3.Name = "textHPB3";
            this.textHPB3.Size = new System.Drawing.Size(70, 26);
            this.textHPB3.TabIndex = 57;
            this.textHPB3.TabStop = false;
            this.textHPB3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCTL4
            // 
            this.lblCTL4.Location = new System.Drawing.Point(527, 216);
            this.lblCTL4.Name = "lblCTL4";
            this.lblCTL4.Size = new System.Drawing.Size(104, 20);
            this.lblCTL4.Text = "Cool Th Limit:";
            this.lblCTL4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCTL4
            // 
            this.textCTL4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCTL4.Location = new System.Drawing.Point(633, 212);
            this.textCTL4.Name = "textCTL4";
            this.textCTL4.Size = new System.Drawing.Size(70, 26);
            this.textCTL4.TabIndex = 80;
            this.textCTL4.TabStop = false;
            this.textCTL4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHTL4
            // 
            this.lblHTL4.Location = new System.Drawing.Point(527, 182);
            this.lblHTL4.Name = "lblHTL4";
            this.lblHTL4.Size = new System.Drawing.Size(104, 20);
            this.lblHTL4.Text = "Heat Th Limit:";
            this.lblHTL4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHTL4
            // 
            this.textHTL4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHTL4.Location = new System.Drawing.Point(633, 178);
            this.textHTL4.Name = "textHTL4";
            this.textHTL4.Size = new System.Drawing.Size(70, 26);
            this.textHTL4.TabIndex = 79;
            this.textHTL4.TabStop = false;
            this.textHTL4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCIT4
            // 
            this.lblCIT4.Location = new System.Drawing.Point(527, 148);
            this.lblCIT4.Name = "lblCIT4";
            this.lblCIT4.Size = new System.Drawing.Size(104, 20);
            this.lblCIT4.Text = "Cool Integral:";
            this.lblCIT4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCIT4
            // 
            this.textCIT4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCIT4.Location = new System.Drawing.Point(633, 144);
            this.textCIT4.Name = "textCIT4";
            this.textCIT4.Size = new System.Drawing.Size(70, 26);
            this.textCIT4.TabIndex = 78;
            this.textCIT4.TabStop = false;
            this.textCIT4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHIT4
            // 
            this.lblHIT4.Location = new System.Drawing.Point(527, 114);
            this.lblHIT4.Name = "lblHIT4";
            this.lblHIT4.Size = new System.Drawing.Size(104, 20);
            this.lblHIT4.Text = "Heat Integral:";
            this.lblHIT4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHIT4
            // 
            this.textHIT4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHIT4.Location = new System.Drawing.Point(633, 110);
            this.textHIT4.Name = "textHIT4";
            this.textHIT4.Size = new System.Drawing.Size(70, 26);
            this.textHIT4.TabIndex = 77;
            this.textHIT4.TabStop = false;
            this.textHIT4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCPB4
            // 
            this.lblCPB4.Location = new System.Drawing.Point(527, 80);
            this.lblCPB4.Name = "lblCPB4";
            this.lblCPB4.Size = new System.Drawing.Size(104, 20);
            this.lblCPB4.Text = "Cool PBand:";
            this.lblCPB4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCPB4
            // 
            this.textCPB4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCPB4.Location = new System.Drawing.Point(633, 76);
            this.textCPB4.Name = "textCPB4";
            this.textCPB4.Size = new System.Drawing.Size(70, 26);
            this.textCPB4.TabIndex = 76;
            this.textCPB4.TabStop = false;
            this.textCPB4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHPB4
            // 
            this.lblHPB4.Location = new System.Drawing.Point(527, 46);
            this.lblHPB4.Name = "lblHPB4";
            this.lblHPB4.Size = new System.Drawing.Size(104, 20);
            this.lblHPB4.Text = "Heat PBand:";
            this.lblHPB4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHPB4
            // 
            this.textHPB4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHPB4.Location = new System.Drawing.Point(633, 42);
            this.textHPB4.Name = "textHPB4";
            this.textHPB4.Size = new System.Drawing.Size(70, 26);
            this.textHPB4.TabIndex = 75;
            this.textHPB4.TabStop = false;
            this.textHPB4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // checkMultipleGroups
            // 
            this.checkMultipleGroups.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkMultipleGroups.Location = new System.Drawing.Point(3, 3);
            this.checkMultipleGroups.Name = "checkMultipleGroups";
            this.checkMultipleGroups.Size = new System.Drawing.Size(362, 25);
            this.checkMultipleGroups.TabIndex = 108;
            this.checkMultipleGroups.TabStop = false;
            this.checkMultipleGroups.Text = "Use Multiple Groups";
            this.checkMultipleGroups.Click += new System.EventHandler(this.OnMultipleGroups);
            // 
            // radiopanel
            // 
            this.radiopanel.BackColor = System.Drawing.Color.SteelBlue;
            this.radiopanel.Controls.Add(this.radioGp4);
            this.radiopanel.Controls.Add(this.radioGp3);
            this.radiopanel.Controls.Add(this.radioGp2);
            this.radiopanel.Controls.Add(this.checkMultipleGroups);
            this.radiopanel.Controls.Add(this.radioGp1);
            this.radiopanel.Location = new System.Drawing.Point(16, 265);
            this.radiopanel.Name = "radiopanel";
            this.radiopanel.Size = new System.Drawing.Size(369, 67);
            // 
            // radioGp4
            // 
            this.radioGp4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGp4.Location = new System.Drawing.Point(265, 33);
            this.radioGp4.Name = "radioGp4";
            this.radioGp4.Size = new System.Drawing.Size(90, 30);
            this.radioGp4.TabIndex = 3;
            this.radioGp4.TabStop = false;
            this.radioGp4.Text = "Group 4";
            this.radioGp4.Click += new System.EventHandler(this.OnClickGroup);
            // 
            // radioGp3
            // 
            this.radioGp3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGp3.Location = new System.Drawing.Point(179, 33);
            this.radioGp3.Name = "radioGp3";
            this.radioGp3.Size = new System.Drawing.Size(90, 30);
            this.radioGp3.TabIndex = 2;
            this.radioGp3.TabStop = false;
            this.radioGp3.Text = "Group 3";
            this.radioGp3.Click += new System.EventHandler(this.OnClickGroup);
            // 
            // radioGp2
            // 
            this.radioGp2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGp2.Location = new System.Drawing.Point(93, 33);
            this.radioGp2.Name = "radioGp2";
            this.radioGp2.Size = new System.Drawing.Size(90, 30);
            this.radioGp2.TabIndex = 1;
            this.radioGp2.TabStop = false;
            this.radioGp2.Text = "Group 2";
            this.radioGp2.Click += new System.EventHandler(this.OnClickGroup);
            // 
            // radioGp1
            // 
            this.radioGp1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGp1.Location = new System.Drawing.Point(7, 33);
            this.radioGp1.Name = "radioGp1";
            this.radioGp1.Size = new System.Drawing.Size(90, 30);
            this.radioGp1.TabIndex = 0;
            this.radioGp1.TabStop = false;
            this.radioGp1.Text = "Group 1";
            this.radioGp1.Click += new System.EventHandler(this.OnClickGroup);
            // 
            // btnLoadDefaults
            // 
            this.btnLoadDefaults.Location = new System.Drawing.Point(533, 295);
            this.btnLoadDefaults.Name = "btnLoadDefaults";
            this.btnLoadDefaults.Size = new System.Drawing.Size(165, 37);
            this.btnLoadDefaults.TabIndex = 138;
            this.btnLoadDefaults.Text = "Restore Factory Defaults";
            this.btnLoadDefaults.Click += new System.EventHandler(this.OnClick_Defaults);
            // 
            // lblNote
            // 
            this.lblNote.BackColor = System.Drawing.Color.SteelBlue;
            this.lblNote.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNote.Location = new System.Drawing.Point(16, 242);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(682, 20);
            this.lblNote.Text = "Note: You are viewing temporary control parameters associated with the currently r" +
                "unning program.";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textRemoveFocus
            // 
            this.textRemoveFocus.Location = new System.Drawing.Point(710, 0);
            this.textRemoveFocus.Name = "textRemoveFocus";
            this.textRemoveFocus.Size = new System.Drawing.Size(10, 23);
            this.textRemoveFocus.TabIndex = 230;
            this.textRemoveFocus.Text = "Hidden Text Box";
            // 
            // ControlParamsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.textRemoveFocus);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnLoadDefaults);
            this.Controls.Add(this.lblCTL4);
            this.Controls.Add(this.textCTL4);
            this.Controls.Add(this.lblHTL4);
            this.Controls.Add(this.textHTL4);
            this.Controls.Add(this.lblCIT4);
            this.Controls.Add(this.textCIT4);
            this.Controls.Add(this.lblHIT4);
            this.Controls.Add(this.textHIT4);
            this.Controls.Add(this.lblCPB4);
            this.Controls.Add(this.textCPB4);
            this.Controls.Add(this.lblHPB4);
            this.Controls.Add(this.textHPB4);
            this.Controls.Add(this.lblCTL3);
            this.Controls.Add(this.textCTL3);
            this.Controls.Add(this.lblHTL3);
            this.Controls.Add(this.textHTL3);
            this.Controls.Add(this.lblCIT3);
            this.Controls.Add(this.textCIT3);
            this.Controls.Add(this.lblHIT3);
            this.Controls.Add(this.textHIT3);
            this.Controls.Add(this.lblCPB3);
            this.Controls.Add(this.textCPB3);
            this.Controls.Add(this.lblHPB3);
            this.Controls.Add(this.textHPB3);
            this.Controls.Add(this.lblCTL2);
            this.Controls.Add(this.textCTL2);
            this.Controls.Add(this.lblHTL2);
            this.Controls.Add(this.textHTL2);
            this.Controls.Add(this.lblCIT2);
            this.Controls.Add(this.textCIT2);
            this.Controls.Add(this.lblHIT2);
            this.Controls.Add(this.textHIT2);
            this.Controls.Add(this.lblCPB2);
            this.Controls.Add(this.textCPB2);
            this.Controls.Add(this.lblHPB2);
            this.Controls.Add(this.textHPB2);
            this.Controls.Add(this.lblCTL1);
            this.Controls.Add(this.textCTL1);
            this.Controls.Add(this.lblHTL1);
            this.Controls.Add(this.textHTL1);
            this.Controls.Add(this.lblCIT1);
            this.Controls.Add(this.textCIT1);
            this.Controls.Add(this.lblHIT1);
            this.Controls.Add(this.textHIT1);
            this.Controls.Add(this.lblCPB1);
            this.Controls.Add(this.textCPB1);
            this.Controls.Add(this.lblChan4);
            this.Controls.Add(this.lblChan3);
            this.Controls.Add(this.lblChan2);
            this.Controls.Add(this.lblHPB1);
            this.Controls.Add(this.textHPB1);
            this.Controls.Add(this.lblChan1);
            this.Controls.Add(this.radiopanel);
            this.Name = "ControlParamsPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.radiopanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblChan1;
        private System.Windows.Forms.TextBox textHPB1;
        private System.Windows.Forms.Label lblHPB1;
        private System.Windows.Forms.Label lblChan2;
        private System.Windows.Forms.Label lblChan3;
        private System.Windows.Forms.Label lblChan4;
        private System.Windows.Forms.Label lblCPB1;
        private System.Windows.Forms.TextBox textCPB1;
        private System.Windows.Forms.Label lblHIT1;
        private System.Windows.Forms.TextBox textHIT1;
        private System.Windows.Forms.Label lblCIT1;
        private System.Windows.Forms.TextBox textCIT1;
        private System.Windows.Forms.Label lblHTL1;
        private System.Windows.Forms.TextBox textHTL1;
        private System.Windows.Forms.Label lblCTL1;
        private System.Windows.Forms.TextBox textCTL1;
        private System.Windows.Forms.Label lblCTL2;
        private System.Windows.Forms.TextBox textCTL2;
        private System.Windows.Forms.Label lblHTL2;
        private System.Windows.Forms.TextBox textHTL2;
        private System.Windows.Forms.Label lblCIT2;
        private System.Windows.Forms.TextBox textCIT2;
        private System.Windows.Forms.Label lblHIT2;
        private System.Windows.Forms.TextBox textHIT2;
        private System.Windows.Forms.Label lblCPB2;
        private System.Windows.Forms.TextBox textCPB2;
        private System.Windows.Forms.Label lblHPB2;
        private System.Windows.Forms.TextBox textHPB2;
        private System.Windows.Forms.Label lblCTL3;
        private System.Windows.Forms.TextBox textCTL3;
        private System.Windows.Forms.Label lblHTL3;
        private System.Windows.Forms.TextBox textHTL3;
        private System.Windows.Forms.Label lblCIT3;
        private System.Windows.Forms.TextBox textCIT3;
        private System.Windows.Forms.Label lblHIT3;
        private System.Windows.Forms.TextBox textHIT3;
        private System.Windows.Forms.Label lblCPB3;
        private System.Windows.Forms.TextBox textCPB3;
        private System.Windows.Forms.Label lblHPB3;
        private System.Windows.Forms.TextBox textHPB3;
        private System.Windows.Forms.Label lblCTL4;
        private System.Windows.Forms.TextBox textCTL4;
        private System.Windows.Forms.Label lblHTL4;
        private System.Windows.Forms.TextBox textHTL4;
        private System.Windows.Forms.Label lblCIT4;
        private System.Windows.Forms.TextBox textCIT4;
        private System.Windows.Forms.Label lblHIT4;
        private System.Windows.Forms.TextBox textHIT4;
        private System.Windows.Forms.Label lblCPB4;
        private System.Windows.Forms.TextBox textCPB4;
        private System.Windows.Forms.Label lblHPB4;
        private System.Windows.Forms.TextBox textHPB4;
        private System.Windows.Forms.CheckBox checkMultipleGroups;
        private System.Windows.Forms.Panel radiopanel;
        private System.Windows.Forms.RadioButton radioGp4;
        private System.Windows.Forms.RadioButton radioGp3;
        private System.Windows.Forms.RadioButton radioGp2;
        private System.Windows.Forms.RadioButton radioGp1;
        private System.Windows.Forms.Button btnLoadDefaults;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox textRemoveFocus;
    }
}
