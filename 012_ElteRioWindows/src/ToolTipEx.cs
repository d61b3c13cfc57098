using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// Balloon tool tip with a title and an icon, set once and used for every control given text
    /// through SetBalloonText.
    /// </summary>
    public class ToolTipEx : ToolTip
    {
        public enum BalloonIcons
        {
            None = ToolTipIcon.None,
            Info = ToolTipIcon.Info,
            Warning = ToolTipIcon.Warning,
            Error = ToolTipIcon.Error
        }

        public ToolTipEx()
        {
            IsBalloon = true;
        }

        public BalloonIcons Icon
        {
            get { return (BalloonIcons)ToolTipIcon; }
            set { ToolTipIcon = (ToolTipIcon)value; }
        }

        public string Title
        {
            get { return ToolTipTitle; }
            set { ToolTipTitle = value; }
        }

        public void SetBalloonText(Control _Control, string _Text)
        {
            SetToolTip(_Control, _Text);
        }
    }
}
