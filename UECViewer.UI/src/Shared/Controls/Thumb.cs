/*
 * Tells apart the two thumbs, Left and Right, as a two-value choice.
 */
namespace UECViewer.UI.Shared.Controls;

public enum Thumb
{
    Left,
    Right
}
