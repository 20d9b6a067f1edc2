using System;
using System.Windows.Forms;

namespace PriteRia_LandEditer
{
    /// <summary>
    /// Starts the editor: one controller and one model, shared by the three views.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            EditController controller = new EditController();
            EditModel model = new EditModel(controller);

            // Each view gets the model before it shows, since its Load handler reads Sections.
            ViewFormText textView = new ViewFormText();
            textView.myModel = model;
            controller.AddView(textView);

            ViewFormView gridView = new ViewFormView();
            gridView.MyModel = model;
            controller.AddView(gridView);

            ViewFormFilter filterView = new ViewFormFilter();
            filterView.MyModel = model;
            controller.AddView(filterView);

            gridView.Show();
            filterView.Show();
            Application.Run(textView);
        }// end of Main
    }
}
