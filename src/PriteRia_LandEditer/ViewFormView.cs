/*
 * Shows the model's square map as a grid of colored cells on pnlView. It lets the user pick a
 * cell, choose a land kind, and apply, delete, save or load through MyModel. Painting reads three
 * parallel row-major arrays of dirt, sea and tree codes, fills a cell-sized rectangle per
 * recognized code, whites out all-zero cells, and draws grid lines last. Grid endpoints are built
 * on Load from MyModel.Sections, so MyModel must be set before the form loads. Clicks become
 * 0-based cell positions, which the X and Y combos hold as selected indices for Modify and Delete
 * to match against.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PriteRia_LandEditer
{
    public partial class ViewFormView : Form, EditerView
    {
        /// <summary>
        /// Holds the land list, the grid code arrays and the Sections count. Outside code assigns
        /// it, and every handler and drawing method dereferences it, so it must be non-null before
        /// Load or Paint runs.
        /// </summary>
        internal EditModel MyModel;

        /// <summary>
        /// Drawing surface created once from pnlView in the constructor. All fills and grid lines
        /// go through it rather than through the Paint event's own Graphics.
        /// </summary>
        Graphics graphics;
        Pen gridPen;
        /// <summary>
        /// There is one brush per terrain code. Dirt codes 1 to 4 use desert, beach, grass and
        /// soil; sea codes 1 and 2 use salt and fresh; tree codes 1 to 3 use cacti, palm and oak;
        /// clearBrush whites out empty cells.
        /// </summary>
        SolidBrush desertBrush;
        SolidBrush beachBrush;
        SolidBrush grassBrush;
        SolidBrush soilBrush;
        SolidBrush saltBrush;
        SolidBrush freshBrush;
        SolidBrush CactiBrush;
        SolidBrush palmBrush;
        SolidBrush oakBrush;
        SolidBrush clearBrush;
        /// <summary>
        /// Panel size is cached at construction. Cell width and height are these values divided by
        /// Sections with integer division, so a 450-pixel panel at 7 sections gives 64-pixel cells
        /// and leaves a 2-pixel strip uncovered at the right and bottom.
        /// </summary>
        int PnlWidth;
        int PnlHeight;
        /// <summary>
        /// Endpoints of the inner grid lines, stored as consecutive pairs: the first half are
        /// vertical lines and the second half horizontal lines.
        /// </summary>
        Point[] gridPoints;
        /// <summary>
        /// Number of points in gridPoints; it is set on Load.
        /// </summary>
        int GridTotal;
        public ViewFormView()
        {
            // This must run first, because pnlView does not exist until InitializeComponent
            // creates it.
            InitializeComponent();

            graphics = pnlView.CreateGraphics();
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

            PnlHeight = pnlView.Height;
            PnlWidth = pnlView.Width;

        }

        /// <summary>
        /// Redraws the whole map in layers: empty cells, then dirt, sea and tree codes. When a cell
        /// has codes in more than one array, the later layer covers the earlier one. Grid lines
        /// come last so they stay visible over the fills.
        /// </summary>
        public void RefreshView()
        {
            isEmpty();
            isDirt();
            isSea();
            isTree();
            //draw grid
            for (int i = 0; i < GridTotal; i += 2)
            {
                graphics.DrawLine(gridPen, gridPoints[i].X, gridPoints[i].Y, gridPoints[i + 1].X, gridPoints[i + 1].Y);
            }
        }

        /// <summary>
        /// Fills gridPoints with the top and bottom end of each vertical line, then the left and
        /// right end of each horizontal line. With Sections of 9 on a 450 by 450 panel, the cell
        /// size is 50 and GridTotal is 32. Indices 0 to 15 give vertical lines at x = 50, 100, up
        /// to 400, and indices 16 to 31 give horizontal lines at the same y values.
        /// </summary>
        private void SetGridPoints()
        {
            int dx = 1;
            for (int i = 0; i < (GridTotal / 2); i++)
            {
                // An even index is the line's top end and an odd index its bottom end. dx advances
                // only after the bottom end, so both ends share the same x.
                if (i % 2 == 0)
                {
                    gridPoints[i] = new Point((PnlWidth / MyModel.Sections) * dx, 0);

                }
                else
                {
                    gridPoints[i] = new Point((PnlWidth / MyModel.Sections) * dx, PnlHeight);
                    dx++;
                }

            }
            // dx restarts at 1 for the horizontal lines. GridTotal / 2 equals 2 * (Sections - 1)
            // and so is even, which means j starts on an even index and the pairing lines up with
            // the drawing loop.
            dx = 1;
            for (int j = GridTotal / 2; j < GridTotal; j++)
            {
                if (j % 2 == 0)
                {
                    gridPoints[j] = new Point(0, (PnlHeight / MyModel.Sections) * dx);

                }
                else
                {
                    gridPoints[j] = new Point(PnlWidth, (PnlHeight / MyModel.Sections) * dx);
                    dx++;
                }

            }

        }

        /// <summary>
        /// Walks DirtGridValues in row-major order and fills each cell whose code is 1 to 4. Other
        /// codes are skipped, leaving whatever was painted there before.
        /// </summary>
        private void isDirt()
        {
            int xIndex = 0;
            int yIndex = 0;
            for (int i = 0; i < (MyModel.Sections * MyModel.Sections); i++)
            {
                if (MyModel.DirtGridValues[i] == 1 || MyModel.DirtGridValues[i] == 2 || MyModel.DirtGridValues[i] == 3 || MyModel.DirtGridValues[i] == 4)
                {
                    // xIndex and yIndex track column i % Sections and row i / Sections. With
                    // Sections of 9 on a 450-pixel panel, i = 11 gives column 2 and row 1, so x =
                    // 100 and y = 50.
                    int x = (PnlWidth / MyModel.Sections) * xIndex;
                    int y = (PnlHeight / MyModel.Sections) * yIndex;
                    DrawDirt(x, y, (int)MyModel.DirtGridValues[i]);
                }

                xIndex++;
                // Wraps to the start of the next row after Sections cells.
                if (xIndex == MyModel.Sections)
                {
                    xIndex = 0;
                    yIndex++;
                }
            }
        }

        /// <summary>
        /// Same row-major walk as isDirt, over SeaGridValues, filling cells with code 1 or 2.
        /// </summary>
        private void isSea()
        {
            int xIndex = 0;
            int yIndex = 0;
            for (int i = 0; i < (MyModel.Sections * MyModel.Sections); i++)
            {
                if (MyModel.SeaGridValues[i] == 1 || MyModel.SeaGridValues[i] == 2)
                {
                    int x = (PnlWidth / MyModel.Sections) * xIndex;
                    int y = (PnlHeight / MyModel.Sections) * yIndex;
                    DrawSea(x, y, (int)MyModel.SeaGridValues[i]);
                }

                xIndex++;
                if (xIndex == MyModel.Sections)
                {
                    xIndex = 0;
                    yIndex++;
                }
            }
        }

        /// <summary>
        /// Same walk over TreeGridValues, filling cells with code 1, 2 or 3.
        /// </summary>
        private void isTree()
        {
            int xIndex = 0;
            int yIndex = 0;
            for (int i = 0; i < (MyModel.Sections * MyModel.Sections); i++)
            {
                if (MyModel.TreeGridValues[i] == 1 || MyModel.TreeGridValues[i] == 2 || MyModel.TreeGridValues[i] == 3)
                {
                    int x = (PnlWidth / MyModel.Sections) * xIndex;
                    int y = (PnlHeight / MyModel.Sections) * yIndex;
                    DrawTree(x, y, (int)MyModel.TreeGridValues[i]);
                }

                xIndex++;
                if (xIndex == MyModel.Sections)
                {
                    xIndex = 0;
                    yIndex++;
                }
            }
        }

        /// <summary>
        /// Whites out each cell whose code is zero in all three arrays. It reads the arrays at the
        /// same index, so each must hold at least Sections * Sections entries.
        /// </summary>
        private void isEmpty()
        {
            int xIndex = 0;
            int yIndex = 0;
            for (int i = 0; i < (MyModel.Sections * MyModel.Sections); i++)
            {
                if (MyModel.TreeGridValues[i] == 0 && MyModel.SeaGridValues[i] == 0 && MyModel.DirtGridValues[i] == 0)
                {
                    int x = (PnlWidth / MyModel.Sections) * xIndex;
                    int y = (PnlHeight / MyModel.Sections) * yIndex;
                    // The three calls fill the same rectangle.
                    DrawEmpty(x, y, (int)MyModel.DirtGridValues[i]);
                    DrawEmpty(x, y, (int)MyModel.SeaGridValues[i]);
                    DrawEmpty(x, y, (int)MyModel.TreeGridValues[i]);
                }

                xIndex++;
                if (xIndex == MyModel.Sections)
                {
                    xIndex = 0;
                    yIndex++;
                }
            }
        }

        /// <summary>
        /// Handles pnlView's Paint event with the same layers as RefreshView, but draws empty cells
        /// last. isEmpty only touches cells that are zero in every array, so it never covers a
        /// filled cell and the result matches RefreshView.
        /// </summary>
        private void pnlView_Paint(object sender, PaintEventArgs e)
        {
            isDirt();
            isSea();
            isTree();
            isEmpty();
            for (int i = 0; i < GridTotal; i += 2)
            {
                graphics.DrawLine(gridPen, gridPoints[i].X, gridPoints[i].Y, gridPoints[i + 1].X, gridPoints[i + 1].Y);
            }

        }

        /// <summary>
        /// Fills one cell at pixel (x, y) with the brush for dirt code 1 to 4; any other code draws
        /// nothing.
        /// </summary>
        private void DrawDirt(int x, int y, int type)
        {
            if (type == 1)
            {
                graphics.FillRectangle(desertBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
            }

            else if (type == 2)
            {
                graphics.FillRectangle(beachBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
            }
            else if (type == 3)
            {
                graphics.FillRectangle(grassBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
            }
            else if (type == 4)
            {
                graphics.FillRectangle(soilBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
            }
        }

        /// <summary>
        /// Sea code 1 fills with the salt brush and code 2 with the fresh brush; other codes draw
        /// nothing.
        /// </summary>
        private void DrawSea(int x, int y, int type)
        {
            if (type == 1)
            {
                graphics.FillRectangle(saltBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
            }

            else if (type == 2)
            {
                graphics.FillRectangle(freshBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
            }
        }

        /// <summary>
        /// Tree code 1, 2 or 3 picks the cacti, palm or oak brush; other codes draw nothing.
        /// </summary>
        private void DrawTree(int x, int y, int type)
        {
            if (type == 1)
            {
                graphics.FillRectangle(CactiBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
            }

            else if (type == 2)
            {
                graphics.FillRectangle(palmBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
            }
            else if (type == 3)
            {
                graphics.FillRectangle(oakBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
            }
        }

        /// <summary>
        /// Paints the cell white whatever type is passed.
        /// </summary>
        private void DrawEmpty(int x, int y, int type)
        {
            graphics.FillRectangle(clearBrush, new Rectangle(x, y, PnlWidth / MyModel.Sections, PnlHeight / MyModel.Sections));
        }

        /// <summary>
        /// Runs once when the form loads and needs MyModel already set, because the grid layout and
        /// the position lists both depend on Sections.
        /// </summary>
        private void ViewFormView_Load(object sender, EventArgs e)
        {
            // GridTotal holds two endpoints for each of the Sections - 1 inner lines across and
            // down. The grid loops read pairs of these points, so GridTotal must stay even.
            GridTotal = 4 * (MyModel.Sections - 1);
            // The array is sized here, before SetGridPoints writes into it. With Sections of 1,
            // GridTotal is 0, the array is empty and no grid lines are drawn.
            gridPoints = new Point[GridTotal];
            SetGridPoints();
            // Fills both position combos with 1 to Sections, so an item's index equals the 0-based
            // cell position that Modify, Delete and MouseDown compare against.
            for (int i = 1; i <= MyModel.Sections; i++)
            {
                cbXV.Items.Add(i);
                cbYV.Items.Add(i);
            }
        }

        /// <summary>
        /// Turns a pixel x into a 1-based column by testing it against running multiples of the
        /// cell width. The boundaries are inclusive: with Sections of 9 and a 450-pixel panel, x =
        /// 50 returns 1 and x = 51 returns 2. Only eight boundaries are tested, so any x past the
        /// eighth returns 9.
        /// </summary>
        private int GetX(int Xmouse)
        {
            int first, second, third, fourth, fifth, sixth, seventh, eigth, last;
            first = pnlView.Width / MyModel.Sections;
            second = pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections;
            third = pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections;
            fourth = pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections;
            fifth = pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections;
            sixth = pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections;
            seventh = pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections;
            eigth = pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections + pnlView.Width / MyModel.Sections;
            last = pnlView.Width;

            if (Xmouse <= first)
            {
                return 1;
            }
            else if (Xmouse <= second)
            {
                return 2;
            }
            else if (Xmouse <= third)
            {
                return 3;
            }
            else if (Xmouse <= fourth)
            {
                return 4;
            }
            else if (Xmouse <= fifth)
            {
                return 5;
            }
            else if (Xmouse <= sixth)
            {
                return 6;
            }
            else if (Xmouse <= seventh)
            {
                return 7;
            }
            else if (Xmouse <= eigth)
            {
                return 8;
            }
            else
            {
                return 9;
            }
        }
        /// <summary>
        /// Works like GetX, for pixel y and rows, using pnlView.Height.
        /// </summary>
        private int GetY(int Ymouse)
        {
            int first, second, third, fourth, fifth, sixth, seventh, eigth, last;
            first = pnlView.Height / MyModel.Sections;
            second = pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections;
            third = pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections;
            fourth = pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections;
            fifth = pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections;
            sixth = pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections;
            seventh = pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections;
            eigth = pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections + pnlView.Height / MyModel.Sections;
            last = pnlView.Height;

            if (Ymouse <= first)
            {
                return 1;
            }
            else if (Ymouse <= second)
            {
                return 2;
            }
            else if (Ymouse <= third)
            {
                return 3;
            }
            else if (Ymouse <= fourth)
            {
                return 4;
            }
            else if (Ymouse <= fifth)
            {
                return 5;
            }
            else if (Ymouse <= sixth)
            {
                return 6;
            }
            else if (Ymouse <= seventh)
            {
                return 7;
            }
            else if (Ymouse <= eigth)
            {
                return 8;
            }
            else
            {
                return 9;
            }
        }

        /// <summary>
        /// Loads the clicked cell's land into the edit controls. It converts the click to a 0-based
        /// column and row, finds the list entry at that position, and copies its type, name and
        /// position into the combos.
        /// </summary>
        private void pnlView_MouseDown(object sender, MouseEventArgs e)
        {

            int X = e.X;
            int Y = e.Y;
            int XIndex, YIndex;
            XIndex = 0;
            YIndex = 0;
            ArrayList temp = new ArrayList();
            temp = MyModel.landList;
            // ArrayList.ToArray(typeof(Land)) copies the list into a new typed array and throws
            // InvalidCastException if any element is not a Land.
            Land[] landList = (Land[])temp.ToArray(typeof(Land));
            XIndex = GetX(X) - 1;
            YIndex = GetY(Y) - 1;
            if (landList.Length != 0)
            {
                foreach (Land myLand in landList)
                {
                    // If several entries share the position, the controls end up showing the last
                    // one in list order.
                    if (XIndex == myLand.x_pos && YIndex == myLand.y_pos)
                    {
                        cbLandType.Text = myLand.type;
                        cbProp.Text = myLand.name;
                        // Setting SelectedIndex to x_pos selects item x_pos + 1, matching the
                        // 1-based labels added on Load. A position outside 0 to Sections - 1
                        // throws ArgumentOutOfRangeException.
                        cbXV.SelectedIndex = myLand.x_pos;
                        cbYV.SelectedIndex = myLand.y_pos;
                    }
                }
            }


        }

        /// <summary>
        /// Rebuilds the property list for the chosen land kind. btnMod_Click relies on this order:
        /// cbProp index 0 is Desert, Salt or Cacti, and so on. A kind index outside 0 to 2 leaves
        /// the list empty.
        /// </summary>
        private void cbLandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first stops entries from a previous kind from staying in the list.
            cbProp.Items.Clear();
            if (cbLandType.SelectedIndex == 0)
            {
                cbProp.Items.Add(Dirt.DirtType.Desert);
                cbProp.Items.Add(Dirt.DirtType.Beach);
                cbProp.Items.Add(Dirt.DirtType.Grass);
                cbProp.Items.Add(Dirt.DirtType.Soil);
            }
            else if (cbLandType.SelectedIndex == 1)
            {
                cbProp.Items.Add(Water.WaterType.Salt);
                cbProp.Items.Add(Water.WaterType.Fresh);
            }
            else if (cbLandType.SelectedIndex == 2)
            {
                cbProp.Items.Add(Tree.TreeType.Cacti);
                cbProp.Items.Add(Tree.TreeType.Palm);
                cbProp.Items.Add(Tree.TreeType.Oak);
            }
        }

        /// <summary>
        /// Replaces the land at the selected X/Y position with a new object of the chosen kind and
        /// property. The model's CanChange decides whether the change is allowed. If it is, the
        /// entry is replaced at the same list index and the matching spread methods run in up,
        /// down, left, right order. UpdateLand runs afterwards even when nothing matched or
        /// changed.
        /// </summary>
        private void btnMod_Click(object sender, EventArgs e)
        {
            ArrayList temp = new ArrayList();
            temp = MyModel.landList;
            // The loop walks this snapshot, so changes the spread calls make to MyModel.landList
            // do not alter which entries are matched. Index i in the snapshot is the index written
            // back into the model's list.
            Land[] landList = (Land[])temp.ToArray(typeof(Land));
            Land newLand;

            for (int i = 0; i < landList.Length; i++)
            {
                if (landList[i].x_pos == cbXV.SelectedIndex && landList[i].y_pos == cbYV.SelectedIndex)
                {
                    if (cbLandType.SelectedIndex == 0)
                    {
                        if (cbProp.SelectedIndex == 0)
                        {
                            newLand = new Dirt("Dirt", "Desert", landList[i].x_pos, landList[i].y_pos, Dirt.DirtType.Desert);

                            if (MyModel.CanChange(newLand))
                            {
                                MyModel.landList[i] = newLand;

                                MyModel.DesertSpreadUp(newLand);
                                MyModel.DesertSpreadDown(newLand);
                                MyModel.DesertSpreadLeft(newLand);
                                MyModel.DesertSpreadRight(newLand);
                            }
                        }

                        else if (cbProp.SelectedIndex == 1)
                        {
                            newLand = new Dirt("Dirt", "Beach", landList[i].x_pos, landList[i].y_pos, Dirt.DirtType.Beach);

                            if (MyModel.CanChange(newLand))
                            {
                                MyModel.landList[i] = newLand;

                                MyModel.BeachSpreadUp(newLand);
                                MyModel.BeachSpreadDown(newLand);
                                MyModel.BeachSpreadLeft(newLand);
                                MyModel.BeachSpreadRight(newLand);
                            }
                        }

                        else if (cbProp.SelectedIndex == 2)
                        {
                            newLand = new Dirt("Dirt", "Grass", landList[i].x_pos, landList[i].y_pos, Dirt.DirtType.Grass);
                            if (MyModel.CanChange(newLand))
                            {
                                MyModel.landList[i] = newLand;
                                MyModel.GrassSpreadUp(newLand);
                                MyModel.GrassSpreadDown(newLand);
                                MyModel.GrassSpreadLeft(newLand);
                                MyModel.GrassSpreadRight(newLand);
                            }
                        }

                        else if (cbProp.SelectedIndex == 3)
                        {
                            // Soil is stored without any spread calls.
                            newLand = new Dirt("Dirt", "Soil", landList[i].x_pos, landList[i].y_pos, Dirt.DirtType.Soil);

                            if (MyModel.CanChange(newLand))
                            {
                                MyModel.landList[i] = newLand;
                            }
                        }
                    }
                    else if (cbLandType.SelectedIndex == 1)
                    {
                        if (cbProp.SelectedIndex == 0)
                        {
                            newLand = new Water("Water", "Salt", landList[i].x_pos, landList[i].y_pos, Water.WaterType.Salt);

                            if (MyModel.CanChange(newLand))
                            {
                                // Water runs two spread sets, the LandSpread group and then the
                                // Spread group, each in up, down, left, right order.
                                MyModel.landList[i] = newLand;
                                MyModel.SaltLandSpreadUp(newLand);
                                MyModel.SaltLandSpreadDown(newLand);
                                MyModel.SaltLandSpreadLeft(newLand);
                                MyModel.SaltLandSpreadRight(newLand);

                                MyModel.SaltSpreadUp(newLand);
                                MyModel.SaltSpreadDown(newLand);
                                MyModel.SaltSpreadLeft(newLand);
                                MyModel.SaltSpreadRight(newLand);
                            }
                        }

                        else if (cbProp.SelectedIndex == 1)
                        {
                            newLand = new Water("Water", "Fresh", landList[i].x_pos, landList[i].y_pos, Water.WaterType.Fresh);

                            if (MyModel.CanChange(newLand))
                            {
                                MyModel.landList[i] = newLand;
                                MyModel.FreshLandSpreadUp(newLand);
                                MyModel.FreshLandSpreadDown(newLand);
                                MyModel.FreshLandSpreadLeft(newLand);
                                MyModel.FreshLandSpreadRight(newLand);

                                MyModel.FreshSpreadUp(newLand);
                                MyModel.FreshSpreadDown(newLand);
                                MyModel.FreshSpreadLeft(newLand);
                                MyModel.FreshSpreadRight(newLand);
                            }
                        }
                    }
                    else if (cbLandType.SelectedIndex == 2)
                    {
                        if (cbProp.SelectedIndex == 0)
                        {
                            // Tree entries are created with the base type string "Forest", not
                            // "Tree".
                            newLand = new Tree("Forest", "Cacti", landList[i].x_pos, landList[i].y_pos, Tree.TreeType.Cacti);

                            if (MyModel.CanChange(newLand))
                            {
                                MyModel.landList[i] = newLand;
                                MyModel.CactiSpreadUp(newLand);
                                MyModel.CactiSpreadDown(newLand);
                                MyModel.CactiSpreadLeft(newLand);
                                MyModel.CactiSpreadRight(newLand);
                            }
                        }
                        else if (cbProp.SelectedIndex == 1)
                        {
                            newLand = new Tree("Forest", "Palm", landList[i].x_pos, landList[i].y_pos, Tree.TreeType.Palm);

                            if (MyModel.CanChange(newLand))
                            {
                                MyModel.landList[i] = newLand;
                                MyModel.PalmSpreadUp(newLand);
                                MyModel.PalmSpreadDown(newLand);
                                MyModel.PalmSpreadLeft(newLand);
                                MyModel.PalmSpreadRight(newLand);
                            }
                        }

                        else if (cbProp.SelectedIndex == 2)
                        {
                            newLand = new Tree("Forest", "Oak", landList[i].x_pos, landList[i].y_pos, Tree.TreeType.Oak);

                            if (MyModel.CanChange(newLand))
                            {
                                MyModel.landList[i] = newLand;
                                MyModel.OakSpreadUp(newLand);
                                MyModel.OakSpreadDown(newLand);
                                MyModel.OakSpreadLeft(newLand);
                                MyModel.OakSpreadRight(newLand);
                            }
                        }
                    }
                }
            }
            MyModel.UpdateLand();
        }

        /// <summary>
        /// Calls MyModel.DeleteLand with the list index of each entry at the selected X/Y position.
        /// The indices come from a snapshot taken before any deletion.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ArrayList temp = new ArrayList();
            temp = MyModel.landList;
            Land[] landList = (Land[])temp.ToArray(typeof(Land));

            for (int i = 0; i < landList.Length; i++)
            {
                if (landList[i].x_pos == cbXV.SelectedIndex && landList[i].y_pos == cbYV.SelectedIndex)
                {
                    MyModel.DeleteLand(i);
                }
            }

        }

        /// <summary>
        /// Saving and loading are left to the model, and neither handler redraws the panel itself.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            MyModel.SaveMap();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            MyModel.LoadMap();
        }
    }
}
