/*
 * Delegate signature passing an IPropertyFloorCanvasObject and the MouseEventArgs of the click.
 */
using System.Windows.Forms;
using ElteRio.LinkedPOS;

public delegate void PropertyFloorCanvasObjectRightClick(IPropertyFloorCanvasObject _FloorObject, MouseEventArgs e);
