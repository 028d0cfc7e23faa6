/*
 * Two states for a document pane: normal, or drawing a mask.
 */
namespace QuickPixelizer
{
    internal enum DocumentPaneState
    {
        Normal,
        DrawMask,
    }
}
