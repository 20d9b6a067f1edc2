/*
 * A text-based editing window for the land map: a list box mirrors the model's land list, and
 * combo boxes pick a land kind, its variety and a 1-based grid position. Add builds a Dirt, Water
 * or Tree at the chosen cell, hands it to the model, then runs the model's spread methods for that
 * variety in four directions. Modify swaps the selected entry for a new variety at the same cell
 * when the model allows it. The list box row index doubles as the index into the model's landList,
 * so RefreshView must keep one row per entry in the same order. Save and Load are passed straight
 * to the model, and the model must be assigned before the form loads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PriteRia_LandEditer
{

    /// <summary>
    /// Form acting as an EditerView over an EditModel; it keeps no land data of its own, and every
    /// handler reads or changes the model.
    /// </summary>
    public class ViewFormText : Form, EditerView
    {
        /// <summary>
        /// Left null by the constructor and set by whoever creates the form; Load, Add, Modify,
        /// Delete, list selection and RefreshView all dereference it, so it must be assigned before
        /// the form is shown.
        /// </summary>
        internal EditModel myModel = null;
        private Button btnAdd;
        private Button btnMod;
        private Button btnDelete;
        private ListBox lstboxTxt;
        private ComboBox cbLandType;
        private ComboBox cbProp;
        private ComboBox cbX;
        private ComboBox cbY;
        private Button btnSave;
        private Button btnLoad;
        private System.ComponentModel.IContainer components = null;
        public ViewFormText()
        {
            
            // Creates and lays out the controls and wires their event handlers; myModel is not
            // touched here, so construction works before a model is attached.
            this.InitializeComponent();
            this.Focus();
        }

        public void RefreshView()
        {
            
            // Rebuilds from scratch so the rows stay index-aligned with landList: row i shows
            // landList[i], which Delete, Modify and selection rely on.
            lstboxTxt.Items.Clear();
            ArrayList land = myModel.landList;
            // ArrayList.ToArray with typeof(Land) throws InvalidCastException if any element is
            // not a Land.
            Land[] array = (Land[])land.ToArray(typeof(Land));
            foreach (Land toPlant in array)
            {
                // For a desert Dirt entry the row reads "Dirt, Desert = " followed by whatever
                // Position() returns.
                lstboxTxt.Items.Add(toPlant.type + ", " + toPlant.name + " = " + toPlant.Position());
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The combo boxes show 1-based positions and the model stores 0-based ones, so "3"
            // becomes 2. Non-numeric text, such as the initial "X Location" caption, adds nothing.
            int x_pos, y_pos;
            if (!int.TryParse(cbX.Text, out x_pos) || !int.TryParse(cbY.Text, out y_pos))
            {
                return;
            }
            x_pos--;
            y_pos--;
            Land land;
            // Index 0, 1 and 2 of cbLandType are Dirt, Water and Forest, in the order given in
            // InitializeComponent; cbProp indexes follow the order cbLandType_SelectedIndexChanged
            // adds them. A kind or variety with no matching branch, such as an index of -1 when
            // nothing was picked from the list, adds nothing.
            if (cbLandType.SelectedIndex == 0)
            {
                if (cbProp.SelectedIndex == 0)
                {
                    land = new Dirt("Dirt", "Desert", x_pos, y_pos, Dirt.DirtType.Desert);
                    // The land is added to the model before the spread calls, and all four
                    // directions receive that same instance.
                    myModel.AddLand(land);
                    myModel.DesertSpreadUp(land);
                    myModel.DesertSpreadDown(land);
                    myModel.DesertSpreadLeft(land);
                    myModel.DesertSpreadRight(land);
                }
                else if (cbProp.SelectedIndex == 1)
                {
                    land = new Dirt("Dirt", "Beach", x_pos, y_pos, Dirt.DirtType.Beach);
                    myModel.AddLand(land);
                    myModel.BeachSpreadUp(land);
                    myModel.BeachSpreadDown(land);
                    myModel.BeachSpreadLeft(land);
                    myModel.BeachSpreadRight(land);
                }
                else if (cbProp.SelectedIndex == 2)
                {
                    land = new Dirt("Dirt", "Grass", x_pos, y_pos, Dirt.DirtType.Grass);
                    myModel.AddLand(land);
                    myModel.GrassSpreadUp(land);
                    myModel.GrassSpreadDown(land);
                    myModel.GrassSpreadLeft(land);
                    myModel.GrassSpreadRight(land);
                }
                else if (cbProp.SelectedIndex == 3)
                {
                    land = new Dirt("Dirt", "Soil", x_pos, y_pos, Dirt.DirtType.Soil);
                    // Soil is the only variety that is added with no spread calls.
                    myModel.AddLand(land);
                }
            }
            else if (cbLandType.SelectedIndex == 1)
            {
                if (cbProp.SelectedIndex == 0)
                {
                    land = new Water("Water", "Salt", x_pos, y_pos, Water.WaterType.Salt);
                    myModel.AddLand(land);
                    // Water runs two sets of spreads: the land-spread calls in all four directions
                    // first, then the water spread calls in the same order.
                    myModel.SaltLandSpreadUp(land);
                    myModel.SaltLandSpreadDown(land);
                    myModel.SaltLandSpreadLeft(land);
                    myModel.SaltLandSpreadRight(land);
                    myModel.SaltSpreadUp(land);
                    myModel.SaltSpreadDown(land);
                    myModel.SaltSpreadLeft(land);
                    myModel.SaltSpreadRight(land);
                }
                else if (cbProp.SelectedIndex == 1)
                {
                    land = new Water("Water", "Fresh", x_pos, y_pos, Water.WaterType.Fresh);
                    myModel.AddLand(land);
                    myModel.FreshLandSpreadUp(land);
                    myModel.FreshLandSpreadDown(land);
                    myModel.FreshLandSpreadLeft(land);
                    myModel.FreshLandSpreadRight(land);
                    myModel.FreshSpreadUp(land);
                    myModel.FreshSpreadDown(land);
                    myModel.FreshSpreadLeft(land);
                    myModel.FreshSpreadRight(land);
                }
            }
            else if (cbLandType.SelectedIndex == 2)
            {
                if (cbProp.SelectedIndex == 0)
                {
                    // Forest entries are Tree objects whose type text is "Forest", matching the
                    // cbLandType item so selecting the row can restore it.
                    land = new Tree("Forest", "Cacti", x_pos, y_pos, Tree.TreeType.Cacti);
                    myModel.AddLand(land);
                    myModel.CactiSpreadUp(land);
                    myModel.CactiSpreadDown(land);
                    myModel.CactiSpreadLeft(land);
                    myModel.CactiSpreadRight(land);
                }
                else if (cbProp.SelectedIndex == 1)
                {
                    land = new Tree("Forest", "Palm", x_pos, y_pos, Tree.TreeType.Palm);
                    myModel.AddLand(land);
                    myModel.PalmSpreadUp(land);
                    myModel.PalmSpreadDown(land);
                    myModel.PalmSpreadLeft(land);
                    myModel.PalmSpreadRight(land);
                }
                else if (cbProp.SelectedIndex == 2)
                {
                    land = new Tree("Forest", "Oak", x_pos, y_pos, Tree.TreeType.Oak);
                    myModel.AddLand(land);
                    myModel.OakSpreadUp(land);
                    myModel.OakSpreadDown(land);
                    myModel.OakSpreadLeft(land);
                    myModel.OakSpreadRight(land);
                }
            }
        }

        private void cbLandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first drops the varieties of the previous kind. The order of the items
            // added here fixes what cbProp.SelectedIndex means in btnAdd_Click and btnMod_Click,
            // so adding or reordering a variety means changing those branches too. The items are
            // enum values, so their shown text is the enum name, such as Desert.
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

        private void ViewFormText_Load(object sender, EventArgs e)
        {
            // Offers positions 1 through Sections; with Sections = 4 both lists hold 1, 2, 3 and
            // 4, which btnAdd_Click turns into 0 to 3.
            for (int i = 1; i <= myModel.Sections; i++)
            {
                cbX.Items.Add(i);
                cbY.Items.Add(i);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = lstboxTxt.SelectedIndex;
            // The list box index is used directly as the landList index, relying on RefreshView's
            // one row per entry; with no row selected the index passed is -1.
            myModel.DeleteLand(index);
        }

        private void btnMod_Click(object sender, EventArgs e)
        {
            ArrayList land = myModel.landList;
            // The array is a snapshot used only to read the old entry's position; replacements are
            // written into myModel.landList itself.
            Land[] array = (Land[])land.ToArray(typeof(Land));
            Land newLand;
            // The loop only finds the selected row; array[i] is read just in the iteration where i
            // equals the selection, and nothing is replaced when no i matches.
            for (int i = 0; i <= array.Length; i++)
            {
                if (i == lstboxTxt.SelectedIndex)
                {
                    if (cbLandType.SelectedIndex == 0)
                    {
                        if (cbProp.SelectedIndex == 0)
                        {
                            // A modified entry keeps the old entry's x_pos and y_pos; Modify never
                            // reads the X and Y boxes.
                            newLand = new Dirt("Dirt", "Desert", array[i].x_pos, array[i].y_pos, Dirt.DirtType.Desert);
                            // CanChange decides whether the replacement is allowed; when it
                            // returns false the old entry stays and no spread calls run.
                            if (myModel.CanChange(newLand) == true)
                            {
                                // Replacing at index i leaves the list order, and so the row
                                // order, unchanged.
                                myModel.landList[i] = newLand;
                                myModel.DesertSpreadUp(newLand);
                                myModel.DesertSpreadDown(newLand);
                                myModel.DesertSpreadLeft(newLand);
                                myModel.DesertSpreadRight(newLand);
                            }
                        }
                        else if (cbProp.SelectedIndex == 1)
                        {
                            newLand = new Dirt("Dirt", "Beach", array[i].x_pos, array[i].y_pos, Dirt.DirtType.Beach);
                            if (myModel.CanChange(newLand) == true)
                            {
                                myModel.landList[i] = newLand;
                                myModel.BeachSpreadUp(newLand);
                                myModel.BeachSpreadDown(newLand);
                                myModel.BeachSpreadLeft(newLand);
                                myModel.BeachSpreadRight(newLand);
                            }
                        }
                        else if (cbProp.SelectedIndex == 2)
                        {
                            newLand = new Dirt("Dirt", "Grass", array[i].x_pos, array[i].y_pos, Dirt.DirtType.Grass);
                            if (myModel.CanChange(newLand) == true)
                            {
                                myModel.landList[i] = newLand;
                                myModel.GrassSpreadUp(newLand);
                                myModel.GrassSpreadDown(newLand);
                                myModel.GrassSpreadLeft(newLand);
                                myModel.GrassSpreadRight(newLand);
                            }
                        }
                        else if (cbProp.SelectedIndex == 3)
                        {
                            newLand = new Dirt("Dirt", "Soil", array[i].x_pos, array[i].y_pos, Dirt.DirtType.Soil);
                            if (myModel.CanChange(newLand) == true)
                            {
                                // Soil replaces the entry without any spreading, as in
                                // btnAdd_Click.
                                myModel.landList[i] = newLand;
                            }
                        }
                    }
                    else if (cbLandType.SelectedIndex == 1)
                    {
                        if (cbProp.SelectedIndex == 0)
                        {
                            newLand = new Water("Water", "Salt", array[i].x_pos, array[i].y_pos, Water.WaterType.Salt);
                            if (myModel.CanChange(newLand) == true)
                            {
                                myModel.landList[i] = newLand;
                                // As with Add, water replacements run the land-spread calls before
                                // the water spread calls.
                                myModel.SaltLandSpreadUp(newLand);
                                myModel.SaltLandSpreadDown(newLand);
                                myModel.SaltLandSpreadLeft(newLand);
                                myModel.SaltLandSpreadRight(newLand);
                                myModel.SaltSpreadUp(newLand);
                                myModel.SaltSpreadDown(newLand);
                                myModel.SaltSpreadLeft(newLand);
                                myModel.SaltSpreadRight(newLand);
                            }
                        }
                        else if (cbProp.SelectedIndex == 1)
                        {
                            newLand = new Water("Water", "Fresh", array[i].x_pos, array[i].y_pos, Water.WaterType.Fresh);
                            if (myModel.CanChange(newLand) == true)
                            {
                                myModel.landList[i] = newLand;
                                myModel.FreshLandSpreadUp(newLand);
                                myModel.FreshLandSpreadDown(newLand);
                                myModel.FreshLandSpreadLeft(newLand);
                                myModel.FreshLandSpreadRight(newLand);
                                myModel.FreshSpreadUp(newLand);
                                myModel.FreshSpreadDown(newLand);
                                myModel.FreshSpreadLeft(newLand);
                                myModel.FreshSpreadRight(newLand);
                            }
                        }
                    }
                    else if (cbLandType.SelectedIndex == 2)
                    {
                        if (cbProp.SelectedIndex == 0)
                        {
                            newLand = new Tree("Forest", "Cacti", array[i].x_pos, array[i].y_pos, Tree.TreeType.Cacti);
                            if (myModel.CanChange(newLand) == true)
                            {
                                myModel.landList[i] = newLand;
                                myModel.CactiSpreadUp(newLand);
                                myModel.CactiSpreadDown(newLand);
                                myModel.CactiSpreadLeft(newLand);
                                myModel.CactiSpreadRight(newLand);
                            }
                        }
                        else if (cbProp.SelectedIndex == 1)
                        {
                            newLand = new Tree("Forest", "Palm", array[i].x_pos, array[i].y_pos, Tree.TreeType.Palm);
                            if (myModel.CanChange(newLand) == true)
                            {
                                myModel.landList[i] = newLand;
                                myModel.PalmSpreadUp(newLand);
                                myModel.PalmSpreadDown(newLand);
                                myModel.PalmSpreadLeft(newLand);
                                myModel.PalmSpreadRight(newLand);
                            }
                        }
                        else if (cbProp.SelectedIndex == 2)
                        {
                            newLand = new Tree("Forest", "Oak", array[i].x_pos, array[i].y_pos, Tree.TreeType.Oak);
                            if (myModel.CanChange(newLand) == true)
                            {
                                myModel.landList[i] = newLand;
                                myModel.OakSpreadUp(newLand);
                                myModel.OakSpreadDown(newLand);
                                myModel.OakSpreadLeft(newLand);
                                myModel.OakSpreadRight(newLand);
                            }
                        }
                    }
                }
            }
            // Called after the loop whether or not any entry was replaced.
            myModel.UpdateLand();
        }

        private void lstboxTxt_SelectedIndexChanged(object sender, EventArgs e)
        {
            ArrayList land = myModel.landList;
            Land[] array = (Land[])land.ToArray(typeof(Land));
            for (int i = 0; i <= array.Length; i++)
            {
                if (i == lstboxTxt.SelectedIndex)
                {
                    // Setting the type first makes cbLandType select the matching item, and
                    // through its SelectedIndexChanged handler cbProp is refilled before the
                    // variety name is set. That name can then select its entry, so a following
                    // Modify sees valid indexes.
                    cbLandType.Text = array[i].type;
                    cbProp.Text = array[i].name;
                    // Positions go back to 1-based for display: an x_pos of 2 shows as "3", which
                    // Add turns back into 2.
                    cbX.Text = Convert.ToString(array[i].x_pos + 1);
                    cbY.Text = Convert.ToString(array[i].y_pos + 1);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving is left entirely to the model; the form passes it no file name or data.
            myModel.SaveMap();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Loading is likewise left to the model.
            myModel.LoadMap();
        }

        /// <summary>
        /// Standard form disposal: the components container is disposed only when disposing is true
        /// and it is non-null, then the base Form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires each button, the list box and cbLandType to their
        /// handlers. The cbLandType items are the strings Dirt, Water and Forest, which match the
        /// type text given to new lands. Texts such as "X Location" and "Properties" are captions,
        /// not items, so they parse as no number and match no index. TopMost keeps the window above
        /// other windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnMod = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lstboxTxt = new System.Windows.Forms.ListBox();
            this.cbLandType = new System.Windows.Forms.ComboBox();
            this.cbProp = new System.Windows.Forms.ComboBox();
            this.cbX = new System.Windows.Forms.ComboBox();
            this.cbY = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // btnAdd
            this.btnAdd.Location = new System.Drawing.Point(14, 245);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // btnMod
            this.btnMod.Location = new System.Drawing.Point(95, 245);
            this.btnMod.Name = "btnMod";
            this.btnMod.Size = new System.Drawing.Size(75, 23);
            this.btnMod.TabIndex = 1;
            this.btnMod.Text = "Modify";
            this.btnMod.UseVisualStyleBackColor = true;
            this.btnMod.Click += new System.EventHandler(this.btnMod_Click);
            // btnDelete
            this.btnDelete.Location = new System.Drawing.Point(176, 245);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // lstboxTxt
            this.lstboxTxt.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstboxTxt.FormattingEnabled = true;
            this.lstboxTxt.ItemHeight = 21;
            this.lstboxTxt.Location = new System.Drawing.Point(13, 13);
            this.lstboxTxt.Name = "lstboxTxt";
            this.lstboxTxt.Size = new System.Drawing.Size(350, 172);
            this.lstboxTxt.TabIndex = 3;
            this.lstboxTxt.SelectedIndexChanged += new System.EventHandler(this.lstboxTxt_SelectedIndexChanged);
            // cbLandType
            this.cbLandType.FormattingEnabled = true;
            this.cbLandType.Items.AddRange(new object[] {
            "Dirt",
            "Water",
            "Forest"});
            this.cbLandType.Location = new System.Drawing.Point(13, 191);
            this.cbLandType.Name = "cbLandType";
            this.cbLandType.Size = new System.Drawing.Size(107, 21);
            this.cbLandType.TabIndex = 4;
            this.cbLandType.Text = "Land Type";
            this.cbLandType.SelectedIndexChanged += new System.EventHandler(this.cbLandType_SelectedIndexChanged);
            // cbProp
            this.cbProp.FormattingEnabled = true;
            this.cbProp.Location = new System.Drawing.Point(129, 191);
            this.cbProp.Name = "cbProp";
            this.cbProp.Size = new System.Drawing.Size(121, 21);
            this.cbProp.TabIndex = 5;
            this.cbProp.Text = "Properties";
            // cbX
            this.cbX.FormattingEnabled = true;
            this.cbX.Location = new System.Drawing.Point(13, 218);
            this.cbX.Name = "cbX";
            this.cbX.Size = new System.Drawing.Size(107, 21);
            this.cbX.TabIndex = 8;
            this.cbX.Text = "X Location";
            // cbY
            this.cbY.FormattingEnabled = true;
            this.cbY.Location = new System.Drawing.Point(129, 218);
            this.cbY.Name = "cbY";
            this.cbY.Size = new System.Drawing.Size(121, 21);
            this.cbY.TabIndex = 9;
            this.cbY.Text = "Y Location";
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(288, 216);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // btnLoad
            this.btnLoad.Location = new System.Drawing.Point(288, 243);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 11;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // ViewFormText
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 278);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbY);
            this.Controls.Add(this.cbX);
            this.Controls.Add(this.cbProp);
            this.Controls.Add(this.cbLandType);
            this.Controls.Add(this.lstboxTxt);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnMod);
            this.Controls.Add(this.btnAdd);
            this.Name = "ViewFormText";
            this.Text = "ViewFormText";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ViewFormText_Load);
            this.ResumeLayout(false);

        }
    }
}
