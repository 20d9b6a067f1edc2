/*
 * Serializable Land subtype for water cells, recording a WaterType of Salt or Fresh alongside the
 * name, kind and position that Land handles. Each overridden property reads and writes a field
 * inherited from Land without checks, so any value, including negatives or null strings, is stored
 * as given. Display draws nothing; the editor's panel colors water cells from the model's sea
 * codes.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;

namespace PriteRia_LandEditer
{
    [Serializable]
    class Water : Land
    {
        public enum WaterType { Salt, Fresh};
        /// <summary>
        /// Set only by the constructor; no property exposes it.
        /// </summary>
        private WaterType water;
        public Water(string basetype, string landName, int X, int Y, WaterType type) :
            base(basetype, landName, X, Y)
        {
            water = type;
        }

        public override int land_height
        {
            get
            {
                return height;
            }

            set
            {
                height = value;
            }
        }

        public override int land_width
        {
            get
            {
                return width;
            }

            set
            {
                width = value;
            }
        }

        public override string name
        {
            get
            {
                return landName;
            }

            set
            {
                landName = value;
            }
        }

        public override int x_pos
        {
            get
            {
                return x;
            }

            set
            {
                x = value;
            }
        }

        public override int y_pos
        {
            get
            {
                return y;
            }

            set
            {
                y = value;
            }
        }

        public override string type
        {
            get
            {
                return typeName;
            }

            set
            {
                typeName = value;
            }
        }

        public override void Display(Graphics g)
        {
        }



    }
}
