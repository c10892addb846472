/*
 * Lists the zoom choices for a print preview.
 */
namespace CoolPrintPreview
{
    enum ZoomMode  { ActualSize, FullPage, PageWidth, TwoPages, Custom };
}
