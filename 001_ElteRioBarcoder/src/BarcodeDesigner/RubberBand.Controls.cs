namespace ElteRio.Barcoder.BarcodeDesigner
{
    public partial class RubberBand
    {
        /// <summary>
        /// Called while a left or top handle is dragged: the object moves by that step's pixel
        /// change. Each canvas object overrides this with its own handling.
        /// </summary>
        protected virtual void MoveControl(Band _Band, MouseTracker _MouseTrace)
        {
            SetLocation(Location.X + _MouseTrace.MousePositionChangeX, Location.Y + _MouseTrace.MousePositionChangeY);
        }

        /// <summary>
        /// Called while MiddleBot, RightMid or RightBot is dragged: the object grows or shrinks by
        /// that step's pixel change along the handle's axes.
        /// </summary>
        protected virtual void ResizeControl(Band _Band, MouseTracker _MouseTrace)
        {
            switch (_Band.BandType)
            {
                case enRubberBandType.RightMid:
                    SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height);
                    break;
                case enRubberBandType.MiddleBot:
                    SetSize(Size.Width, Size.Height + _MouseTrace.MousePositionChangeY);
                    break;
                case enRubberBandType.RightBot:
                    SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height + _MouseTrace.MousePositionChangeY);
                    break;
            }
        }
    }
}
