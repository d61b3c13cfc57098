using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class ItemBox
    {
        /// <summary>
        /// Lays out item boxes by group: each group's name, then its boxes in rows of at most
        /// _MaxPerRow. Boxes without a group come first under "General"; empty groups are left out.
        /// </summary>
        public static Control FormatItemBoxesByMaxWidth(Dictionary<string, List<ItemBox>> _ItemGroups, int _MaxPerRow)
        {
            FlowLayoutPanel pnlGroups = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Margin = new Padding(0) };
            foreach (KeyValuePair<string, List<ItemBox>> group in _ItemGroups)
            {
                if (group.Value == null || group.Value.Count == 0) continue;

                pnlGroups.Controls.Add(new Label
                {
                    Text = string.IsNullOrWhiteSpace(group.Key) ? CLocale.GetTextByName("GENERAL", "General") : group.Key,
                    Font = new Font("Segoe UI", 11F, FontStyle.Bold),
                    AutoSize = true,
                    Margin = new Padding(3, 8, 3, 3)
                });

                FlowLayoutPanel pnlBoxes = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0) };
                for (int index = 0; index < group.Value.Count; index++)
                {
                    pnlBoxes.Controls.Add(group.Value[index]);
                    if (_MaxPerRow > 0 && (index + 1) % _MaxPerRow == 0)
                        pnlBoxes.SetFlowBreak(group.Value[index], true);
                }
                pnlGroups.Controls.Add(pnlBoxes);
            }
            return pnlGroups;
        }
    }
}
