/*
 * An on-screen English keyboard form. InitializeComponent builds a grid of 50x50 character buttons
 * and sends every Click to the inherited OnAlpha handler. The constructor then moves the base
 * class's text box and control keys onto the bounds of labelled placeholders drawn in the
 * designer. UpdateKeyText relabels the character keys from the inherited bShift flag, so the
 * shifted and unshifted layouts share the same button objects.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.UserInput {
    public class EnglishInputPanel : TextInputPanel {
        #region Win32 Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button key_c;
        private System.Windows.Forms.Button key_d;
        private System.Windows.Forms.Button key_s;
        private System.Windows.Forms.Button key_a;
        private System.Windows.Forms.Button key_e;
        private System.Windows.Forms.Button key_w;
        private System.Windows.Forms.Button key_q;
        private System.Windows.Forms.Button key_3;
        private System.Windows.Forms.Button key_1;
        private System.Windows.Forms.Button key_z;
        private System.Windows.Forms.Button key_x;
        private System.Windows.Forms.Button key_b;
        private System.Windows.Forms.Button key_v;
        private System.Windows.Forms.Button key_n;
        private System.Windows.Forms.Button key_h;
        private System.Windows.Forms.Button key_g;
        private System.Windows.Forms.Button key_f;
        private System.Windows.Forms.Button key_y;
        private System.Windows.Forms.Button key_t;
        private System.Windows.Forms.Button key_r;
        private System.Windows.Forms.Button key_6;
        private System.Windows.Forms.Button key_5;
        private System.Windows.Forms.Button key_4;
        private System.Windows.Forms.Button key_period;
        private System.Windows.Forms.Button key_comma;
        private System.Windows.Forms.Button key_slash;
        private System.Windows.Forms.Button key_semicolon;
        private System.Windows.Forms.Button key_l;
        private System.Windows.Forms.Button key_k;
        private System.Windows.Forms.Button key_p;
        private System.Windows.Forms.Button key_o;
        private System.Windows.Forms.Button key_i;
        private System.Windows.Forms.Button key_0;
        private System.Windows.Forms.Button key_9;
        private System.Windows.Forms.Button key_8;
        private System.Windows.Forms.Button key_m;
        private System.Windows.Forms.Button key_j;
        private System.Windows.Forms.Button key_u;
        private System.Windows.Forms.Button key_7;
        private System.Windows.Forms.Button key_space;
        private System.Windows.Forms.Button key_plus;
        private System.Windows.Forms.Button key_minus;
        private System.Windows.Forms.Button key_2;
        /// <summary>
        /// These labels only mark positions in the designer layout. Their Bounds are copied onto
        /// inherited controls in the constructor, and only the text-string placeholder is made
        /// invisible.
        /// </summary>
        private System.Windows.Forms.Label lblTextStringPlaceholder;
        private System.Windows.Forms.Label lblBackspacePlaceholder;
        private System.Windows.Forms.Label lblEnterPlaceholder;
        private System.Windows.Forms.Label lblShiftPlaceholder;
        private System.Windows.Forms.Label lblCancelPlaceholder;
        private System.Windows.Forms.Label lblRightArrowPlaceholder;
        private System.Windows.Forms.Label lblLeftArrowPlaceholder;

        /// <summary>
        /// Releases the designer container only when called with disposing true and it exists. The
        /// base Dispose runs in every case, so base resources are freed even when components is
        /// null.
        /// </summary>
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

        #endregion

        /// <summary>
        /// Keys sit on a 52-pixel pitch: a 50-pixel button plus a 2-pixel gap, starting at x=4. For
        /// example, a is at 4, s at 56 and d at 108. Rows start at y=47, 99, 151 and 203, and the
        /// bottom row at 254. The Space key spans six columns (310 = 6*52-2). TabStop is false on
        /// every key, so tab navigation skips them. Layout is suspended while the controls are
        /// added and resumed without an immediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.key_c = new System.Windows.Forms.Button();
            this.key_d = new System.Windows.Forms.Button();
            this.key_s = new System.Windows.Forms.Button();
            this.key_a = new System.Windows.Forms.Button();
            this.key_e = new System.Windows.Forms.Button();
            this.key_w = new System.Windows.Forms.Button();
            this.key_q = new System.Windows.Forms.Button();
            this.key_3 = new System.Windows.Forms.Button();
            this.key_2 = new System.Windows.Forms.Button();
            this.key_1 = new System.Windows.Forms.Button();
            this.key_z = new System.Windows.Forms.Button();
            this.key_x = new System.Windows.Forms.Button();
            this.key_b = new System.Windows.Forms.Button();
            this.key_v = new System.Windows.Forms.Button();
            this.key_n = new System.Windows.Forms.Button();
            this.key_h = new System.Windows.Forms.Button();
            this.key_g = new System.Windows.Forms.Button();
            this.key_f = new System.Windows.Forms.Button();
            this.key_y = new System.Windows.Forms.Button();
            this.key_t = new System.Windows.Forms.Button();
            this.key_r = new System.Windows.Forms.Button();
            this.key_6 = new System.Windows.Forms.Button();
            this.key_5 = new System.Windows.Forms.Button();
            this.key_4 = new System.Windows.Forms.Button();
            this.key_period = new System.Windows.Forms.Button();
            this.key_comma = new System.Windows.Forms.Button();
            this.key_slash = new System.Windows.Forms.Button();
            this.key_semicolon = new System.Windows.Forms.Button();
            this.key_l = new System.Windows.Forms.Button();
            this.key_k = new System.Windows.Forms.Button();
            this.key_p = new System.Windows.Forms.Button();
            this.key_o = new System.Windows.Forms.Button();
            this.key_i = new System.Windows.Forms.Button();
            this.key_0 = new System.Windows.Forms.Button();
            this.key_9 = new System.Windows.Forms.Button();
            this.key_8 = new System.Windows.Forms.Button();
            this.key_m = new System.Windows.Forms.Button();
            this.key_j = new System.Windows.Forms.Button();
            this.key_u = new System.Windows.Forms.Button();
            this.key_7 = new System.Windows.Forms.Button();
            this.key_space = new System.Windows.Forms.Button();
            this.key_plus = new System.Windows.Forms.Button();
            this.key_minus = new System.Windows.Forms.Button();
            this.lblTextStringPlaceholder = new System.Windows.Forms.Label();
            this.lblBackspacePlaceholder = new System.Windows.Forms.Label();
            this.lblEnterPlaceholder = new System.Windows.Forms.Label();
            this.lblShiftPlaceholder = new System.Windows.Forms.Label();
            this.lblCancelPlaceholder = new System.Windows.Forms.Label();
            this.lblRightArrowPlaceholder = new System.Windows.Forms.Label();
            this.lblLeftArrowPlaceholder = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // key_c
            // 
            this.key_c.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_c.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_c.Location = new System.Drawing.Point(108, 203);
            this.key_c.Name = "key_c";
            this.key_c.Size = new System.Drawing.Size(50, 50);
            this.key_c.TabIndex = 24;
            this.key_c.TabStop = false;
            this.key_c.Text = "c";
            this.key_c.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_d
            // 
            this.key_d.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_d.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_d.Location = new System.Drawing.Point(108, 151);
            this.key_d.Name = "key_d";
            this.key_d.Size = new System.Drawing.Size(50, 50);
            this.key_d.TabIndex = 23;
            this.key_d.TabStop = false;
            this.key_d.Text = "d";
            this.key_d.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_s
            // 
            this.key_s.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_s.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_s.Location = new System.Drawing.Point(56, 151);
            this.key_s.Name = "key_s";
            this.key_s.Size = new System.Drawing.Size(50, 50);
            this.key_s.TabIndex = 22;
            this.key_s.TabStop = false;
            this.key_s.Text = "s";
            this.key_s.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_a
            // 
            this.key_a.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_a.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_a.Location = new System.Drawing.Point(4, 151);
            this.key_a.Name = "key_a";
            this.key_a.Size = new System.Drawing.Size(50, 50);
            this.key_a.TabIndex = 21;
            this.key_a.TabStop = false;
            this.key_a.Text = "a";
            this.key_a.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_e
            // 
            this.key_e.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_e.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_e.Location = new System.Drawing.Point(108, 99);
            this.key_e.Name = "key_e";
            this.key_e.Size = new System.Drawing.Size(50, 50);
            this.key_e.TabIndex = 20;
            this.key_e.TabStop = false;
            this.key_e.Text = "e";
            this.key_e.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_w
            // 
            this.key_w.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_w.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_w.Location = new System.Drawing.Point(56, 99);
            this.key_w.Name = "key_w";
            this.key_w.Size = new System.Drawing.Size(50, 50);
            this.key_w.TabIndex = 19;
            this.key_w.TabStop = false;
            this.key_w.Text = "w";
            this.key_w.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_q
            // 
            this.key_q.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_q.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_q.Location = new System.Drawing.Point(4, 99);
            this.key_q.Name = "key_q";
            this.key_q.Size = new System.Drawing.Size(50, 50);
            this.key_q.TabIndex = 18;
            this.key_q.TabStop = false;
            this.key_q.Text = "q";
            this.key_q.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_3
            // 
            this.key_3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_3.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_3.Location = new System.Drawing.Point(108, 47);
            this.key_3.Name = "key_3";
            this.key_3.Size = new System.Drawing.Size(50, 50);
            this.key_3.TabIndex = 17;
            this.key_3.TabStop = false;
            this.key_3.Text = "3";
            this.key_3.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_2
            // 
            this.key_2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_2.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_2.Location = new System.Drawing.Point(56, 47);
            this.key_2.Name = "key_2";
            this.key_2.Size = new System.Drawing.Size(50, 50);
            this.key_2.TabIndex = 16;
            this.key_2.TabStop = false;
            this.key_2.Text = "2";
            this.key_2.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_1
            // 
            this.key_1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_1.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_1.Location = new System.Drawing.Point(4, 47);
            this.key_1.Name = "key_1";
            this.key_1.Size = new System.Drawing.Size(50, 50);
            this.key_1.TabIndex = 15;
            this.key_1.TabStop = false;
            this.key_1.Text = "1";
            this.key_1.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_z
            // 
            this.key_z.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_z.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_z.Location = new System.Drawing.Point(4, 203);
            this.key_z.Name = "key_z";
            this.key_z.Size = new System.Drawing.Size(50, 50);
            this.key_z.TabIndex = 30;
            this.key_z.TabStop = false;
            this.key_z.Text = "z";
            this.key_z.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_x
            // 
            this.key_x.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_x.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_x.Location = new System.Drawing.Point(56, 203);
            this.key_x.Name = "key_x";
            this.key_x.Size = new System.Drawing.Size(50, 50);
            this.key_x.TabIndex = 31;
            this.key_x.TabStop = false;
            this.key_x.Text = "x";
            this.key_x.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_b
            // 
            this.key_b.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_b.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_b.Location = new System.Drawing.Point(212, 203);
            this.key_b.Name = "key_b";
            this.key_b.Size = new System.Drawing.Size(50, 50);
            this.key_b.TabIndex = 43;
            this.key_b.TabStop = false;
            this.key_b.Text = "b";
            this.key_b.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_v
            // 
            this.key_v.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_v.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_v.Location = new System.Drawing.Point(160, 203);
            this.key_v.Name = "key_v";
            this.key_v.Size = new System.Drawing.Size(50, 50);
            this.key_v.TabIndex = 42;
            this.key_v.TabStop = false;
            this.key_v.Text = "v";
            this.key_v.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_n
            // 
            this.key_n.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_n.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_n.Location = new System.Drawing.Point(264, 203);
            this.key_n.Name = "key_n";
            this.key_n.Size = new System.Drawing.Size(50, 50);
            this.key_n.TabIndex = 41;
            this.key_n.TabStop = false;
            this.key_n.Text = "n";
            this.key_n.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_h
            // 
            this.key_h.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_h.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_h.Location = new System.Drawing.Point(264, 151);
            this.key_h.Name = "key_h";
            this.key_h.Size = new System.Drawing.Size(50, 50);
            this.key_h.TabIndex = 40;
            this.key_h.TabStop = false;
            this.key_h.Text = "h";
            this.key_h.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_g
            // 
            this.key_g.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_g.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_g.Location = new System.Drawing.Point(212, 151);
            this.key_g.Name = "key_g";
            this.key_g.Size = new System.Drawing.Size(50, 50);
            this.key_g.TabIndex = 39;
            this.key_g.TabStop = false;
            this.key_g.Text = "g";
            this.key_g.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_f
            // 
            this.key_f.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_f.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_f.Location = new System.Drawing.Point(160, 151);
            this.key_f.Name = "key_f";
            this.key_f.Size = new System.Drawing.Size(50, 50);
            this.key_f.TabIndex = 38;
            this.key_f.TabStop = false;
            this.key_f.Text = "f";
            this.key_f.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_y
            // 
            this.key_y.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_y.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_y.Location = new System.Drawing.Point(264, 99);
            this.key_y.Name = "key_y";
            this.key_y.Size = new System.Drawing.Size(50, 50);
            this.key_y.TabIndex = 37;
            this.key_y.TabStop = false;
            this.key_y.Text = "y";
            this.key_y.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_t
            // 
            this.key_t.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_t.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_t.Location = new System.Drawing.Point(212, 99);
            this.key_t.Name = "key_t";
            this.key_t.Size = new System.Drawing.Size(50, 50);
            this.key_t.TabIndex = 36;
            this.key_t.TabStop = false;
            this.key_t.Text = "t";
            this.key_t.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_r
            // 
            this.key_r.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_r.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_r.Location = new System.Drawing.Point(160, 99);
            this.key_r.Name = "key_r";
            this.key_r.Size = new System.Drawing.Size(50, 50);
            this.key_r.TabIndex = 35;
            this.key_r.TabStop = false;
            this.key_r.Text = "r";
            this.key_r.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_6
            // 
            this.key_6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_6.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_6.Location = new System.Drawing.Point(264, 47);
            this.key_6.Name = "key_6";
            this.key_6.Size = new System.Drawing.Size(50, 50);
            this.key_6.TabIndex = 34;
            this.key_6.TabStop = false;
            this.key_6.Text = "6";
            this.key_6.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_5
            // 
            this.key_5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_5.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_5.Location = new System.Drawing.Point(212, 47);
            this.key_5.Name = "key_5";
            this.key_5.Size = new System.Drawing.Size(50, 50);
            this.key_5.TabIndex = 33;
            this.key_5.TabStop = false;
            this.key_5.Text = "5";
            this.key_5.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_4
            // 
            this.key_4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_4.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_4.Location = new System.Drawing.Point(160, 47);
            this.key_4.Name = "key_4";
            this.key_4.Size = new System.Drawing.Size(50, 50);
            this.key_4.TabIndex = 32;
            this.key_4.TabStop = false;
            this.key_4.Text = "4";
            this.key_4.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_period
            // 
            this.key_period.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_period.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_period.Location = new System.Drawing.Point(420, 203);
            this.key_period.Name = "key_period";
            this.key_period.Size = new System.Drawing.Size(50, 50);
            this.key_period.TabIndex = 59;
            this.key_period.TabStop = false;
            this.key_period.Text = ".";
            this.key_period.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_comma
            // 
            this.key_comma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_comma.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_comma.Location = new System.Drawing.Point(368, 203);
            this.key_comma.Name = "key_comma";
            this.key_comma.Size = new System.Drawing.Size(50, 50);
            this.key_comma.TabIndex = 58;
            this.key_comma.TabStop = false;
            this.key_comma.Text = ",";
            this.key_comma.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_slash
            // 
            this.key_slash.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_slash.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_slash.Location = new System.Drawing.Point(472, 203);
            this.key_slash.Name = "key_slash";
            this.key_slash.Size = new System.Drawing.Size(50, 50);
            this.key_slash.TabIndex = 57;
            this.key_slash.TabStop = false;
            this.key_slash.Text = "/";
            this.key_slash.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_semicolon
            // 
            this.key_semicolon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_semicolon.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_semicolon.Location = new System.Drawing.Point(472, 151);
            this.key_semicolon.Name = "key_semicolon";
            this.key_semicolon.Size = new System.Drawing.Size(50, 50);
            this.key_semicolon.TabIndex = 56;
            this.key_semicolon.TabStop = false;
            this.key_semicolon.Text = ";";
            this.key_semicolon.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_l
            // 
            this.key_l.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_l.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_l.Location = new System.Drawing.Point(420, 151);
            this.key_l.Name = "key_l";
            this.key_l.Size = new System.Drawing.Size(50, 50);
            this.key_l.TabIndex = 55;
            this.key_l.TabStop = false;
            this.key_l.Text = "l";
            this.key_l.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_k
            // 
            this.key_k.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_k.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_k.Location = new System.Drawing.Point(368, 151);
            this.key_k.Name = "key_k";
            this.key_k.Size = new System.Drawing.Size(50, 50);
            this.key_k.TabIndex = 54;
            this.key_k.TabStop = false;
            this.key_k.Text = "k";
            this.key_k.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_p
            // 
            this.key_p.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_p.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_p.Location = new System.Drawing.Point(472, 99);
            this.key_p.Name = "key_p";
            this.key_p.Size = new System.Drawing.Size(50, 50);
            this.key_p.TabIndex = 53;
            this.key_p.TabStop = false;
            this.key_p.Text = "p";
            this.key_p.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_o
            // 
            this.key_o.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_o.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_o.Location = new System.Drawing.Point(420, 99);
            this.key_o.Name = "key_o";
            this.key_o.Size = new System.Drawing.Size(50, 50);
            this.key_o.TabIndex = 52;
            this.key_o.TabStop = false;
            this.key_o.Text = "o";
            this.key_o.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_i
            // 
            this.key_i.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_i.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_i.Location = new System.Drawing.Point(368, 99);
            this.key_i.Name = "key_i";
            this.key_i.Size = new System.Drawing.Size(50, 50);
            this.key_i.TabIndex = 51;
            this.key_i.TabStop = false;
            this.key_i.Text = "i";
            this.key_i.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_0
            // 
            this.key_0.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_0.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_0.Location = new System.Drawing.Point(472, 47);
            this.key_0.Name = "key_0";
            this.key_0.Size = new System.Drawing.Size(50, 50);
            this.key_0.TabIndex = 50;
            this.key_0.TabStop = false;
            this.key_0.Text = "0";
            this.key_0.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_9
            // 
            this.key_9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_9.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_9.Location = new System.Drawing.Point(420, 47);
            this.key_9.Name = "key_9";
            this.key_9.Size = new System.Drawing.Size(50, 50);
            this.key_9.TabIndex = 49;
            this.key_9.TabStop = false;
            this.key_9.Text = "9";
            this.key_9.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_8
            // 
            this.key_8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_8.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_8.Location = new System.Drawing.Point(368, 47);
            this.key_8.Name = "key_8";
            this.key_8.Size = new System.Drawing.Size(50, 50);
            this.key_8.TabIndex = 48;
            this.key_8.TabStop = false;
            this.key_8.Text = "8";
            this.key_8.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_m
            // 
            this.key_m.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_m.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_m.Location = new System.Drawing.Point(316, 203);
            this.key_m.Name = "key_m";
            this.key_m.Size = new System.Drawing.Size(50, 50);
            this.key_m.TabIndex = 47;
            this.key_m.TabStop = false;
            this.key_m.Text = "m";
            this.key_m.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_j
            // 
            this.key_j.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_j.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_j.Location = new System.Drawing.Point(316, 151);
            this.key_j.Name = "key_j";
            this.key_j.Size = new System.Drawing.Size(50, 50);
            this.key_j.TabIndex = 46;
            this.key_j.TabStop = false;
            this.key_j.Text = "j";
            this.key_j.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_u
            // 
            this.key_u.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_u.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_u.Location = new System.Drawing.Point(316, 99);
            this.key_u.Name = "key_u";
            this.key_u.Size = new System.Drawing.Size(50, 50);
            this.key_u.TabIndex = 45;
            this.key_u.TabStop = false;
            this.key_u.Text = "u";
            this.key_u.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_7
            // 
            this.key_7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_7.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_7.Location = new System.Drawing.Point(316, 47);
            this.key_7.Name = "key_7";
            this.key_7.Size = new System.Drawing.Size(50, 50);
            this.key_7.TabIndex = 44;
            this.key_7.TabStop = false;
            this.key_7.Text = "7";
            this.key_7.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_space
            // 
            this.key_space.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_space.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.key_space.Location = new System.Drawing.Point(108, 254);
            this.key_space.Name = "key_space";
            this.key_space.Size = new System.Drawing.Size(310, 50);
            this.key_space.TabIndex = 65;
            this.key_space.TabStop = false;
            this.key_space.Text = "Space";
            this.key_space.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_plus
            // 
            this.key_plus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_plus.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_plus.Location = new System.Drawing.Point(576, 99);
            this.key_plus.Name = "key_plus";
            this.key_plus.Size = new System.Drawing.Size(50, 50);
            this.key_plus.TabIndex = 67;
            this.key_plus.TabStop = false;
            this.key_plus.Text = "+";
            this.key_plus.Click += new System.EventHandler(this.OnAlpha);
            // 
            // key_minus
            // 
            this.key_minus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.key_minus.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Regular);
            this.key_minus.Location = new System.Drawing.Point(524, 99);
            this.key_minus.Name = "key_minus";
            this.key_minus.Size = new System.Drawing.Size(50, 50);
            this.key_minus.TabIndex = 66;
            this.key_minus.TabStop = false;
            this.key_minus.Text = "-";
            this.key_minus.Click += new System.EventHandler(this.OnAlpha);
            // 
            // lblTextStringPlaceholder
            // 
            this.lblTextStringPlaceholder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblTextStringPlaceholder.Location = new System.Drawing.Point(4, 4);
            this.lblTextStringPlaceholder.Name = "lblTextStringPlaceholder";
            this.lblTextStringPlaceholder.Size = new System.Drawing.Size(622, 39);
            this.lblTextStringPlaceholder.Text = "This is a place holder for the base class\'s TextString TextBox";
            this.lblTextStringPlaceholder.Visible = false;
            // 
            // lblBackspacePlaceholder
            // 
            this.lblBackspacePlaceholder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblBackspacePlaceholder.Location = new System.Drawing.Point(524, 47);
            this.lblBackspacePlaceholder.Name = "lblBackspacePlaceholder";
            this.lblBackspacePlaceholder.Size = new System.Drawing.Size(102, 50);
            this.lblBackspacePlaceholder.Text = "backspace placeholder";
            // 
            // lblEnterPlaceholder
            // 
            this.lblEnterPlaceholder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblEnterPlaceholder.Location = new System.Drawing.Point(524, 151);
            this.lblEnterPlaceholder.Name = "lblEnterPlaceholder";
            this.lblEnterPlaceholder.Size = new System.Drawing.Size(102, 50);
            this.lblEnterPlaceholder.Text = "Enter placeholder";
            // 
            // lblShiftPlaceholder
            // 
            this.lblShiftPlaceholder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblShiftPlaceholder.Location = new System.Drawing.Point(524, 203);
            this.lblShiftPlaceholder.Name = "lblShiftPlaceholder";
            this.lblShiftPlaceholder.Size = new System.Drawing.Size(102, 50);
            this.lblShiftPlaceholder.Text = "Shift placeholder";
            // 
            // lblCancelPlaceholder
            // 
            this.lblCancelPlaceholder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblCancelPlaceholder.Location = new System.Drawing.Point(524, 254);
            this.lblCancelPlaceholder.Name = "lblCancelPlaceholder";
            this.lblCancelPlaceholder.Size = new System.Drawing.Size(102, 50);
            this.lblCancelPlaceholder.Text = "Cancel placeholder";
            // 
            // lblRightArrowPlaceholder
            // 
            this.lblRightArrowPlaceholder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblRightArrowPlaceholder.Location = new System.Drawing.Point(420, 254);
            this.lblRightArrowPlaceholder.Name = "lblRightArrowPlaceholder";
            this.lblRightArrowPlaceholder.Size = new System.Drawing.Size(102, 50);
            this.lblRightArrowPlaceholder.Text = "Right Arrow placeholder";
            // 
            // lblLeftArrowPlaceholder
            // 
            this.lblLeftArrowPlaceholder.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblLeftArrowPlaceholder.Location = new System.Drawing.Point(4, 254);
            this.lblLeftArrowPlaceholder.Name = "lblLeftArrowPlaceholder";
            this.lblLeftArrowPlaceholder.Size = new System.Drawing.Size(102, 50);
            this.lblLeftArrowPlaceholder.Text = "Left Arrow placeholder";
            // 
            // EnglishInputPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.MidnightBlue;
            this.ClientSize = new System.Drawing.Size(630, 308);
            this.ControlBox = false;
            this.Controls.Add(this.lblLeftArrowPlaceholder);
            this.Controls.Add(this.lblRightArrowPlaceholder);
            this.Controls.Add(this.lblCancelPlaceholder);
            this.Controls.Add(this.lblShiftPlaceholder);
            this.Controls.Add(this.lblEnterPlaceholder);
            this.Controls.Add(this.lblBackspacePlaceholder);
            this.Controls.Add(this.lblTextStringPlaceholder);
            this.Controls.Add(this.key_plus);
            this.Controls.Add(this.key_minus);
            this.Controls.Add(this.key_space);
            this.Controls.Add(this.key_period);
            this.Controls.Add(this.key_comma);
            this.Controls.Add(this.key_slash);
            this.Controls.Add(this.key_semicolon);
            this.Controls.Add(this.key_l);
            this.Controls.Add(this.key_k);
            this.Controls.Add(this.key_p);
            this.Controls.Add(this.key_o);
            this.Controls.Add(this.key_i);
            this.Controls.Add(this.key_0);
            this.Controls.Add(this.key_9);
            this.Controls.Add(this.key_8);
            this.Controls.Add(this.key_m);
            this.Controls.Add(this.key_j);
            this.Controls.Add(this.key_u);
            this.Controls.Add(this.key_7);
            this.Controls.Add(this.key_b);
            this.Controls.Add(this.key_v);
            this.Controls.Add(this.key_n);
            this.Controls.Add(this.key_h);
            this.Controls.Add(this.key_g);
            this.Controls.Add(this.key_f);
            this.Controls.Add(this.key_y);
            this.Controls.Add(this.key_t);
            this.Controls.Add(this.key_r);
            this.Controls.Add(this.key_6);
            this.Controls.Add(this.key_5);
            this.Controls.Add(this.key_4);
            this.Controls.Add(this.key_x);
            this.Controls.Add(this.key_z);
            this.Controls.Add(this.key_c);
            this.Controls.Add(this.key_d);
            this.Controls.Add(this.key_s);
            this.Controls.Add(this.key_a);
            this.Controls.Add(this.key_e);
            this.Controls.Add(this.key_w);
            this.Controls.Add(this.key_q);
            this.Controls.Add(this.key_3);
            this.Controls.Add(this.key_2);
            this.Controls.Add(this.key_1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EnglishInputPanel";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent must run first, because the placeholder labels do not exist until it
        /// creates them. Each inherited control then takes its placeholder's rectangle. For
        /// example, the backspace key gets x=524, y=47 and size 102x50, which is two key widths
        /// including the gap.
        /// </summary>
        public EnglishInputPanel() {
            InitializeComponent();

            // TextString spans 622 pixels, the full width from x=4 to x=626 across the top row.
            TextString.Bounds = lblTextStringPlaceholder.Bounds;
            key_backspace.Bounds = lblBackspacePlaceholder.Bounds;
            key_cancel.Bounds = lblCancelPlaceholder.Bounds;
            key_enter.Bounds = lblEnterPlaceholder.Bounds;
            key_left.Bounds = lblLeftArrowPlaceholder.Bounds;
            key_right.Bounds = lblRightArrowPlaceholder.Bounds;
            key_shift.Bounds = lblShiftPlaceholder.Bounds;
        }

        /// <summary>
        /// Each branch assigns every character key, so switching bShift in either direction fully
        /// replaces the previous labels and no key keeps a stale case.
        /// </summary>
        protected override void UpdateKeyText() {
            if (bShift) {
                key_a.Text = "A";
                key_b.Text = "B";
                key_c.Text = "C";
                key_d.Text = "D";
                key_e.Text = "E";
                key_f.Text = "F";
                key_g.Text = "G";
                key_h.Text = "H";
                key_i.Text = "I";
                key_j.Text = "J";
                key_k.Text = "K";
                key_l.Text = "L";
                key_m.Text = "M";
                key_n.Text = "N";
                key_o.Text = "O";
                key_p.Text = "P";
                key_q.Text = "Q";
                key_r.Text = "R";
                key_s.Text = "S";
                key_t.Text = "T";
                key_u.Text = "U";
                key_v.Text = "V";
                key_w.Text = "W";
                key_x.Text = "X";
                key_y.Text = "Y";
                key_z.Text = "Z";

                key_1.Text = "!";
                key_2.Text = "@";
                key_3.Text = "#";
                key_4.Text = "$";
                key_5.Text = "%";
                key_6.Text = "^";
                // A WinForms button treats a single & as a mnemonic prefix, so the doubled && is
                // what displays one ampersand.
                key_7.Text = "&&";
                key_8.Text = "*";
                key_9.Text = "(";
                key_0.Text = ")";
                key_minus.Text = "_";
                key_plus.Text = "=";
                key_semicolon.Text = ":";
                key_slash.Text = "?";
                key_comma.Text = "<";
                key_period.Text = ">";
            } else {
                key_a.Text = "a";
                key_b.Text = "b";
                key_c.Text = "c";
                key_d.Text = "d";
                key_e.Text = "e";
                key_f.Text = "f";
                key_g.Text = "g";
                key_h.Text = "h";
                key_i.Text = "i";
                key_j.Text = "j";
                key_k.Text = "k";
                key_l.Text = "l";
                key_m.Text = "m";
                key_n.Text = "n";
                key_o.Text = "o";
                key_p.Text = "p";
                key_q.Text = "q";
                key_r.Text = "r";
                key_s.Text = "s";
                key_t.Text = "t";
                key_u.Text = "u";
                key_v.Text = "v";
                key_w.Text = "w";
                key_x.Text = "x";
                key_y.Text = "y";
                key_z.Text = "z";

                key_1.Text = "1";
                key_2.Text = "2";
                key_3.Text = "3";
                key_4.Text = "4";
                key_5.Text = "5";
                key_6.Text = "6";
                key_7.Text = "7";
                key_8.Text = "8";
                key_9.Text = "9";
                key_0.Text = "0";
                key_minus.Text = "-";
                key_plus.Text = "+";
                key_semicolon.Text = ";";
                key_slash.Text = "/";
                key_comma.Text = ",";
                key_period.Text = ".";
            }
        }
    }
}
