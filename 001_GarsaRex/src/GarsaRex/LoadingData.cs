/*
 * A borderless, topmost message window that shows one caller-supplied line in a large bold label
 * and sizes itself around that label when it loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex{
	public class LoadingData : CenteredForm
	{
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;

        /// <summary>
        /// The message replaces the label's designer text; the label keeps its fixed designer size,
        /// so the text is not measured.
        /// </summary>
        public LoadingData(string msg){

            InitializeComponent();
            label1.Text = msg;
        }

        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);

            // Adds a margin equal to the label's left and top offsets on both sides: 2·3 + 298 =
            // 304 wide and 2·5 + 35 = 45 high with the designer values.
            Size s = new Size((2*label1.Left)+label1.Width, (2*label1.Top)+label1.Height);
            this.ClientSize = s;
           
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {

            // Releases the designer container only when disposing explicitly, then defers to the
            // base form.
            if( disposing && components != null ){
                  components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {

            this.label1 = new System.Windows.Forms.Label();

            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(298, 35);
            this.label1.Text = "Loading Data...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // 
            // LoadingData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.MidnightBlue;
            this.ClientSize = new System.Drawing.Size(305, 44);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadingData";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
