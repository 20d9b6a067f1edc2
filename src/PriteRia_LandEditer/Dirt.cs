using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace PriteRia_LandEditer
{
    /// <summary>
    /// Serializable lets a saved level store each dirt piece by value, and the Land base type must
    /// be serializable too or saving fails at run time.
    /// </summary>
    [Serializable]
    class Dirt : Land
    {
        /// <summary>
        /// The dirt varients of dirt
        /// </summary>
        public enum DirtType { Desert,Beach,Grass,Soil}

        /// <summary>
        /// Holds the type
        /// </summary>
        private DirtType dirt;

        /// <summary>
        /// THe constructor for dirt is going to take in the inherited constructos
        /// as well as their own
        /// </summary>
        /// <param name="basetype"></param>
        /// <param name="landName"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="type"></param>
        public Dirt(string basetype, string landName, int X, int Y, DirtType type) : base(basetype, landName, X, Y)
        {
            // The dirt kind is kept only here; no property in this class exposes or changes it
            // after construction.
            dirt = type;
        }

        /// <summary>
        /// Getter and Setter for the height
        /// </summary>
        public override int land_height { get => height; set => height = value; }

        /// <summary>
        /// Getter and setter for the width
        /// </summary>
        public override int land_width { get => width; set => width = value; }

        /// <summary>
        /// The getter and setter for the name
        /// </summary>
        public override string name { get => landName; set => landName = value; }

        /// <summary>
        /// The getter and setter for the type of object this is
        /// </summary>
        public override string type { get => typeName; set => typeName = value; }

        /// <summary>
        /// Getter and setter for X
        /// </summary>
        public override int x_pos { get => x; set => x = value; }

        /// <summary>
        /// Getter and setter for Y
        /// </summary>
        public override int y_pos { get => y; set => y = value; }

        /// <summary>
        /// Dirt draws nothing itself, because the windows paint the cells from the model's grids
        /// </summary>
        public override void Display(Graphics g)
        {
        }
    }
}
