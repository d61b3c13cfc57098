/*
 * Groups one grid row for a sold item with the rows of its modifiers, so the caller can find the
 * span of grid positions the group occupies. StartIndex and EndIndex read the current Index of
 * each row when asked, so they follow rows as the grid reorders them. The constructor creates the
 * empty modifier list that both properties scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public class RestuSaleOrderItemsGroup
    {
        public VMItem Item { get; set; }
        public System.Windows.Forms.DataGridViewRow MainItemRow { get; set; }
        /// <summary>
        /// Set only by the constructor here, so callers fill this list rather than replace it.
        /// </summary>
        public List<System.Windows.Forms.DataGridViewRow> ModifierItemRows { get; private set; }

        /// <summary>
        /// Lowest grid row index among the main row and its modifier rows; with no main row it
        /// starts from the first modifier row, and an empty group gives 0.
        /// </summary>
        public int StartIndex 
        {
            get
            {
                int startIdx = 0;
                
                if (this.MainItemRow != null)
                    startIdx = this.MainItemRow.Index;
                else if (this.ModifierItemRows?.Count > 0)
                    startIdx = this.ModifierItemRows[0].Index;

                if (this.ModifierItemRows?.Count > 0)
                {
                    int modifierItemsCount = this.ModifierItemRows.Count;

                    for (int idx = 0; idx < modifierItemsCount; idx++)
                    {
                        if (this.ModifierItemRows[idx].Index < startIdx)
                            startIdx = this.ModifierItemRows[idx].Index;
                    }
                }
                
                return startIdx;
            }
        }

        /// <summary>
        /// Highest grid row index in the group. It starts from 0 rather than from a row, so an
        /// empty group gives 0. For example, a main row at 4 with modifiers at 5 and 6 gives 6,
        /// while StartIndex gives 4.
        /// </summary>
        public int EndIndex
        {
            get
            {
                int endIndex = 0;

                if (this.MainItemRow != null)
                    endIndex = this.MainItemRow.Index;

                if (this.ModifierItemRows?.Count > 0)
                {
                    int modifierItemsCount = this.ModifierItemRows.Count;

                    for (int idx = 0; idx < modifierItemsCount; idx++)
                    {
                        if (endIndex < this.ModifierItemRows[idx].Index)
                            endIndex = this.ModifierItemRows[idx].Index;
                    }
                }

                return endIndex;
            }
        }

        public RestuSaleOrderItemsGroup()
        {
            this.ModifierItemRows = new List<System.Windows.Forms.DataGridViewRow>();
        }
    }
}
