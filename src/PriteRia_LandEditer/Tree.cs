/*
 * A concrete land piece that adds a tree kind to the base fields. Each abstract property reads and
 * writes the matching protected base field directly, so setting a property changes the shared base
 * state.
 */
using System;
using System.Drawing;

namespace PriteRia_LandEditer
{
    [Serializable]
    class Tree : Land
    {
        public enum TreeType
        {
            Cacti, Palm, Oak
        }

        /// <summary>
        /// Set only by the constructor; no member shown here reads it afterwards.
        /// </summary>
        private TreeType tree;

        public Tree(string basetype, string landName, int X, int Y, TreeType type) : base (basetype, landName, X, Y)
        {
            tree = type;
        }

        /// <summary>
        /// Starts at the base default of 100 until it is set.
        /// </summary>
        public override int land_height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public override int land_width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        public override string name
        {
            get
            {
                return this.landName;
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
                return this.x;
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
                return this.y;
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
                return this.typeName;
            }
            set
            {
                typeName = value;
            }
        }

        /// <summary>
        /// Draws nothing, so a Tree gives no visual output through this method.
        /// </summary>
        public override void Display(Graphics g)
        {
        }
    }
}
