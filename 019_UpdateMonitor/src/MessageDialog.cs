using System;
using System.Drawing;
using System.Windows.Forms;

namespace UpdateMonitor
{
    /// <summary>
    /// Message box of this tool: icon and buttons follow the message type, button texts come from CAppConfig.
    /// </summary>
    public class MessageDialog : Form
    {
        private PictureBox picIcon;
        private Label lblMessage;
        private FlowLayoutPanel pnlButtons;

        public MessageDialog(enMessageType _MessageType, string _MessageText, string _MessageTitle)
        {
            if (string.Compare(CAppConfig.RIGHTTOLEFT, "Yes", true) == 0 || string.Compare(CAppConfig.RIGHTTOLEFT, "True", true) == 0)
            {
                this.RightToLeftLayout = true;
                this.RightToLeft = RightToLeft.Yes;
            }

            InitializeComponent();

            this.Text = _MessageTitle;
            lblMessage.Text = _MessageText;

            switch (_MessageType)
            {
                case enMessageType.Question:
                    picIcon.Image = SystemIcons.Question.ToBitmap();
                    AddButton(CAppConfig.BTN_NO, DialogResult.No);
                    AcceptButton = AddButton(CAppConfig.BTN_YES, DialogResult.Yes);
                    break;
                case enMessageType.Retry:
                    picIcon.Image = SystemIcons.Warning.ToBitmap();
                    CancelButton = AddButton(CAppConfig.BTN_CANCEL, DialogResult.Cancel);
                    AcceptButton = AddButton(CAppConfig.BTN_RETRY, DialogResult.Retry);
                    break;
                default:
                    picIcon.Image = (_MessageType == enMessageType.Error ? SystemIcons.Error : _MessageType == enMessageType.Warning ? SystemIcons.Warning : SystemIcons.Information).ToBitmap();
                    AcceptButton = AddButton(CAppConfig.BTN_OK, DialogResult.OK);
                    break;
            }

            ActiveControl = (Button)AcceptButton;
        }

        public static DialogResult Show(enMessageType _MessageType, string _MessageText, string _MessageTitle)
        {
            using (MessageDialog newMessageDialog = new MessageDialog(_MessageType, _MessageText, _MessageTitle))
            {
                return newMessageDialog.ShowDialog();
            }
        }

        private Button AddButton(string _Text, DialogResult _DialogResult)
        {
            Button newButton = new Button { Text = _Text, DialogResult = _DialogResult, Size = new Size(100, 26), UseVisualStyleBackColor = true };
            pnlButtons.Controls.Add(newButton);
            return newButton;
        }

        private void InitializeComponent()
        {
            this.picIcon = new PictureBox();
            this.lblMessage = new Label();
            this.pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new Point(15, 15);
            this.picIcon.Size = new Size(32, 32);
            this.picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMessage.Location = new Point(60, 15);
            this.lblMessage.Size = new Size(300, 70);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Size = new Size(374, 36);
            this.pnlButtons.Padding = new Padding(5, 2, 5, 2);
            // 
            // MessageDialog
            // 
            this.ClientSize = new Size(374, 130);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
