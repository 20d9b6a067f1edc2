/*
 * Defines the abstract base for one placed piece of land. It stores a type, a name, a zero-based
 * grid position and a size that defaults to 100 by 100, and it leaves drawing and every property
 * to subclasses.
 */
using System;
using System.Drawing;

namespace PriteRia_LandEditer
{
    [Serializable]
    public abstract class Land
    {
        protected string landName;
        protected string typeName;
        protected int x;
        protected int y;
        protected int width = 100;
        protected int height = 100;

        public abstract void Display(Graphics g);
        public Land(string type, string name, int X, int Y)
        {
           typeName = type;
           landName = name;
           x = X;
           y = Y;
        }

        public string Position()
        {
            // Shows the position one-based, so x 0 and y 2 read "(1,3)".
            return "(" + (1 +x).ToString() + "," + (1+ y).ToString() + ")"; 
        }

        public abstract int x_pos { get; set; }
        public abstract int y_pos { get; set; }
        public abstract int land_width { get; set; }
        public abstract int land_height { get; set; }
        public abstract string name { get; set; }
        public abstract string type { get; set; }
    }
}
