/*
 * Turns an enObjectType value into a new instance of the matching label type, using one switch per
 * overload over the same eight cases. Two overloads build canvas controls bound to a
 * LabelDrawingCanvasControl at a position. One lets each control construct itself without a model.
 * The other wraps an existing ILabelObject after casting it to the concrete model type. The third
 * overload builds only a bare model object with no canvas. Any enum value that matches no case
 * yields null from every overload.
 */
using ElteRio.Barcoder;
using ElteRio.Barcoder.BarcodeDesigner;


namespace ElteRio.Barcoder
{
    public static class LabelObjectFactory
    {
        /// <summary>
        /// Builds a new control for _ObjectType on the given canvas at (_X, _Y), which defaults to
        /// (0, 0). The result starts as null and is returned unchanged when no case matches, so
        /// callers must check for null.
        /// </summary>
        public static ILabelCanvasObject CreateObject(LabelDrawingCanvasControl _LabelDrawingCanvasControl, enObjectType _ObjectType, int _X = 0, int _Y = 0)
        {
            ILabelCanvasObject result = null;
            switch (_ObjectType)
            {
                case enObjectType.Barcode:
                    result = new BarcodeControl(_LabelDrawingCanvasControl, _X, _Y);
                    break;
                case enObjectType.Text:
                    result = new TextControl(_LabelDrawingCanvasControl, _X, _Y);
                    break;
                case enObjectType.Rectangle:
                    result = new RectangleControl(_LabelDrawingCanvasControl, _X, _Y);
                    break;
                case enObjectType.Oval:
                    result = new OvalControl(_LabelDrawingCanvasControl, _X, _Y);
                    break;
                case enObjectType.LineHorizontal:
                    result = new LineHorizontalControl(_LabelDrawingCanvasControl, _X, _Y);
                    break;
                case enObjectType.LineVertical:
                    result = new LineVerticalControl(_LabelDrawingCanvasControl, _X, _Y);
                    break;
                case enObjectType.Image:
                    result = new ImageControl(_LabelDrawingCanvasControl, _X, _Y);
                    break;
                case enObjectType.Field:
                    result = new FieldControl(_LabelDrawingCanvasControl, _X, _Y);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Wraps an already existing model in a new control, for example when a stored label is
        /// shown again on a canvas. Both _ObjectType and the model's real type decide which
        /// constructor receives what.
        /// </summary>
        public static ILabelCanvasObject CreateObject(LabelDrawingCanvasControl _LabelDrawingCanvasControl, ILabelObject _LabelObject, enObjectType _ObjectType, int _X = 0, int _Y = 0)
        {
            ILabelCanvasObject result = null;
            switch (_ObjectType)
            {
                case enObjectType.Barcode:
                    // Each case casts with `as`, so a mismatch such as a TextObject passed with
                    // enObjectType.Barcode does not throw here. Instead the constructor receives
                    // null in place of the model.
                    result = new BarcodeControl(_LabelDrawingCanvasControl, _LabelObject as BarcodeObject, _X, _Y);
                    break;
                case enObjectType.Text:
                    result = new TextControl(_LabelDrawingCanvasControl, _LabelObject as TextObject, _X, _Y);
                    break;
                case enObjectType.Rectangle:
                    result = new RectangleControl(_LabelDrawingCanvasControl, _LabelObject as RectangleObject, _X, _Y);
                    break;
                case enObjectType.Oval:
                    result = new OvalControl(_LabelDrawingCanvasControl, _LabelObject as OvalObject, _X, _Y);
                    break;
                case enObjectType.LineHorizontal:
                    result = new LineHorizontalControl(_LabelDrawingCanvasControl, _LabelObject as LineHorizontalObject, _X, _Y);
                    break;
                case enObjectType.LineVertical:
                    result = new LineVerticalControl(_LabelDrawingCanvasControl, _LabelObject as LineVerticalObject, _X, _Y);
                    break;
                case enObjectType.Image:
                    result = new ImageControl(_LabelDrawingCanvasControl, _LabelObject as ImageObject, _X, _Y);
                    break;
                case enObjectType.Field:
                    result = new FieldControl(_LabelDrawingCanvasControl, _LabelObject as FieldObject, _X, _Y);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Creates a new model of the requested type using its parameterless constructor, with no
        /// canvas or control attached. An unmatched enum value returns null, just as the control
        /// overloads do.
        /// </summary>
        public static ILabelObject CreateObject(enObjectType _ObjectType, int _X = 0, int _Y = 0)
        {
            {
                ILabelObject result = null;
                switch (_ObjectType)
                {
                    case enObjectType.Barcode:
                        result = new BarcodeObject();
                        break;
                    case enObjectType.Text:
                        result = new TextObject();
                        break;
                    case enObjectType.Rectangle:
                        result = new RectangleObject();
                        break;
                    case enObjectType.Oval:
                        result = new OvalObject();
                        break;
                    case enObjectType.LineHorizontal:
                        result = new LineHorizontalObject();
                        break;
                    case enObjectType.LineVertical:
                        result = new LineVerticalObject();
                        break;
                    case enObjectType.Image:
                        result = new ImageObject();
                        break;
                    case enObjectType.Field:
                        result = new FieldObject();
                        break;
                }
                // The returned object is a fresh instance on every call and is not shared or
                // cached by the factory.
                return result;
            }
        }
    }
}
