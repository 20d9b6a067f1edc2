/*
 * A window that paints one layer of the model's square grid at a time: dirt, water or forest, as
 * chosen in the drop-down. Load builds the endpoints of the inner grid lines from the panel size
 * and the model's section count. Each refresh then fills every cell with the colour for its code
 * in the chosen layer's array and draws the grid on top. All drawing goes through one Graphics
 * created from the panel, and a panel repaint or a new drop-down choice both lead to the same
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriteRia_LandEditer
{
    public class ViewFormFilter : Form, EditerView
    {
        /// <summary>
        /// Supplies the section count and the three per-cell code arrays; the caller must set it
        /// before Load, because nothing here assigns it.
        /// </summary>
        internal
        EditModel MyModel;
        private Graphics graphics;
        private Pen gridPen;
        private SolidBrush desertBrush;
        private SolidBrush beachBrush;
        private SolidBrush grassBrush;
        private SolidBrush soilBrush;
        private SolidBrush saltBrush;
        private SolidBrush freshBrush;
        private SolidBrush CactiBrush;
        private SolidBrush palmBrush;
        private SolidBrush oakBrush;
        private SolidBrush clearBrush;

        /// <summary>
        /// Read once in the constructor, so cell sizes and line positions keep these values even if
        /// the panel is resized later.
        /// </summary>
        private int PnlWidth;
        private int PnlHeight;

        /// <summary>
        /// Entries 2k and 2k+1 are the two ends of one line: vertical lines fill the first half and
        /// horizontal lines the second.
        /// </summary>
        private Point[] gridPoints;
        private int GridTotal;

        private Panel pnlFilter;
        private ComboBox cbFilter;
        private IContainer components = null;

        public ViewFormFilter()
        {
            InitializeComponent();
            // Kept for the form's lifetime; drawing uses it rather than the Graphics passed with
            // each Paint event.
            graphics = pnlFilter.CreateGraphics();
            gridPen = new Pen(Color.Black);
            desertBrush = new SolidBrush(Color.SandyBrown);
            beachBrush = new SolidBrush(Color.Gold);
            grassBrush = new SolidBrush(Color.LawnGreen);
            soilBrush = new SolidBrush(Color.Brown);
            saltBrush = new SolidBrush(Color.LightSeaGreen);
            freshBrush = new SolidBrush(Color.LightBlue);
            CactiBrush = new SolidBrush(Color.DarkKhaki);
            palmBrush = new SolidBrush(Color.SaddleBrown);
            oakBrush = new SolidBrush(Color.DarkSlateGray);
            clearBrush = new SolidBrush(Color.White);

            PnlHeight = pnlFilter.Height;
            PnlWidth = pnlFilter.Width;
        }

        /// <summary>
        /// With the 450-pixel panel and 3 sections, GridTotal is 8. The first half gives vertical
        /// lines at x 150 and 300, running top to bottom, and the second half gives horizontal
        /// lines at y 150 and 300, running left to right. count advances after each odd index, once
        /// both ends of a line are set.
        /// </summary>
        private void SetGridPoints()
        {
            int count = 1;
            for (int i = 0; (i < GridTotal / 2); i++)
            {
                if ((i % 2 == 0))
                {
                    gridPoints[i] = new Point(PnlWidth / MyModel.Sections * count, 0);
                }
                else
                {
                    gridPoints[i] = new Point(PnlWidth / MyModel.Sections * count, PnlHeight);
                    count++;
                }
            }
            count = 1;
            for (int i = GridTotal / 2; i < GridTotal; i++)
            {
                if ((i % 2 == 0))
                {
                    gridPoints[i] = new Point(0, PnlHeight / MyModel.Sections * count);
                }
                else
                {
                    gridPoints[i] = new Point(PnlWidth, PnlHeight / MyModel.Sections * count);
                    count++;
                }
            }
        }

        /// <summary>
        /// Index 0 shows dirt and index 1 shows water; any other index, including -1 before a
        /// choice is made, shows forest. The lines are drawn after the fills so they stay visible
        /// on top.
        /// </summary>
        public void RefreshView()
        {
            if (cbFilter.SelectedIndex == 0)
            {
                isDirt();
            }
            else if (cbFilter.SelectedIndex == 1)
            {
                isSea();
            }
            else
            {
                isTree();
            }
            for (int i = 0; i < GridTotal; i += 2)
            {
                graphics.DrawLine(gridPen, gridPoints[i].X, gridPoints[i].Y, gridPoints[i + 1].X, gridPoints[i + 1].Y);
            }
        }

        /// <summary>
        /// Walks the flat array in row-major order, so index i is column i mod Sections and row i /
        /// Sections. With 3 sections, index 4 is column 1, row 1, drawn at (150,150). The array
        /// needs at least Sections squared entries.
        /// </summary>
        private void isDirt()
        {
            int x = 0;
            int y = 0;
            int total = MyModel.Sections * MyModel.Sections;
            for (int i = 0; i < total; i++)
            {
                int StartXvalue = PnlWidth / MyModel.Sections * x;

                int StartYvalue = PnlHeight / MyModel.Sections * y;
                DrawDirt(StartXvalue, StartYvalue, MyModel.DirtGridValues[i]);
                x++;
                if (x == MyModel.Sections)
                {
                    x = 0;
                    y++;
                }

            }
        }
        /// <summary>
        /// Uses the same row-major walk as isDirt, over the water codes.
        /// </summary>
        private void isSea()
        {
            int x = 0;
            int y = 0;
            int total = MyModel.Sections * MyModel.Sections;
            for (int i = 0; i < total; i++)
            {
                int StartXvalue = PnlWidth / MyModel.Sections * x;
                int StartYvalue = PnlHeight / MyModel.Sections * y;

                DrawSea(StartXvalue, StartYvalue, MyModel.SeaGridValues[i]);
                x++;
                if (x == MyModel.Sections)
                {
                    x = 0;
                    y++;
                }

            }
        }
        /// <summary>
        /// Uses the same walk, over the tree codes.
        /// </summary>
        private void isTree()
        {
            int x = 0;
            int y = 0;
            int total = MyModel.Sections * MyModel.Sections;
            for (int i = 0; i < total; i++)
            {
                int StartXvalue = PnlWidth / MyModel.Sections * x;
                int StartYvalue = PnlHeight / MyModel.Sections * y;

                DrawTree(StartXvalue, StartYvalue, MyModel.TreeGridValues[i]);
                x++;
                if (x == MyModel.Sections)
                {
                    x = 0;
                    y++;
                }

            }
        }

        /// <summary>
        /// Codes 1 to 4 pick desert, beach, grass and soil, and any other code, such as 0, fills
        /// white, which also covers what an earlier layer left. Cell size is the panel size divided
        /// by Sections and truncated, so with 7 sections each cell is 64 pixels and a 2-pixel strip
        /// on the right and bottom is left as it was.
        /// </summary>
        private void DrawDirt(int x, int y, int type)
        {
            if (type == 1)
            { graphics.FillRectangle(desertBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections)); }
            else if (type == 2)
            { graphics.FillRectangle(beachBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections)); }
            else if (type == 3)
            {  graphics.FillRectangle(grassBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));  }
            else if (type == 4)
            { graphics.FillRectangle(soilBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections)); }
            else
            { graphics.FillRectangle(clearBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections)); }

        }
        /// <summary>
        /// Code 1 is salt water and 2 is fresh; any other value paints white.
        /// </summary>
        private void DrawSea(int x, int y, int type)
        {
            if (type == 1)
            { graphics.FillRectangle(saltBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections)); }
            else if (type == 2)
            {  graphics.FillRectangle(freshBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));  }
            else
            { graphics.FillRectangle(clearBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections)); }

        }
        /// <summary>
        /// Codes 1, 2 and 3 use the cacti, palm and oak colours; any other value paints white.
        /// </summary>
        private void DrawTree(int x, int y, int type)
        {
            if (type == 1)
            { graphics.FillRectangle(CactiBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections)); }
            else if (type == 2)
            {  graphics.FillRectangle(palmBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));  }
            else if (type == 3)
            { graphics.FillRectangle(oakBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections)); }
            else
            { graphics.FillRectangle(clearBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections)); }
        }

        private void pnlFilter_Paint(object sender, PaintEventArgs e)
        {
            // A repaint draws the layer that the filter shows, as a new choice does.
            RefreshView();
        }

        private void ViewFormFilter_Load(object sender, EventArgs e)
        {
            // Sizes are taken at Load, so MyModel must be assigned before the form is shown.
            // Sections must not be zero, since it is used as a divisor.
            // Two endpoints for each of the Sections - 1 inner lines across and down.
            GridTotal = 4 * (MyModel.Sections - 1);
            gridPoints = new Point[GridTotal];
            SetGridPoints();
        }

        private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 450 by 450 panel whose Paint event drives redrawing, and a three-item
        /// drop-down whose item order fixes the indices that RefreshView tests.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFilter.Location = new System.Drawing.Point(13, 13);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(450, 450);
            this.pnlFilter.TabIndex = 0;
            this.pnlFilter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFilter_Paint);
            // 
            // cbFilter
            // 
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Items.AddRange(new object[] {
            "Dirt",
            "Water",
            "Forest"});
            this.cbFilter.Location = new System.Drawing.Point(172, 469);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(121, 21);
            this.cbFilter.TabIndex = 0;
            this.cbFilter.Text = "Select Filter";
            this.cbFilter.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            // 
            // ViewFormFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 503);
            this.Controls.Add(this.cbFilter);
            this.Controls.Add(this.pnlFilter);
            this.Name = "ViewFormFilter";
            this.Text = "ViewFormFilter";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ViewFormFilter_Load);
            this.ResumeLayout(false);

        }
    }
}
