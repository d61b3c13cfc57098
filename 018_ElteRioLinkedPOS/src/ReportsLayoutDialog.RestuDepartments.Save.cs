/*
 * Saves the selected restaurant department's printer settings from the dialog's controls, then
 * rebuilds the department lookups used by the report manager. An existing settings entry is
 * updated field by field; otherwise a new entry is created and appended to the settings list. The
 * whole list is serialized to JSON and sent to the LinkedPOS service. The same JSON is stored on
 * the selected department only on success. Departments and items are reloaded whatever the save
 * result.
 */
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS;

public partial class ReportsLayoutDialog : ElteRio.Windows.ThemedForm {
    private void btnSaveRestuDepartmentSettings_Click(object sender, EventArgs e) {
        // A null list becomes empty, so the new entry can be added below.
        if (ReferenceEquals(m_SelectedRestuDepartmentSettingsList, null)) {
            m_SelectedRestuDepartmentSettingsList = [];
        }

        // A missing selection becomes an empty string. A quote mark is spelled out, so 5" is
        // stored as 5Inch.
        var printingSize = cboRestuDepartmentPrintingSize._SelectedValue ?? "";
        if (printingSize.Contains("\"")) {
            printingSize = cboRestuDepartmentPrintingSize._SelectedValue.Replace("\"", "Inch");
        }

        // An existing entry is overwritten in place and is not added to the list again.
        if (!ReferenceEquals(m_SelectedSaleDeskRestuDepartmentSettings, null)) {
            m_SelectedSaleDeskRestuDepartmentSettings.SalesDeskId = CAppConfig.SalesDeskId;
            m_SelectedSaleDeskRestuDepartmentSettings.RestuDepartmentId = m_SelectedRestuDepartment.RestuDepartmentIdPK;
            m_SelectedSaleDeskRestuDepartmentSettings.RestuDepartmentName = m_SelectedRestuDepartment.RestuDepartmentName;
            m_SelectedSaleDeskRestuDepartmentSettings.PrinterName = cboRestuDepartmentPrinter._SelectedValue;
            m_SelectedSaleDeskRestuDepartmentSettings.PaperSize = cboRestuDepartmentPrintingPaperSize._SelectedValue;
            m_SelectedSaleDeskRestuDepartmentSettings.UsePaperRoll = cbRestuDepartmentUsePaperRoll.Checked;
            m_SelectedSaleDeskRestuDepartmentSettings.PrintSize = printingSize;
            // Both branches fix the scale at 100 whatever the dialog shows.
            m_SelectedSaleDeskRestuDepartmentSettings.ScalePrint = 100;
        } else {
            m_SelectedSaleDeskRestuDepartmentSettings = new CRestuDepartmentPrinterSettings {
                SalesDeskId = CAppConfig.SalesDeskId,
                RestuDepartmentId = m_SelectedRestuDepartment.RestuDepartmentIdPK,
                RestuDepartmentName = m_SelectedRestuDepartment.RestuDepartmentName,
                PrinterName = cboRestuDepartmentPrinter._SelectedValue,
                PaperSize = cboRestuDepartmentPrintingPaperSize._SelectedValue,
                UsePaperRoll = cbRestuDepartmentUsePaperRoll.Checked,
                PrintSize = printingSize,
                ScalePrint = 100
            };
            m_SelectedRestuDepartmentSettingsList.Add(m_SelectedSaleDeskRestuDepartmentSettings);
        }

        // The entire list is sent, not only this department's entry.
        var respCode = CClientContext.Current.LinkedPOS.SaveUpdateRestuDepartmentSettings(m_SelectedRestuDepartment.RestuDepartmentIdPK, JsonConvert.SerializeObject(m_SelectedRestuDepartmentSettingsList));

        // On any other return code, the department keeps its previous settings string.
        if (respCode == Exceptions.enReturnCode.ReturnCodeSuccessful) {
            m_SelectedRestuDepartment.RestuDepartmentSettings = JsonConvert.SerializeObject(m_SelectedRestuDepartmentSettingsList);
        }

        SortedList<int, VMRestuDepartments> restuDepartments = null;
        CClientContext.Current.LinkedPOS.GetRestuDepartments(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref restuDepartments);

        if (restuDepartments?.Count > 0) {
            var restuDepartmentsByIds = new Dictionary<int, VMRestuDepartments>();

            foreach (var m in restuDepartments) {
                // Dictionary.Add throws if two loaded departments share an ID.
                restuDepartmentsByIds.Add(m.Value.RestuDepartmentIdPK, m.Value);
            }

            List<VMRestuDepartmentMenu> restuDepartmentItems = null;
            CClientContext.Current.LinkedPOS.GetRestuDepartmentItems(ref restuDepartmentItems);

            // Item IDs are matched ignoring case, so "ab1" and "AB1" share one entry.
            var restuDepItemsMenu = new Dictionary<string, VMRestuDepartments>(StringComparer.OrdinalIgnoreCase);

            if (restuDepartmentItems?.Count > 0) {
                foreach (var d in restuDepartmentItems) {
                    // Later rows win for the same item ID (compared ignoring case). An item whose
                    // department is not among those just loaded is skipped.
                    if (restuDepartmentsByIds.TryGetValue(d.RestuDepartmentIdFK, out var itemDepartment)) {
                        restuDepItemsMenu[d.ItemIdFK] = itemDepartment;
                    }
                }
            }

            // Runs only when at least one department was loaded; with none, the report manager is
            // not updated.
            CReportManagerEx.SetRestuDepartmentMap(restuDepartmentsByIds, restuDepItemsMenu);
        }
    }
}
