/*
 * Declares RefreshView, which ViewFormView implements to repaint its map grid.
 */
namespace PriteRia_LandEditer
{
    public interface EditerView
    {

        void RefreshView();
    }
}
