using System.Linq;
using System.Xml.Serialization;

namespace PriteRia_LandEditer
{
    /// <summary>
    /// EditController keeps track of the editer views the program
    /// currently has open and updates them when changes occur.
    /// </summary>
    public class EditController
    {
        /// <summary>
        /// This array holds the list of current editer views on the screen
        /// </summary>
        private System.Collections.ArrayList ViewList;

        /// <summary>
        /// THe constructor exsists only to initialize the array
        /// </summary>
        public EditController()
        {
            // The list starts empty, so UpdateViews does nothing until a view is added.
            ViewList = new System.Collections.ArrayList();
        }

        /// <summary>
        /// This can be called to add a new view to the list of Views
        /// </summary>
        /// <param name="aView"></param>
        public void AddView(EditerView aView)
        {
            // The same view can be added twice and will then refresh twice.
            ViewList.Add(aView);
        }

        /// <summary>
        /// This is going to run through the list and update them when changes occur
        /// </summary>
        public void UpdateViews()
        {
            // Copying to a typed array first means a view that adds another view while refreshing
            // cannot break the loop, and any entry that is not an EditerView throws an
            // InvalidCastException here.
            EditerView[] list = (EditerView[])ViewList.ToArray(typeof(EditerView));
            foreach (EditerView entries in list){
                entries.RefreshView();
            }
        }

    }
}
