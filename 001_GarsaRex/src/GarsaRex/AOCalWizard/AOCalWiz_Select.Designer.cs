namespace GarsaRex.AOCalWizard
{
    partial class AOCalWiz_Select
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            this.lblAOSource = new System.Windows.Forms.Label( );
            this.labelSignalType = new System.Windows.Forms.Label( );
            this.radioAO1 = new System.Windows.Forms.RadioButton( );
            this.lblSignalType1 = new System.Windows.Forms.Label( );
            this.radioAO2 = new System.Windows.Forms.RadioButton( );
            this.lblSignalType2 = new System.Windows.Forms.Label( );
            this.radioAO3 = new System.Windows.Forms.RadioButton( );
            this.lblSignalType3 = new System.Windows.Forms.Label( );
            this.radioAO4 = new System.Windows.Forms.RadioButton( );
            this.lblSignalType4 = new System.Windows.Forms.Label( );
            this.radioAO5 = new System.Windows.Forms.RadioButton( );
            this.lblSignalType5 = new System.Windows.Forms.Label( );
            this.radioAO6 = new System.Windows.Forms.RadioButton( );
            this.lblSignalType6 = new System.Windows.Forms.Label( );
            this.radioAO7 = new System.Windows.Forms.RadioButton( );
            this.lblSignalType7 = new System.Windows.Forms.Label( );
            this.radioAO8 = new System.Windows.Forms.RadioButton( );
            this.lblSignalType8 = new System.Windows.Forms.Label( );
            this.etchedLine1 = new GarsaRex.Controls.EtchedLine( );
            this.label1 = new System.Windows.Forms.Label( );
            this.label2 = new System.Windows.Forms.Label( );
            this.SuspendLayout( );
            // 
            // lblAOSource
            // 
            this.lblAOSource.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblAOSource.Location = new System.Drawing.Point( 99, 4 );
            this.lblAOSource.Name = "lblAOSource";
            this.lblAOSource.Size = new System.Drawing.Size( 166, 20 );
            this.lblAOSource.Text = "Analog Output Source";
            // 
            // labelSignalType
            // 
            this.labelSignalType.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.labelSignalType.Location = new System.Drawing.Point( 301, 4 );
            this.labelSignalType.Name = "labelSignalType";
            this.labelSignalType.Size = new System.Drawing.Size( 117, 20 );
            this.labelSignalType.Text = "Signal Type";
            // 
            // radioAO1
            // 
            this.radioAO1.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.radioAO1.Location = new System.Drawing.Point( 99, 25 );
            this.radioAO1.Name = "radioAO1";
            this.radioAO1.Size = new System.Drawing.Size( 195, 30 );
            this.radioAO1.TabIndex = 4;
            this.radioAO1.TabStop = false;
            this.radioAO1.Text = "CM0:1";
            this.radioAO1.Click += new System.EventHandler( this.OnSelectOutput );
            // 
            // lblSignalType1
            // 
            this.lblSignalType1.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblSignalType1.Location = new System.Drawing.Point( 301, 28 );
            this.lblSignalType1.Name = "lblSignalType1";
            this.lblSignalType1.Size = new System.Drawing.Size( 55, 20 );
            this.lblSignalType1.Text = "Voltage";
            this.lblSignalType1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO2
            // 
            this.radioAO2.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.radioAO2.Location = new System.Drawing.Point( 99, 51 );
            this.radioAO2.Name = "radioAO2";
            this.radioAO2.Size = new System.Drawing.Size( 195, 30 );
            this.radioAO2.TabIndex = 7;
            this.radioAO2.TabStop = false;
            this.radioAO2.Text = "CM0:2";
            this.radioAO2.Click += new System.EventHandler( this.OnSelectOutput );
            // 
            // lblSignalType2
            // 
            this.lblSignalType2.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblSignalType2.Location = new System.Drawing.Point( 301, 54 );
            this.lblSignalType2.Name = "lblSignalType2";
            this.lblSignalType2.Size = new System.Drawing.Size( 55, 20 );
            this.lblSignalType2.Text = "Voltage";
            this.lblSignalType2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO3
            // 
            this.radioAO3.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.radioAO3.Location = new System.Drawing.Point( 99, 77 );
            this.radioAO3.Name = "radioAO3";
            this.radioAO3.Size = new System.Drawing.Size( 195, 30 );
            this.radioAO3.TabIndex = 10;
            this.radioAO3.TabStop = false;
            this.radioAO3.Text = "CM1:1";
            this.radioAO3.Click += new System.EventHandler( this.OnSelectOutput );
            // 
            // lblSignalType3
            // 
            this.lblSignalType3.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblSignalType3.Location = new System.Drawing.Point( 301, 80 );
            this.lblSignalType3.Name = "lblSignalType3";
            this.lblSignalType3.Size = new System.Drawing.Size( 55, 20 );
            this.lblSignalType3.Text = "Voltage";
            this.lblSignalType3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO4
            // 
            this.radioAO4.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.radioAO4.Location = new System.Drawing.Point( 99, 103 );
            this.radioAO4.Name = "radioAO4";
            this.radioAO4.Size = new System.Drawing.Size( 195, 30 );
            this.radioAO4.TabIndex = 13;
            this.radioAO4.TabStop = false;
            this.radioAO4.Text = "CM1:2";
            this.radioAO4.Click += new System.EventHandler( this.OnSelectOutput );
            // 
            // lblSignalType4
            // 
            this.lblSignalType4.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblSignalType4.Location = new System.Drawing.Point( 301, 106 );
            this.lblSignalType4.Name = "lblSignalType4";
            this.lblSignalType4.Size = new System.Drawing.Size( 55, 20 );
            this.lblSignalType4.Text = "Voltage";
            this.lblSignalType4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO5
            // 
            this.radioAO5.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.radioAO5.Location = new System.Drawing.Point( 99, 129 );
            this.radioAO5.Name = "radioAO5";
            this.radioAO5.Size = new System.Drawing.Size( 195, 30 );
            this.radioAO5.TabIndex = 16;
            this.radioAO5.TabStop = false;
            this.radioAO5.Text = "CM2:1";
            this.radioAO5.Click += new System.EventHandler( this.OnSelectOutput );
            // 
            // lblSignalType5
            // 
            this.lblSignalType5.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblSignalType5.Location = new System.Drawing.Point( 301, 132 );
            this.lblSignalType5.Name = "lblSignalType5";
            this.lblSignalType5.Size = new System.Drawing.Size( 55, 20 );
            this.lblSignalType5.Text = "Voltage";
            this.lblSignalType5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO6
            // 
            this.radioAO6.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.radioAO6.Location = new System.Drawing.Point( 99, 155 );
            this.radioAO6.Name = "radioAO6";
            this.radioAO6.Size = new System.Drawing.Size( 195, 30 );
            this.radioAO6.TabIndex = 19;
            this.radioAO6.TabStop = false;
            this.radioAO6.Text = "CM2:2";
            this.radioAO6.Click += new System.EventHandler( this.OnSelectOutput );
            // 
            // lblSignalType6
            // 
            this.lblSignalType6.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblSignalType6.Location = new System.Drawing.Point( 301, 158 );
            this.lblSignalType6.Name = "lblSignalType6";
            this.lblSignalType6.Size = new System.Drawing.Size( 55, 20 );
            this.lblSignalType6.Text = "Voltage";
            this.lblSignalType6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO7
            // 
            this.radioAO7.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.radioAO7.Location = new System.Drawing.Point( 99, 181 );
            this.radioAO7.Name = "radioAO7";
            this.radioAO7.Size = new System.Drawing.Size( 195, 30 );
            this.radioAO7.TabIndex = 22;
            this.radioAO7.TabStop = false;
            this.radioAO7.Text = "CM3:1";
            this.radioAO7.Click += new System.EventHandler( this.OnSelectOutput );
            // 
            // lblSignalType7
            // 
            this.lblSignalType7.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblSignalType7.Location = new System.Drawing.Point( 301, 184 );
            this.lblSignalType7.Name = "lblSignalType7";
            this.lblSignalType7.Size = new System.Drawing.Size( 55, 20 );
            this.lblSignalType7.Text = "Voltage";
            this.lblSignalType7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO8
            // 
            this.radioAO8.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.radioAO8.Location = new System.Drawing.Point( 99, 207 );
            this.radioAO8.Name = "radioAO8";
            this.radioAO8.Size = new System.Drawing.Size( 195, 30 );
            this.radioAO8.TabIndex = 25;
            this.radioAO8.TabStop = false;
            this.radioAO8.Text = "CM3:2";
            this.radioAO8.Click += new System.EventHandler( this.OnSelectOutput );
            // 
            // lblSignalType8
            // 
            this.lblSignalType8.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblSignalType8.Location = new System.Drawing.Point( 301, 210 );
            this.lblSignalType8.Name = "lblSignalType8";
            this.lblSignalType8.Size = new System.Drawing.Size( 55, 20 );
            this.lblSignalType8.Text = "Voltage";
            this.lblSignalType8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // etchedLine1
            // 
            this.etchedLine1.Location = new System.Drawing.Point( 99, 23 );
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size( 274, 2 );
            this.etchedLine1.TabIndex = 36;
            this.etchedLine1.Text = "etchedLine1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 99, 4 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 138, 20 );
            this.label1.Text = "Analog Output Source";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 290, 4 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 76, 20 );
            this.label2.Text = "Signal Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AOCalWiz_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add( this.etchedLine1 );
            this.Controls.Add( this.radioAO8 );
            this.Controls.Add( this.lblSignalType8 );
            this.Controls.Add( this.radioAO7 );
            this.Controls.Add( this.lblSignalType7 );
            this.Controls.Add( this.radioAO6 );
            this.Controls.Add( this.lblSignalType6 );
            this.Controls.Add( this.radioAO5 );
            this.Controls.Add( this.lblSignalType5 );
            this.Controls.Add( this.radioAO4 );
            this.Controls.Add( this.lblSignalType4 );
            this.Controls.Add( this.radioAO3 );
            this.Controls.Add( this.lblSignalType3 );
            this.Controls.Add( this.radioAO2 );
            this.Controls.Add( this.lblSignalType2 );
            this.Controls.Add( this.radioAO1 );
            this.Controls.Add( this.lblSignalType1 );
            this.Controls.Add( this.lblAOSource );
            this.Controls.Add( this.labelSignalType );
            this.Name = "AOCalWiz_Select";
            this.NumLinesToDraw = 0;
            this.Size = new System.Drawing.Size( 410, 251 );
            this.StepDescription = "Select the analog outputs you wish to calibrate.";
            this.StepTitle = "Analog Outputs";
            this.ShowStep += new WizardBase.ShowStepEventHandler( this.OnShowStep );
            this.ResumeLayout( false );

        }

        #endregion
        private System.Windows.Forms.Label lblAOSource;
        private System.Windows.Forms.Label labelSignalType;
        private System.Windows.Forms.RadioButton radioAO1;
        private System.Windows.Forms.Label lblSignalType1;
        private System.Windows.Forms.RadioButton radioAO2;
        private System.Windows.Forms.Label lblSignalType2;
        private System.Windows.Forms.RadioButton radioAO3;
        private System.Windows.Forms.Label lblSignalType3;
        private System.Windows.Forms.RadioButton radioAO4;
        private System.Windows.Forms.Label lblSignalType4;
        private System.Windows.Forms.RadioButton radioAO5;
        private System.Windows.Forms.Label lblSignalType5;
        private System.Windows.Forms.RadioButton radioAO6;
        private System.Windows.Forms.Label lblSignalType6;
        private System.Windows.Forms.RadioButton radioAO7;
        private System.Windows.Forms.Label lblSignalType7;
        private System.Windows.Forms.RadioButton radioAO8;
        private System.Windows.Forms.Label lblSignalType8;
        private Controls.EtchedLine etchedLine1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
