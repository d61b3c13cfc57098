/*
 * A WinForms user control that shows a one-line delivery address summary and the rider's name for
 * an order, and opens a DeliveryDetailsDialog where the user picks or edits them. The customer,
 * address, details and order number are held in private fields. Setting OrderDeliveryAddress or
 * OrderDeliveryDetails rebuilds both labels through SetProperties. The browse button seeds the
 * dialog from those fields, copies the dialog's values back only when it closes with OK and both
 * address and details are set, then raises _TextChanged. The dialog's print and send events are
 * re-raised from this control, and _ViewSize reapplies fonts and column sizes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class DeliverySelectionControl : UserControl
    {
        /// <summary>
        /// The setter always calls SetViewSize, even when the value is unchanged, so every
        /// assignment builds new Font objects and a resized button image.
        /// </summary>
        public virtual enSize _ViewSize
        {
            get
            {
                return m_ViewSize;
            }
            set
            {
                m_ViewSize = value;
                SetViewSize();
            }
        }
        [Browsable(false)]
        public VMAccounts Customer
        {
            // Unlike the address and details setters, this setter does not refresh the labels.
            get { return m_Customer; }
            set { m_Customer = value; }
        }
        [Browsable(false)]
        public VMOrderDeliveryAddress OrderDeliveryAddress
        {
            get { return m_OrderDeliveryAddress; }
            // SetProperties rebuilds both labels from both fields, so setting only the address
            // still redraws the rider line from the current details.
            set
            {
                m_OrderDeliveryAddress = value;
                SetProperties();
            }
        }
        [DefaultValue(null)]
        public VMOrderDeliveryDetails OrderDeliveryDetails
        {
            get { return m_OrderDeliveryDetails; }
            set
            {
                m_OrderDeliveryDetails = value;
                SetProperties();
            }
        }
        [Browsable(false)]
        public string DeliveryOrderNumber
        {
            get { return m_DeliveryOrderNumber; }
            set { m_DeliveryOrderNumber = value; }
        }
        /// <summary>
        /// Returns the formatted label text built by SetProperties, not the raw address fields. It
        /// is empty when the label is null or nothing has been set.
        /// </summary>
        public string DeliveryAddress
        {
            get
            {
                if (lblDeliveryAddress != null)
                {
                    return lblDeliveryAddress.Text;
                }

                return string.Empty;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected enSize m_ViewSize = enSize._10;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Customer = new VMAccounts(POSConstants.ACCOUNT_Walk_In_Customer);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMOrderDeliveryAddress m_OrderDeliveryAddress;
        private VMOrderDeliveryDetails m_OrderDeliveryDetails;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DeliveryOrderNumber = string.Empty;
        
        /// <summary>
        /// A badge that Load places inside the browse button. A mouse-up on it raises
        /// OnPrintDeliveryOrder directly, without opening the dialog.
        /// </summary>
        protected CNotification lblShortCutCtrlRInvoicePrint = new CNotification { Text = "Ctrl+R", MouseHoverTracking = true };

        private IContainer components;
        private PanelEx pnlDeliveryWrapper;
        private Button btnBrowseAddress;
        private TableLayoutPanelEx tblDeliveryWrapper;
        public Label lblDeliveryAddress;
        private TableLayoutPanel tblAddressNameWrapper;
        public Label lblDeliveryRider;

        public event EventHandler OnPrintDeliveryOrder;
        public event EventHandler OnSendOrderForDelivery;

        public DeliverySelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reset runs first, which clears the designer's "..." placeholder. Any address or details
        /// assigned before Load are dropped as well.
        /// </summary>
        private void DeliverySelectionControl_Load(object sender, EventArgs e)
        {
            Reset();

            // The designer text "ADDRESS" is used as the locale key for the button caption.
            btnBrowseAddress.Text = CLocale.GetTextByName(btnBrowseAddress.Text);

            this.btnBrowseAddress.Controls.Add(this.lblShortCutCtrlRInvoicePrint);
            this.lblShortCutCtrlRInvoicePrint.Location = new System.Drawing.Point(3, 3);
            this.lblShortCutCtrlRInvoicePrint.BringToFront();

            // The badge is the sender, and its MouseEventArgs are passed on unchanged.
            lblShortCutCtrlRInvoicePrint.MouseUp += delegate (object sndr, MouseEventArgs evt)
            {
                if (OnPrintDeliveryOrder != null)
                {
                    OnPrintDeliveryOrder.Invoke(sndr, evt);
                }
            };
        }
        private void btnBrowseAddress_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current field values and is disposed when the using block
            // ends.
            using (DeliveryDetailsDialog dlg = new DeliveryDetailsDialog
            {
                Customer = m_Customer,
                OrderDeliveryAddress = m_OrderDeliveryAddress,
                OrderDeliveryDetails = m_OrderDeliveryDetails,
                DeliveryOrderNumber = m_DeliveryOrderNumber
            })
            {
                // The dialog's values are copied into the fields before forwarding, so print
                // handlers reading this control's properties see the dialog's current state. The
                // labels are not refreshed here, and the copied values stay even if the dialog is
                // later cancelled.
                dlg.OnPrintDeliveryOrder += delegate (object sndr, EventArgs evt)
                {
                    m_Customer = dlg.Customer;
                    m_OrderDeliveryAddress = dlg.OrderDeliveryAddress;
                    m_OrderDeliveryDetails = dlg.OrderDeliveryDetails;
                    m_DeliveryOrderNumber = dlg.DeliveryOrderNumber;

                    if (OnPrintDeliveryOrder != null)
                    {
                        OnPrintDeliveryOrder.Invoke(sndr, evt);
                    }
                };

                // Forwarded as-is, with no copying of the dialog's state.
                dlg.OnSendOrderForDelivery += delegate (object sndr, EventArgs evt)
                {
                    if (OnSendOrderForDelivery != null)
                    {
                        OnSendOrderForDelivery.Invoke(sndr, evt);
                    }
                };

                // The parent form is the dialog's owner. Any result other than OK leaves the
                // fields unchanged, apart from what a print has already copied.
                if (dlg.ShowDialog(this.FindForm()) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // The address and the details must both be non-null to accept the selection.
                // Otherwise nothing is copied and _TextChanged is not raised.
                if (dlg.OrderDeliveryAddress == null)
                {
                    return;
                }

                if (dlg.OrderDeliveryDetails == null)
                {
                    return;
                }

                m_Customer = dlg.Customer;
                m_OrderDeliveryAddress = dlg.OrderDeliveryAddress;
                m_OrderDeliveryDetails = dlg.OrderDeliveryDetails;
                m_DeliveryOrderNumber = dlg.DeliveryOrderNumber;
                SetProperties();

                // Raised only after an accepted selection, with this control as the single
                // argument.
                if (_TextChanged != null)
                {
                    _TextChanged(this);
                }
            }
        }

        /// <summary>
        /// Both labels are blanked first, so a null address or null details leaves that line empty.
        /// </summary>
        private void SetProperties()
        {
            lblDeliveryAddress.Text = "";
            lblDeliveryRider.Text = "";

            if (m_OrderDeliveryAddress != null)
            {
                var sb = new StringBuilder();

                // Each non-blank part is appended as "localized name : value," in this order. For
                // example, a flat "A" and a city "B" give "<FLAT_OR_HOUSE text> : A,<CITY text> :
                // B,". Parts are not separated by spaces, and the text keeps a trailing comma.
                if (!string.IsNullOrWhiteSpace(m_OrderDeliveryAddress.FlatOrHouse))
                {
                    sb.AppendFormat("{0} : {1},", CLocale.GetTextByName("FLAT_OR_HOUSE"), m_OrderDeliveryAddress.FlatOrHouse);
                }
                if (!string.IsNullOrWhiteSpace(m_OrderDeliveryAddress.AreaOrBlock))
                {
                    sb.AppendFormat("{0} : {1},", CLocale.GetTextByName("AREA_OR_BLOCK"), m_OrderDeliveryAddress.AreaOrBlock);
                }
                if (!string.IsNullOrWhiteSpace(m_OrderDeliveryAddress.Address))
                {
                    sb.AppendFormat("{0} : {1},", CLocale.GetTextByName("ADDRESS"), m_OrderDeliveryAddress.Address);
                }
                if (!string.IsNullOrWhiteSpace(m_OrderDeliveryAddress.City))
                {
                    sb.AppendFormat("{0} : {1},", CLocale.GetTextByName("CITY"), m_OrderDeliveryAddress.City);
                }
                if (!string.IsNullOrWhiteSpace(m_OrderDeliveryAddress.StateOrProvince))
                {
                    sb.AppendFormat("{0} : {1},", CLocale.GetTextByName("STATE_OR_PROVINCE"), m_OrderDeliveryAddress.StateOrProvince);
                }
                if (!string.IsNullOrWhiteSpace(m_OrderDeliveryAddress.ZipCode))
                {
                    sb.AppendFormat("{0} : {1},", CLocale.GetTextByName("ZIP_POSTAL_CODE"), m_OrderDeliveryAddress.ZipCode);
                }
                if (!string.IsNullOrWhiteSpace(m_OrderDeliveryAddress.CountryName))
                {
                    sb.AppendFormat("{0} : {1},", CLocale.GetTextByName("COUNTRY"), m_OrderDeliveryAddress.CountryName);
                }

                lblDeliveryAddress.Text = sb.ToString();

                // These three steps only discard the builder after its text has been copied to the
                // label.
                sb.Clear();
                sb.Length = 0;
                sb = null;
            }

            if (m_OrderDeliveryDetails != null)
            {
                // The rider line shows the name of whoever the details record as the deliverer.
                lblDeliveryRider.Text = m_OrderDeliveryDetails.DeliveredByFullName;
            }
        }
        /// <summary>
        /// The shortcut font and the button image size come from CLayoutConstants for the current
        /// size. The switch then sets the button column width, the rider row height and the three
        /// fonts.
        /// </summary>
        private void SetViewSize()
        {
            this.lblShortCutCtrlRInvoicePrint.Font = CLayoutConstants.GetShortcutFont(_ViewSize);

            btnBrowseAddress.Image = CImageUtility.ResizeImage(Properties.Resources.home_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));

            switch (_ViewSize)
            {
                case enSize._8:
                    tblDeliveryWrapper.ColumnStyles[1].Width = 155f;
                    tblAddressNameWrapper.RowStyles[1].Height = 15f;
                    btnBrowseAddress.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryAddress.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryRider.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    break;
                case enSize._9:
                    tblDeliveryWrapper.ColumnStyles[1].Width = 160f;
                    tblAddressNameWrapper.RowStyles[1].Height = 15f;
                    btnBrowseAddress.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryAddress.Font = new Font("Microsoft Sans Serif", 11.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryRider.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    break;
                // The default branch handles _10 and any value not listed. It sits between _9 and
                // _11, but a switch picks its branch by value, so the order does not matter.
                default:
                    tblDeliveryWrapper.ColumnStyles[1].Width = 165f;
                    tblAddressNameWrapper.RowStyles[1].Height = 15f;
                    btnBrowseAddress.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryAddress.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryRider.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    break;
                case enSize._11:
                    tblDeliveryWrapper.ColumnStyles[1].Width = 168f;
                    tblAddressNameWrapper.RowStyles[1].Height = 17f;
                    btnBrowseAddress.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryAddress.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryRider.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    break;
                case enSize._12:
                    tblDeliveryWrapper.ColumnStyles[1].Width = 171f;
                    tblAddressNameWrapper.RowStyles[1].Height = 19f;
                    btnBrowseAddress.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryAddress.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    lblDeliveryRider.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    break;
            }
        }

        /// <summary>
        /// Reset does not raise _TextChanged, and it leaves the view size unchanged.
        /// </summary>
        public void Reset()
        {
            this.lblDeliveryAddress.Text = "";
            this.lblDeliveryRider.Text = "";

            m_Customer = new VMAccounts(POSConstants.ACCOUNT_Walk_In_Customer);
            m_OrderDeliveryAddress = null;
            m_OrderDeliveryDetails = null;
            m_DeliveryOrderNumber = null;
        }

        /// <summary>
        /// Invoked only from btnBrowseAddress_Click, with the control itself as the argument.
        /// </summary>
        public event BrowseDeliveryClickHandler _TextChanged;

        /// <summary>
        /// Disposing the container releases the components registered with it, such as
        /// tblDeliveryWrapper.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 1 of tblDeliveryWrapper holds the browse button, and row 1 of
        /// tblAddressNameWrapper holds the rider label. SetViewSize resizes exactly those indices,
        /// so moving the controls here would make it resize the wrong cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblDeliveryWrapper = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnBrowseAddress = new System.Windows.Forms.Button();
            this.tblAddressNameWrapper = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeliveryRider = new System.Windows.Forms.Label();
            this.lblDeliveryAddress = new System.Windows.Forms.Label();
            this.pnlDeliveryWrapper = new ElteRio.Windows.PanelEx();
            this.tblDeliveryWrapper.SuspendLayout();
            this.tblAddressNameWrapper.SuspendLayout();
            this.pnlDeliveryWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblDeliveryWrapper
            // 
            this.tblDeliveryWrapper.ColumnCount = 2;
            this.tblDeliveryWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblDeliveryWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDeliveryWrapper.Controls.Add(this.btnBrowseAddress, 1, 0);
            this.tblDeliveryWrapper.Controls.Add(this.tblAddressNameWrapper, 0, 0);
            this.tblDeliveryWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDeliveryWrapper.Location = new System.Drawing.Point(6, 6);
            this.tblDeliveryWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.tblDeliveryWrapper.Name = "tblDeliveryWrapper";
            this.tblDeliveryWrapper.RowCount = 1;
            this.tblDeliveryWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryWrapper.Size = new System.Drawing.Size(338, 36);
            this.tblDeliveryWrapper.TabIndex = 0;
            // 
            // btnBrowseAddress
            // 
            this.btnBrowseAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBrowseAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowseAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseAddress.Image = Properties.Resources.home_32x32;
            this.btnBrowseAddress.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBrowseAddress.Location = new System.Drawing.Point(188, 0);
            this.btnBrowseAddress.Margin = new System.Windows.Forms.Padding(0);
            this.btnBrowseAddress.Name = "btnBrowseAddress";
            this.btnBrowseAddress.Size = new System.Drawing.Size(150, 36);
            this.btnBrowseAddress.TabIndex = 2;
            this.btnBrowseAddress.Text = "ADDRESS";
            this.btnBrowseAddress.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBrowseAddress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBrowseAddress.UseVisualStyleBackColor = true;
            this.btnBrowseAddress.Click += new System.EventHandler(this.btnBrowseAddress_Click);
            // 
            // tblAddressNameWrapper
            // 
            this.tblAddressNameWrapper.ColumnCount = 1;
            this.tblAddressNameWrapper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAddressNameWrapper.Controls.Add(this.lblDeliveryRider, 0, 1);
            this.tblAddressNameWrapper.Controls.Add(this.lblDeliveryAddress, 0, 0);
            this.tblAddressNameWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAddressNameWrapper.Location = new System.Drawing.Point(0, 0);
            this.tblAddressNameWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.tblAddressNameWrapper.Name = "tblAddressNameWrapper";
            this.tblAddressNameWrapper.RowCount = 2;
            this.tblAddressNameWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAddressNameWrapper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tblAddressNameWrapper.Size = new System.Drawing.Size(188, 36);
            this.tblAddressNameWrapper.TabIndex = 6;
            // 
            // lblDeliveryRider
            // 
            this.lblDeliveryRider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeliveryRider.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeliveryRider.Location = new System.Drawing.Point(0, 21);
            this.lblDeliveryRider.Margin = new System.Windows.Forms.Padding(0);
            this.lblDeliveryRider.Name = "lblDeliveryRider";
            this.lblDeliveryRider.Size = new System.Drawing.Size(188, 15);
            this.lblDeliveryRider.TabIndex = 6;
            // 
            // lblDeliveryAddress
            // 
            this.lblDeliveryAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeliveryAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeliveryAddress.Location = new System.Drawing.Point(3, 3);
            this.lblDeliveryAddress.Margin = new System.Windows.Forms.Padding(3);
            this.lblDeliveryAddress.Name = "lblDeliveryAddress";
            this.lblDeliveryAddress.Size = new System.Drawing.Size(182, 15);
            this.lblDeliveryAddress.TabIndex = 5;
            this.lblDeliveryAddress.Text = "...";
            // 
            // pnlDeliveryWrapper
            // 
            this.pnlDeliveryWrapper.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDeliveryWrapper.Controls.Add(this.tblDeliveryWrapper);
            this.pnlDeliveryWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeliveryWrapper.Location = new System.Drawing.Point(0, 0);
            this.pnlDeliveryWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDeliveryWrapper.Name = "pnlDeliveryWrapper";
            this.pnlDeliveryWrapper.Size = new System.Drawing.Size(350, 48);
            this.pnlDeliveryWrapper.TabIndex = 1;
            // 
            // DeliverySelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlDeliveryWrapper);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DeliverySelectionControl";
            this.Size = new System.Drawing.Size(350, 48);
            this.Load += new System.EventHandler(this.DeliverySelectionControl_Load);
            this.tblDeliveryWrapper.ResumeLayout(false);
            this.tblAddressNameWrapper.ResumeLayout(false);
            this.pnlDeliveryWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
