/*
 * Lays out a group of item tiles in a wrapping flow panel and keeps their tile size in step with
 * the panel's _ViewSize. LoadItems takes over the caller's list and adds each tile to the flow
 * panel one by one, updating the wait dialog as it goes. Changing _ViewSize later pushes the new
 * size to every non-null tile in that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public class PurchaseItemsGroupPanel : UserControl
    {
        #region User Defined Properties
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enSize m_ViewSize = enSize.Size120x91_Large;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<PurchaseItemBox> m_GroupItems = new List<PurchaseItemBox>();

        public enSize _ViewSize
        {
            get { return m_ViewSize; }
            set 
            { 
                m_ViewSize = value; 
                AdjustItemBoxSize();
            }
        }

        /// <summary>
        /// Replacing the list here adds no controls to the panel; only LoadItems does that.
        /// </summary>
        public List<PurchaseItemBox> GroupItems
        {
            get { return m_GroupItems; }
            set { m_GroupItems = value; }
        } 

        #endregion

        #region Component Designer generated code

        public PurchaseItemsGroupPanel()
            : base()
        {
            //This call is required by the Component Designer.
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.IsDesignMode())
                return;
            
        }

        /// <summary>
        /// Each tile's own setter resizes it and requests its picture again, so one change here can
        /// raise many image requests.
        /// </summary>
        private void AdjustItemBoxSize()
        {
            foreach(PurchaseItemBox singleItemBox in m_GroupItems)
            {
                if (singleItemBox != null)
                    singleItemBox._ViewSize = this._ViewSize;
            }
        }

        /// <summary>
        /// The list is kept, not copied, so later _ViewSize changes reach these same tiles. Tiles
        /// already in the panel are not removed, so a second call appends to them, and a null list
        /// adds nothing. The tiles keep their own size, because _ViewSize is not applied here.
        /// </summary>
        public void LoadItems(List<PurchaseItemBox> _GroupItems)
        {
            this.m_GroupItems = _GroupItems;

            if (m_GroupItems != null)
            {
                foreach (PurchaseItemBox singleItemBox in m_GroupItems)
                {
                    if (singleItemBox.Item != null && !String.IsNullOrWhiteSpace(singleItemBox.Item.ItemName))
                        WaitDialog.UpdateWaitDialogMessage(String.Format(CLocale.GetTextByName("INFO_ADDING_ITEM_PLEASE_WAIT", "Adding item [{0}]. Please wait..."), singleItemBox.Item.ItemName));
                    else
                        WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

                    tblItems.Controls.Add(singleItemBox);
                    // Lets the window repaint and the wait dialog show its new message between
                    // tiles, while loading runs on the UI thread.
                    Application.DoEvents();
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblItems = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // tblItems
            // 
            this.tblItems.BackColor = System.Drawing.Color.White;
            this.tblItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblItems.Location = new System.Drawing.Point(0, 0);
            this.tblItems.Margin = new System.Windows.Forms.Padding(0);
            this.tblItems.Name = "tblItems";
            this.tblItems.Size = new System.Drawing.Size(300, 250);
            this.tblItems.TabIndex = 0;
            // 
            // ItemsGroupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tblItems);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ItemsGroupPanel";
            this.Size = new System.Drawing.Size(300, 250);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel tblItems;

        #endregion

    }
}
