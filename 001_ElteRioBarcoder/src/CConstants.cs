using System.Drawing;
using System.Windows;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// Contains all constants in the application.
    /// </summary>
    public static class CConstants
    {
        /// <summary>
        /// Full name of the app.
        /// </summary>
        public static readonly string ApplicationName = "ElteRio Barcoder";

        /// <summary>
        /// Application version.
        /// </summary>
        public static readonly System.Version Version = new System.Version("1.0.0.0");

        #region Files

        /// <summary>
        /// Label file name extension.
        /// </summary>
        public const string LABEL_FILE_EXTENSION = "abclbl";

        /// <summary>
        /// Filter string in the format used by file dialogs: the description, then the pattern,
        /// split by a pipe.
        /// </summary>
        public const string LABEL_FILES_FILTER = "ABC Labels (*.abclbl)|*.abclbl;";

        #endregion

        #region LabelCanvasControl

        /// <summary>
        /// Min Width of the label object.
        /// </summary>
        public const int LABEL_CANVAS_CONTROL_MIN_WIDTH = 10;

        /// <summary>
        /// Min Hight of the label object.
        /// </summary>
        public const int LABEL_CANVAS_CONTROL_MIN_HIGHT = 10;

        /// <summary>
        /// Size in pixels of the rulers drawn along the canvas edges.
        /// </summary>
        public const int RULER_WIDTH = 20;

        public const int RULER_HEIGHT = 20;

        /// <summary>
        /// These offsets match the Point offset that the painting code uses to place the label on
        /// the canvas.
        /// </summary>
        public const int OffsetX = 40;

        public const int OffsetY = 40;

        /// <summary>
        /// Move by pixels.
        /// </summary>
        public const int MoveControlByPixels = 1;

        /// <summary>
        /// Resize by pixels.
        /// </summary>
        public const int ResizeControlByPixels = 1;

        #endregion

        #region Label Sizes

        /// <summary>
        /// LabelCanvasControl Label Default Width.
        /// </summary>
        public const float LABEL_DEFAULT_WIDTH = 3;

        /// <summary>
        /// LabelCanvasControl Label Default Hight.
        /// </summary>
        public const float LABEL_DEFAULT_HIGHT = 1.5f;
        
        #endregion

        #region Objects sizes

        #region Rectangle

        /// <summary>
        /// Rectangle Default Width.
        /// </summary>
        public const int RECTANGLE_DEFAULT_WIDTH = 100;

        /// <summary>
        /// Rectangle Default Hight.
        /// </summary>
        public const int RECTANGLE_DEFAULT_HIGHT = 50;

        #endregion

        #region Oval

        /// <summary>
        /// Oval Default Width.
        /// </summary>
        public const int OVAL_DEFAULT_WIDTH = 100;

        /// <summary>
        /// Oval Default Hight.
        /// </summary>
        public const int OVAL_DEFAULT_HIGHT = 80;

        #endregion

        #region Horizontal Line

        /// <summary>
        /// Line Horizontal Default Width.
        /// </summary>
        public const int LINEHOR_DEFAULT_WIDTH = 150;

        /// <summary>
        /// Line Horizontal Default Hight.
        /// </summary>
        public const int LINEHOR_DEFAULT_HIGHT = 3;

        #endregion

        #region Vertical Line

        /// <summary>
        /// Line Vertical Default Width.
        /// </summary>
        public const int LINEVER_DEFAULT_WIDTH = 3;

        /// <summary>
        /// Line Vertical Default Hight.
        /// </summary>
        public const int LINEVER_DEFAULT_HIGHT = 100;

        #endregion

        #region Image

        /// <summary>
        /// Image Default Width.
        /// </summary>
        public const int IMAGE_DEFAULT_WIDTH = 75;

        /// <summary>
        /// Image Default Hight.
        /// </summary>
        public const int IMAGE_DEFAULT_HIGHT = 75;

        #endregion

        #region Text

        /// <summary>
        /// Text Default Width.
        /// </summary>
        public const int TEXT_DEFAULT_WIDTH = 150;

        /// <summary>
        /// Text Default Hight.
        /// </summary>
        public const int TEXT_DEFAULT_HIGHT = 22;

        #endregion

        #region Barcode

        /// <summary>
        /// Barcode Default Width.
        /// </summary>
        public const int BARCODE_DEFAULT_WIDTH = 200;

        /// <summary>
        /// Barcode Default Hight.
        /// </summary>
        public const int BARCODE_DEFAULT_HIGHT = 50;

        #endregion

        #region Field

        /// <summary>
        /// Field Default Width.
        /// </summary>
        public const int FIELD_DEFAULT_WIDTH = 200;

        /// <summary>
        /// Field Default Hight.
        /// </summary>
        public const int FIELD_DEFAULT_HIGHT = 22;

        #endregion

        #endregion

   
    }
}
