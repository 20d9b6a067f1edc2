/*
 * Drives the editor's three windows through their own combo boxes, lists and buttons, then checks
 * the model's tile list, its grid value arrays, the text window's lines and the colours read back
 * from the screen. The constructor gives each test a new temporary working directory, turns off
 * WinForms' synchronization context install, and calls Start, which builds one controller, one
 * model and the three views and shows them at fixed, non-overlapping places. Lay puts tiles
 * straight into the model, while Choose, Add and Click go through the controls. NameAt, Lines and
 * ColorAt read the results. Tests that need a restart or another section count call Dispose and
 * then Start again, which replaces the shared fields.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriteRia_LandEditer.Tests
{
    /// <summary>
    /// Drives the three windows as a user does, joined to one model and controller as Program.Main
    /// joins them, each test in a new working directory for its TileMap.dat.
    /// </summary>
    public class EditerTests : IDisposable
    {
        /// <summary>
        /// Replaced by each call to Start, so after a restart inside a test every helper works on
        /// the new model and windows.
        /// </summary>
        EditModel model;
        ViewFormText text;
        ViewFormView grid;
        ViewFormFilter filter;

        public EditerTests()
        {
            // A random name gives each test its own directory, and WaitForSave opens TileMap.dat
            // by a relative path, so it resolves in the current test's directory.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            // A form would install WinForms' synchronization context on this thread, and xunit would
            // then wait to resume on it after the test, while no message loop runs here.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Uses Start's default of nine sections, which Middle also assumes.
            Start();
        }

        /// <summary>
        /// The start of Program.Main, with the windows placed side by side so that each can be read
        /// back from the screen.
        /// </summary>
        void Start(int sections = 9)
        {
            // A new controller on every call, so views from an earlier Start are not added to it.
            EditController controller = new EditController();
            model = new EditModel(controller);
            // Set before any view is given the model or shown.
            model.Sections = sections;
            text = new ViewFormText();
            text.myModel = model;
            controller.AddView(text);
            grid = new ViewFormView();
            grid.MyModel = model;
            controller.AddView(grid);
            filter = new ViewFormFilter();
            filter.MyModel = model;
            controller.AddView(filter);
            // The grid sits at the top left, the filter to its right at x 660 and the text window
            // below at y 540, so CopyFromScreen reads each panel's own pixels rather than another
            // window lying over it.
            Place(grid, 0, 0);
            Place(filter, 660, 0);
            Place(text, 0, 540);
            // Lets the newly shown forms handle their pending messages, such as Load and first
            // paint, before the test drives them.
            Application.DoEvents();
        }

        static void Place(Form form, int x, int y)
        {
            // Without Manual, Windows picks the start position and the Location set next is not
            // used.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, y);
            form.Show();
        }

        public void Dispose()
        {
            // Also called in the middle of a test, before Start, to close the old windows.
            text.Dispose();
            grid.Dispose();
            filter.Dispose();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Looks up a direct child by its Name, which returns null when no child has that name.
            // The cast throws when the control is of another type.
            return (T)form.Controls[name];
        }

        static void Click(Form form, string name)
        {
            // PerformClick raises the button's Click event without a mouse.
            Find<Button>(form, name).PerformClick();
        }

        static Land Tile(string name, int x, int y)
        {
            // Picks the Land subclass from the property name: Salt and Fresh give water, Cacti,
            // Palm and Oak give trees, and any other name gives dirt, parsed into the matching
            // enum. An unknown name throws from Enum.Parse. The 1-based X and Y become 0-based
            // positions, so (3,4) is stored as (2,3).
            if (name == "Salt" || name == "Fresh")
            {
                return new Water("Water", name, x - 1, y - 1, (Water.WaterType)Enum.Parse(typeof(Water.WaterType), name));
            }
            if (name == "Cacti" || name == "Palm" || name == "Oak")
            {
                return new Tree("Forest", name, x - 1, y - 1, (Tree.TreeType)Enum.Parse(typeof(Tree.TreeType), name));
            }
            return new Dirt("Dirt", name, x - 1, y - 1, (Dirt.DirtType)Enum.Parse(typeof(Dirt.DirtType), name));
        }

        /// <summary>
        /// Puts tiles such as "Soil 2 1, Grass 2 3" (1-based X and Y) straight into the model's list.
        /// </summary>
        void Lay(string tiles)
        {
            // "Soil 2 1, Grass 2 3" becomes {"Soil","2","1"} and {"Grass","2","3"}.
            foreach (string[] t in Parse(tiles))
            {
                // Adds to landList directly rather than through a window's Add button, so each
                // laid tile lands exactly as written.
                model.landList.Add(Tile(t[0], int.Parse(t[1]), int.Parse(t[2])));
            }
            model.UpdateLand();
        }

        static string[][] Parse(string tiles)
        {
            // RemoveEmptyEntries drops an empty part left by a trailing separator. Each part must
            // be exactly a name, X and Y separated by single spaces.
            return tiles.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Split(' ')).ToArray();
        }

        /// <summary>
        /// Chooses a tile in a window's four boxes, as a user picks them from the lists.
        /// </summary>
        static void Choose(Form form, string name, int x, int y, string xBox, string yBox)
        {
            ComboBox landType = Find<ComboBox>(form, "cbLandType");
            // The land type text comes from the Tile's type, so Soil selects Dirt and Oak selects
            // Forest. FindStringExact returns -1 when no item matches, and setting -1 clears the
            // selection.
            landType.SelectedIndex = landType.FindStringExact(Tile(name, 1, 1).type);
            ComboBox prop = Find<ComboBox>(form, "cbProp");
            prop.SelectedIndex = prop.FindStringExact(name);
            // Index x - 1 picks the item for a 1-based coordinate, so 3 selects index 2. Setting
            // SelectedIndex raises SelectedIndexChanged, as a user's pick would.
            Find<ComboBox>(form, xBox).SelectedIndex = x - 1;
            Find<ComboBox>(form, yBox).SelectedIndex = y - 1;
        }

        void Add(string name, int x, int y)
        {
            Choose(text, name, x, y, "cbX", "cbY");
            Click(text, "btnAdd");
        }

        /// <summary>
        /// Checks a window's Land Type, Properties, X and Y boxes against texts such as "Dirt Soil 1 1".
        /// </summary>
        static void AssertBoxes(Form form, string xBox, string yBox, string expected)
        {
            // Joins the texts with spaces, so Forest, Palm, 3 and 4 give "Forest Palm 3 4".
            string[] boxes = { "cbLandType", "cbProp", xBox, yBox };
            Assert.Equal(expected, string.Join(" ", boxes.Select(b => form.Controls[b].Text)));
        }

        string[] Lines()
        {
            // Items keep the text window's order. TextAddListsTheTileAndSpreadsIt expects the
            // newest line first.
            return Find<ListBox>(text, "lstboxTxt").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>
        /// The names of the tiles at a 1-based cell, joined, so that two tiles in one cell show.
        /// </summary>
        string NameAt(int x, int y)
        {
            // Compares 0-based positions, so NameAt(1,1) finds x_pos 0 and y_pos 0. An empty
            // string means no tile is there.
            return string.Join(",", model.landList.Cast<Land>().Where(l => l.x_pos == x - 1 && l.y_pos == y - 1).Select(l => l.name));
        }

        /// <summary>
        /// The middle of a 1-based cell of a window's panel, in the panel's coordinates.
        /// </summary>
        static Point Middle(Control panel, int x, int y)
        {
            // Assumes nine sections. For a 450-pixel panel a cell is 50 wide, and cell (2,3) has
            // its middle at (75,125).
            int cell = panel.Width / 9;
            return new Point(x * cell - cell / 2, y * cell - cell / 2);
        }

        /// <summary>
        /// The colour on screen at the middle of a 1-based cell of a window's panel.
        /// </summary>
        static Color ColorAt(Form form, string panel, int x, int y)
        {
            Control control = form.Controls[panel];
            return ColorAt(control, Middle(control, x, y));
        }

        /// <summary>
        /// The colour on screen at a point of a control, in the control's coordinates.
        /// </summary>
        static Color ColorAt(Control control, Point point)
        {
            // Lets pending paints finish first, because CopyFromScreen reads what is on screen,
            // not the control's state.
            Application.DoEvents();
            using (Bitmap bitmap = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Copies the single screen pixel under the point. Any window covering the
                    // panel there would change the colour read.
                    g.CopyFromScreen(control.PointToScreen(point), Point.Empty, new Size(1, 1));
                }
                return Color.FromArgb(bitmap.GetPixel(0, 0).ToArgb());
            }
        }

        static void AssertColor(Color expected, Color actual)
        {
            // Compares ARGB values, because a named colour such as Color.SandyBrown is not Equal
            // to an unnamed colour with the same channels.
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        /// <summary>
        /// Save runs in the background: waits until TileMap.dat holds the given number of tiles.
        /// </summary>
        static void WaitForSave(int count)
        {
            // Up to 250 tries 20 ms apart, so at least five seconds pass before the test fails.
            for (int tries = 0; tries < 250; tries++)
            {
                try
                {
                    // FileShare.None makes the open fail while another handle still has the file
                    // open. A failed open and a half-written file that cannot be deserialized both
                    // land in the empty catch and are retried.
                    using (FileStream file = File.Open("TileMap.dat", FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        // Returns only on the expected count, so an older file with a different
                        // count keeps the wait going.
                        if (((ArrayList)new BinaryFormatter().Deserialize(file)).Count == count)
                        {
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                }
                Thread.Sleep(20);
            }
            Assert.Fail("TileMap.dat was not saved");
        }

        [Fact]
        public void TextAddListsTheTileAndSpreadsIt()
        {
            // With nothing chosen, Add is expected to list nothing.
            Click(text, "btnAdd");
            Assert.Empty(Lines());

            Add("Soil", 1, 1);
            Assert.Equal(new[] { "Dirt, Soil = (1,1)" }, Lines());
            // Grid arrays are indexed (y-1)*9 + (x-1), so cell (1,1) is index 0.
            Assert.Equal(4, model.DirtGridValues[0]);

            Add("Grass", 2, 1);
            // Grass added at (2,1) is expected to turn the Soil at (1,1) into Grass, and the new
            // line comes first.
            Assert.Equal(new[] { "Dirt, Grass = (2,1)", "Dirt, Grass = (1,1)" }, Lines());
            Assert.Equal(3, model.DirtGridValues[0]);
            Assert.Equal(3, model.DirtGridValues[1]);
        }

        [Fact]
        public void TextSelectingALineFillsTheBoxes()
        {
            Lay("Soil 1 1, Palm 3 4");
            // Index 1 is the Palm, since Lay added it second.
            Find<ListBox>(text, "lstboxTxt").SelectedIndex = 1;
            AssertBoxes(text, "cbX", "cbY", "Forest Palm 3 4");
        }

        [Fact]
        public void TextModifyReplacesTheSelectedLineAndSpreads()
        {
            Lay("Grass 1 1, Soil 1 2");
            // Selects the Grass at (1,1). The Oak chosen next is expected to replace it and to
            // spread to the Soil at (1,2).
            Find<ListBox>(text, "lstboxTxt").SelectedIndex = 0;
            Choose(text, "Oak", 1, 1, "cbX", "cbY");
            Click(text, "btnMod");
            Assert.Equal(new[] { "Forest, Oak = (1,1)", "Forest, Oak = (1,2)" }, Lines());
            // Index 9 is cell (1,2): (2-1)*9 + (1-1).
            Assert.Equal(3, model.TreeGridValues[9]);
        }

        [Fact]
        public void TextDeleteRemovesOnlyTheSelectedLine()
        {
            Lay("Soil 1 1, Desert 5 5");
            Find<ListBox>(text, "lstboxTxt").SelectedIndex = 0;
            Click(text, "btnDelete");
            Assert.Equal(new[] { "Dirt, Desert = (5,5)" }, Lines());
            Assert.Equal(0, model.DirtGridValues[0]);

            // Nothing is selected after the delete, so the second Delete must leave the list
            // unchanged.
            Assert.Equal(-1, Find<ListBox>(text, "lstboxTxt").SelectedIndex);
            Click(text, "btnDelete");
            Assert.Equal(new[] { "Dirt, Desert = (5,5)" }, Lines());
        }

        [Fact]
        public void SaveThenLoadAfterARestartBringsTheMapBackInEveryWindow()
        {
            Lay("Desert 1 1, Salt 5 5");
            Click(text, "btnSave");
            WaitForSave(2);

            // Closes the windows and builds a new model, so only TileMap.dat carries the map
            // across.
            Dispose();
            Start();
            Assert.Empty(Lines());
            // Picks the filter's first layer, so its panel is expected to show the loaded Desert.
            Find<ComboBox>(filter, "cbFilter").SelectedIndex = 0;
            Click(grid, "btnLoad");

            Assert.Equal(new[] { "Dirt, Desert = (1,1)", "Water, Salt = (5,5)" }, Lines());
            AssertColor(Color.SandyBrown, ColorAt(grid, "pnlView", 1, 1));
            AssertColor(Color.SandyBrown, ColorAt(filter, "pnlFilter", 1, 1));
        }

        [Fact]
        public void GridClickFillsTheBoxesFromTheTileThere()
        {
            Lay("Soil 1 1, Desert 2 3");
            // The handler is non-public, so it is called by reflection with a left click at the
            // middle of cell (2,3).
            MethodInfo mouseDown = typeof(ViewFormView).GetMethod("pnlView_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            Point click = Middle(grid.Controls["pnlView"], 2, 3);
            mouseDown.Invoke(grid, new object[] { grid.Controls["pnlView"], new MouseEventArgs(MouseButtons.Left, 1, click.X, click.Y, 0) });
            AssertBoxes(grid, "cbXV", "cbYV", "Dirt Desert 2 3");
        }

        [Fact]
        public void GridModifyChangesTheChosenCellAndSpreads()
        {
            Lay("Fresh 1 1, Fresh 2 1");
            Choose(grid, "Salt", 1, 1, "cbXV", "cbYV");
            Click(grid, "btnMod");
            Assert.Equal("Salt", NameAt(1, 1));
            Assert.Equal("Salt", NameAt(2, 1));
            // Index 1 is cell (2,1), the Fresh neighbour that is expected to have turned Salt.
            Assert.Equal(1, model.SeaGridValues[1]);
        }

        [Fact]
        public void GridDeleteRemovesTheTileAtTheChosenCell()
        {
            Lay("Soil 1 1, Desert 3 4");
            Choose(grid, "Desert", 3, 4, "cbXV", "cbYV");
            Click(grid, "btnDelete");
            Assert.Equal(new[] { "Dirt, Soil = (1,1)" }, Lines());
            // Index 29 is cell (3,4): (4-1)*9 + (3-1).
            Assert.Equal(0, model.DirtGridValues[29]);
        }

        [Fact]
        public void GridPaintsEachTileInItsColourAndEmptyCellsWhite()
        {
            Add("Desert", 1, 1);
            Add("Salt", 5, 5);
            AssertColor(Color.SandyBrown, ColorAt(grid, "pnlView", 1, 1));
            AssertColor(Color.LightSeaGreen, ColorAt(grid, "pnlView", 5, 5));

            Choose(grid, "Desert", 1, 1, "cbXV", "cbYV");
            Click(grid, "btnDelete");
            // Once its tile is deleted, the cell is expected to paint white.
            AssertColor(Color.White, ColorAt(grid, "pnlView", 1, 1));
        }

        [Fact]
        public void GridLinesDivideBothPanelsIntoTheModelsSections()
        {
            Dispose();
            // With four sections on a 400-pixel panel, a cell is 100 wide, and the point (300,50)
            // lies on the third inner vertical line.
            Start(4);
            model.UpdateViews();
            foreach (Control panel in new[] { grid.Controls["pnlView"], filter.Controls["pnlFilter"] })
            {
                // Divides by four, matching Start(4), rather than Middle's nine.
                int cell = panel.Width / 4;
                AssertColor(Color.Black, ColorAt(panel, new Point(3 * cell, cell / 2)));
            }
        }

        [Fact]
        public void FilterShowsOnlyTheChosenLayerAlsoAfterARepaint()
        {
            Add("Desert", 1, 1);
            Add("Oak", 5, 5);
            ComboBox choice = Find<ComboBox>(filter, "cbFilter");

            // Index 0 is expected to show only the Desert, and index 2 only the Oak. Refresh
            // repaints before each read, so the layer must survive a repaint.
            choice.SelectedIndex = 0;
            filter.Controls["pnlFilter"].Refresh();
            AssertColor(Color.SandyBrown, ColorAt(filter, "pnlFilter", 1, 1));
            AssertColor(Color.White, ColorAt(filter, "pnlFilter", 5, 5));

            choice.SelectedIndex = 2;
            filter.Controls["pnlFilter"].Refresh();
            AssertColor(Color.White, ColorAt(filter, "pnlFilter", 1, 1));
            AssertColor(Color.DarkSlateGray, ColorAt(filter, "pnlFilter", 5, 5));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AddAtATakenCellIsRefusedWhateverTheListOrder(bool otherFirst)
        {
            // Runs with the taken cell first and then last in the list. Either way, Grass at (1,1)
            // is expected to be refused and Grass at the free (3,3) accepted.
            Lay(otherFirst ? "Soil 5 5, Soil 1 1" : "Soil 1 1, Soil 5 5");
            Add("Grass", 1, 1);
            Assert.Equal("Soil", NameAt(1, 1));
            Assert.Equal(2, Lines().Length);

            Add("Grass", 3, 3);
            Assert.Equal("Grass", NameAt(3, 3));
        }

        [Theory]
        [InlineData("Cacti", "Grass", false)]
        [InlineData("Cacti", "Desert", true)]
        [InlineData("Cacti", "Soil", true)]
        [InlineData("Palm", "Desert", false)]
        [InlineData("Palm", "Beach", true)]
        [InlineData("Palm", "Soil", true)]
        [InlineData("Oak", "Beach", false)]
        [InlineData("Oak", "Grass", true)]
        [InlineData("Oak", "Soil", true)]
        [InlineData("Desert", "Oak", false)]
        [InlineData("Desert", "Salt", true)]
        public void ChangeKeepsTreesOnTheirOwnGroundOrSoil(string changed, string ground, bool accepted)
        {
            // Lays the ground at (5,5) and an unrelated Salt at (7,7), then asks CanChange about a
            // tile at (5,5). For example, Cacti on Desert or Soil is accepted but on Grass
            // refused.
            Lay(ground + " 5 5, Salt 7 7");
            Assert.Equal(accepted, model.CanChange(Tile(changed, 5, 5)));
        }

        [Fact]
        public void ModifyInEitherWindowKeepsTheTreeRules()
        {
            Lay("Grass 5 5, Soil 7 7");
            // Index 0 is the Grass at (5,5), so the text window's Modify targets it.
            Find<ListBox>(text, "lstboxTxt").SelectedIndex = 0;
            Choose(text, "Cacti", 5, 5, "cbX", "cbY");
            Click(text, "btnMod");
            Assert.Equal("Grass", NameAt(5, 5));

            Choose(grid, "Cacti", 5, 5, "cbXV", "cbYV");
            Click(grid, "btnMod");
            Assert.Equal("Grass", NameAt(5, 5));
        }

        [Theory]
        [InlineData("Soil 2 1, Grass 2 3, Salt 1 2", "Desert", "Desert 2 1, Desert 2 3, Salt 1 2")]
        [InlineData("Fresh 2 1, Soil 1 2", "Beach", "Salt 2 1, Soil 1 2")]
        [InlineData("Desert 2 1, Soil 2 3, Grass 1 2", "Cacti", "Cacti 2 1, Cacti 2 3, Grass 1 2")]
        [InlineData("Beach 2 1, Grass 1 2", "Palm", "Palm 2 1, Grass 1 2")]
        [InlineData("Grass 2 1, Desert 1 2", "Oak", "Oak 2 1, Desert 1 2")]
        [InlineData("Grass 2 1, Oak 1 2, Fresh 3 2, Fresh 4 2, Cacti 2 3", "Salt", "Beach 2 1, Beach 1 2, Salt 3 2, Salt 4 2, Cacti 2 3")]
        [InlineData("Desert 2 1, Cacti 1 2, Salt 3 2, Salt 4 2, Oak 2 3", "Fresh", "Grass 2 1, Desert 1 2, Fresh 3 2, Fresh 4 2, Oak 2 3")]
        public void AddedTileSpreadsToItsNeighbours(string around, string added, string expected)
        {
            // Lays the neighbours directly and adds the centre tile at (2,2) through the text
            // window. Then every cell in the expected list is checked; for example, Beach beside
            // Fresh is expected to turn it Salt, while Soil stays.
            Lay(around);
            Add(added, 2, 2);
            Assert.Equal(added, NameAt(2, 2));
            foreach (string[] t in Parse(expected))
            {
                Assert.Equal(t[0], NameAt(int.Parse(t[1]), int.Parse(t[2])));
            }
        }
    }
}
