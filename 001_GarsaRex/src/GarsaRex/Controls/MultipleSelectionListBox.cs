/*
 * Draws a scrollable list in which each click on an item flips its selection, so any number of
 * items can be selected at once. Each paint compares the control's size and item count with those
 * seen at the last layout and, on a change, calls LayoutControl to size the vertical scroll bar.
 * The scroll bar's Value is the first row drawn and DrawCount is the number of rows drawn. Rows
 * are rendered into an off-screen bitmap and copied to the screen in one call. Item-list changes
 * invalidate the control and are passed on through ListChanged, while scroll movement repaints at
 * once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GarsaRex.Controls
{
    public class MultipleSelectionListBox : Control
    {
        private const int DRAW_OFFSET = 5;
        private const int SCROLL_WIDTH = 20;
        /// <summary>
        /// Size and item count at the last layout; OnPaint re-runs LayoutControl only when either
        /// differs.
        /// </summary>
        private Size m_LastSize = new Size(0, 0);
        private int m_LastItemCount = 0;
        private Color m_SelectedBackColor = Color.SteelBlue;
        private Color m_SelectedForeColor = Color.WhiteSmoke;
        private Color m_DisabledForeColor = Color.Gray;
        private ListItems items = null;
        /// <summary>
        /// Placeholder only: the constructor replaces it with a height measured from the font.
        /// </summary>
        private int itemHeight = 10;
        private bool m_bEnabled = true;

        private VScrollBar vs;

        public ListItems Items
        {
            get { return items; }
        }

        public Color SelectedBackColor
        {
            get { return m_SelectedBackColor; }
            set { m_SelectedBackColor = value; }
        }
        public Color SelectedForeColor
        {
            get { return m_SelectedForeColor; }
            set { m_SelectedForeColor = value; }
        }
        public Color DisabledForeColor
        {
            get { return m_DisabledForeColor; }
            set { m_DisabledForeColor = value; }
        }

        protected VScrollBar VScrollBar
        {
            get { return vs; }
        }

        protected virtual int ItemHeight
        {
            get { return itemHeight; }
            set { itemHeight = value; }
        }

        /// <summary>
        /// Hides Control.Enabled with new, so it only greys the text and blocks click toggling.
        /// Code holding the control as a plain Control reads and sets the base property instead.
        /// </summary>
        public new bool Enabled
        {
            get { return m_bEnabled; }
            set { m_bEnabled = value; Invalidate(); }
        }


        public MultipleSelectionListBox()
		{
			InitializeComponent();

            vs = new VScrollBar();
			vs.Parent = this;
            vs.Visible = false;
            vs.SmallChange = 1;
            vs.ValueChanged += new EventHandler(ScrollValueChanged);

            items = new ListItems();
            items.Changed += new EventHandler<ListChangedEventArgs>(ChangedHandler);
            
            using (Graphics gr = this.CreateGraphics())
            {
                // The row height is 1.3 times the height of "A" in the font at construction,
                // truncated. For example, 15 becomes 19. A later Font change does not update it.
                this.ItemHeight = (int)(gr.MeasureString("A", this.Font) .Height * 1.30);            
            }
		}


        protected override void OnPaint(PaintEventArgs pe)
        {
            Color clrFont;

            // Integer division counts whole rows only. For example, a height of 100 with rows of
            // 19 gives 5, and the partial sixth row is not counted.
            int viewableItemCount = ClientSize.Height / ItemHeight;

            if (m_LastSize != this.Size || m_LastItemCount != items.Count)
            {
                // noted first: the scroll bar's new range may move its value, whose handler paints again
                m_LastSize = this.Size;
                m_LastItemCount = items.Count;

                LayoutControl(viewableItemCount);
            }

            Bitmap bmp;

            if (items.Count <= viewableItemCount)
            {
                bmp = new Bitmap(ClientSize.Width, ClientSize.Height);
            }
            else
            {
                bmp = new Bitmap(ClientSize.Width - SCROLL_WIDTH, ClientSize.Height);
            }

            using (bmp)
            {
                using (Graphics gfx = Graphics.FromImage(bmp))
                {
                    using (SolidBrush brBack = new SolidBrush(this.BackColor))
                        gfx.FillRectangle(brBack, this.ClientRectangle);
                    using (Pen penBorder = new Pen(Color.Black))
                        gfx.DrawRectangle(penBorder, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);


                    int iy = 0;
                    // Draws DrawCount rows starting at the scroll position. With 12 items and 5
                    // viewable rows, Maximum is 11. If Value is 9, DrawCount gives 11 - 9 + 1 = 3
                    // rows: 9, 10 and 11.
                    for (int i = VScrollBar.Value; i < VScrollBar.Value + DrawCount; i++)
                    {
                        if (items[i].Selected)
                        {
                            using (SolidBrush brSel = new SolidBrush(m_SelectedBackColor))
                                gfx.FillRectangle(brSel, 1, iy + 1, ClientSize.Width - (VScrollBar.Visible ? VScrollBar.Width : 2), ItemHeight);

                            clrFont = Enabled ? m_SelectedForeColor : m_DisabledForeColor;
                        }
                        else
                        {
                            clrFont = Enabled ? ForeColor : m_DisabledForeColor;
                        }

                        SolidBrush brFont = new SolidBrush(clrFont);

                        gfx.DrawString(items[i].Text, Font, brFont, DRAW_OFFSET, iy);

                        iy += ItemHeight;
                        brFont.Dispose();
                    }
                    // The finished frame reaches the screen in a single draw call.
                    pe.Graphics.DrawImage(bmp, 0, 0);
                }
            }
        }

        /// <summary>
        /// Left empty so the control is not erased before OnPaint; OnPaint fills the background
        /// itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e){}

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Enabled)
            {
                // Maps the click to an item. For example, Y = 45 with rows of 19 is row 2, and
                // with Value 3 that is item 5. Clicks below the last item fail the check that
                // follows and are ignored.
                int i = vs.Value + (e.Y / ItemHeight);

                if (i < items.Count)
                {
                    items[i].Selected = !items[i].Selected;
                    Refresh();
                }
            }
        }

        protected void ScrollValueChanged(object o, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Scrolls by the least amount that brings the item into view. For example, with Value 0,
        /// DrawCount 5 and index 7, Value becomes 3 and rows 3 to 7 are shown.
        /// </summary>
        public void EnsureVisible(int index)
        {
            if (index < vs.Value)
            {
                vs.Value = index;
                Refresh();

            }
            else if (index >= vs.Value + DrawCount)
            {
                vs.Value = index - DrawCount + 1;
                Refresh();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Focus();
            base.OnClick(e);
        }

        /// <summary>
        /// Counts the rows from Value through Maximum, capped at LargeChange. When every item fits,
        /// LayoutControl makes LargeChange equal the item count and Value 0, so all items are
        /// drawn.
        /// </summary>
        protected int DrawCount
        {
            get
            {
                if (vs.Value + vs.LargeChange > vs.Maximum)
                {
                    return (vs.Maximum - vs.Value) + 1;
                }
                else
                {
                    return vs.LargeChange;
                }
            }
        }
 

        private void LayoutControl(int viewableItemCount)
        {
            // The bar always sits at the right edge at full height, whether or not it is shown.
            vs.Bounds = new Rectangle(ClientSize.Width - SCROLL_WIDTH, 0, SCROLL_WIDTH, ClientSize.Height);

            if (items.Count > viewableItemCount)
            {
                vs.Visible = true;
                // One page of scrolling equals one screen of rows.
                vs.LargeChange = viewableItemCount;
            }
            else
            {
                vs.Visible = false;
                // With the bar hidden, LargeChange equal to the item count lets DrawCount cover
                // every item.
                vs.LargeChange = items.Count;
            }

            vs.Minimum = 0;
            vs.Maximum = items.Count - 1;
            // reset once the new range is set: the value's handler paints with it
            if (items.Count <= viewableItemCount)
                vs.Value = vs.Minimum;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        public event EventHandler<ListChangedEventArgs> ListChanged;
        private void ChangedHandler(object source, ListChangedEventArgs e)
        {
            // Invalidate only queues a repaint, so several list changes in a row cause one paint.
            this.Invalidate();
            if (this.ListChanged != null)
                ListChanged(source, e);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the only container created here, in InitializeComponent.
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion
    }
}
