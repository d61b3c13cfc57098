/*
 * Contract for an object on the label canvas: it wraps a data object, draws itself, moves and
 * resizes, answers hit tests and can be activated or deactivated.
 */
using System.Drawing;

namespace ElteRio.Barcoder
{
    public interface ILabelCanvasObject
    {
        event LabelCanvasObjectActivated OnLabelCanvasObjectActivated;

        ILabelObject LabelObject { get; }

        void Draw(Graphics Gfx);
        void SetLocation(int _X, int _Y);
        void MoveLocationByPixels(int _XPixels, int _YPixels);
        void SetSize(int _WIDTH, int _HEIGHT);
        void ResizeByPixels(int _WIDTHPixels, int _HEIGHTPixels);
        
        bool HitTest(int _X, int _Y);

        void Activate();
        void Deactivate();
    }
}
