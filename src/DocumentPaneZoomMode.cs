/*
 * How a document pane picks its zoom: fit the control, or use a set rate.
 */
namespace QuickPixelizer
{
    internal enum DocumentPaneZoomMode
    {
        FitToControl,
        SpecifyZoomRate,
    }
}
