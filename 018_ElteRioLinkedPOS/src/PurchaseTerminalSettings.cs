using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS
{
	public partial class PurchaseTerminalSettings : Form
	{
		/// <summary>
		/// The layout now previewed. Size buttons and Save act on it. Each step creates a new
		/// instance, so a size picked before stepping to another layout is not kept.
		/// </summary>
		UserControl SelectedView;
		/// <summary>
		/// Both are -1 until the first layout is shown. The Next call from Load moves them to 0.
		/// </summary>
		int PrevIndex = -1;
		int CurrIndex = -1;

		public PurchaseTerminalSettings()
		{
			CLocale.SetLayout(this);
			InitializeComponent();
		}

		private void PurchaseTerminalSettings_Load(object sender, EventArgs e)
		{
			// Stops the designer from running localization and building views.
			if (DesignMode) return;

			this.Text = CLocale.GetTextByName(this.Text);
			btnLarge.Text = CLocale.SetControlText(btnLarge.Text);
			btnLargest.Text = CLocale.SetControlText(btnLargest.Text);
			btnMedium.Text = CLocale.SetControlText(btnMedium.Text);
			btnSmall.Text = CLocale.SetControlText(btnSmall.Text);
			btnSmallest.Text = CLocale.SetControlText(btnSmallest.Text);
			btnNext.Text = CLocale.SetControlText(btnNext.Text);
			btnPrev.Text = CLocale.SetControlText(btnPrev.Text);
			btnSave.Text = CLocale.SetControlText(btnSave.Text);
			// With no border, this fills the primary screen's working area.
			this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
			this.Location = new Point(0, 0);

			// Shows layout 0 on open: CurrIndex goes from -1 to 0.
			btnNext_Click(sender, e);
		}
		private void btnLargest_Click(object sender, EventArgs e)
		{
			((IPurchaseTerminalView)SelectedView)._ViewSize = enSize.VSizeLargest;
		}

		private void btnLarge_Click(object sender, EventArgs e)
		{
			((IPurchaseTerminalView)SelectedView)._ViewSize = enSize.VSizeLarge;
		}

		private void btnMedium_Click(object sender, EventArgs e)
		{
			((IPurchaseTerminalView)SelectedView)._ViewSize = enSize.VSizeMedium;
		}

		private void btnSmall_Click(object sender, EventArgs e)
		{
			((IPurchaseTerminalView)SelectedView)._ViewSize = enSize.VSizeSmall;
		}

		private void btnSmallest_Click(object sender, EventArgs e)
		{
			((IPurchaseTerminalView)SelectedView)._ViewSize = enSize.VSizeSmallest;
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			Trace.WriteLine($"Prev 1.  CurrIndex={CurrIndex}, PrevIndex={PrevIndex}");

			if (CurrIndex != PrevIndex)
			{
				if (CurrIndex == PrevIndex - 1) CurrIndex++;
				else if (CurrIndex == PrevIndex + 1) --CurrIndex;
			}

			Trace.WriteLine($"Prev 2.  CurrIndex={CurrIndex}, PrevIndex={PrevIndex}");

			--CurrIndex;
			// Keeps both indexes equal after every step.
			PrevIndex = CurrIndex;

			DisplayPurchaseTerminalView(CurrIndex);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			Trace.WriteLine($"Next 1.  CurrIndex={CurrIndex}, PrevIndex={PrevIndex}");

			if (CurrIndex != PrevIndex)
			{
				if (CurrIndex == PrevIndex + 1) --CurrIndex;
				else if (CurrIndex == PrevIndex - 1) CurrIndex++;
			}

			Trace.WriteLine($"Next 2.  CurrIndex={CurrIndex}, PrevIndex={PrevIndex}");

			++CurrIndex;
			PrevIndex = CurrIndex;

			DisplayPurchaseTerminalView(CurrIndex);
		}

		/// <summary>
		/// Builds a fresh view for the index. A negative index shows layout 0, and an index above 6
		/// gets the default view.
		/// </summary>
		void DisplayPurchaseTerminalView(int _ViewIndex)
		{
			btnPrev.Enabled = true;
			btnNext.Enabled = true;

			if (_ViewIndex < 0) _ViewIndex = 0;
			// Button state follows CurrIndex, so navigation stays within 0 to 6.
			if (CurrIndex <= 0) btnPrev.Enabled = false;
			if (CurrIndex >= 6) btnNext.Enabled = false;

			switch (_ViewIndex)
			{
				// Case order sets the stepping order. The last case number must match the limit of
				// 6 above.
				case 0: SelectedView = new PurchaseTerminalInvoiceGridRightImagesLeftView(true, true, true, true); break;
				case 1: SelectedView = new PurchaseTerminalInvoiceGridLeftImagesRightView(true, true, true, true); break;
				case 2: SelectedView = new PurchaseTerminalInvoiceGridRightImagesGroupsLeftView(true, true, true, true); break;
				case 3: SelectedView = new PurchaseTerminalInvoiceGridLeftImagesGroupsRightView(true, true, true, true); break;
				case 4: SelectedView = new PurchaseTerminalInvoiceGridRightView(true, true, true, true); break;
				case 5: SelectedView = new PurchaseTerminalInvoiceGridTopView(true, true, true, true); break;
				case 6: SelectedView = new PurchaseTerminalInvoiceGridLeftView(true, true, true, true); break;
				default: SelectedView = new PurchaseTerminalDefaultView(false, false, false, true); break;
			}

			// Only one preview fills the panel, and it is marked view-only before it is added.
			pnlViewer.Controls.Clear();
			((IPurchaseTerminalView)SelectedView)._ViewOnly = true;
			pnlViewer.Controls.Add(SelectedView);

			SelectedView.Dock = DockStyle.Fill;

			// Splitters use a share of the working-area width. For example, 1920 pixels gives 1344
			// at 0.7 and 576 at 0.3. The top-grid layout keeps its own splitter.
			if (SelectedView is PurchaseTerminalInvoiceGridRightImagesLeftView)
			{
				PurchaseTerminalInvoiceGridRightImagesLeftView view = SelectedView as PurchaseTerminalInvoiceGridRightImagesLeftView;
				if (view != null && null != view.splitterMain) view.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.7);
			}
			else if (SelectedView is PurchaseTerminalInvoiceGridLeftImagesRightView)
			{
				PurchaseTerminalInvoiceGridLeftImagesRightView view = SelectedView as PurchaseTerminalInvoiceGridLeftImagesRightView;
				if (view != null && null != view.splitterMain) view.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.3);
			}
			else if (SelectedView is PurchaseTerminalInvoiceGridRightImagesGroupsLeftView)
			{
				PurchaseTerminalInvoiceGridRightImagesGroupsLeftView view = SelectedView as PurchaseTerminalInvoiceGridRightImagesGroupsLeftView;
				if (view != null && null != view.splitterMain) view.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.7);
			}
			else if (SelectedView is PurchaseTerminalInvoiceGridLeftImagesGroupsRightView)
			{
				PurchaseTerminalInvoiceGridLeftImagesGroupsRightView view = SelectedView as PurchaseTerminalInvoiceGridLeftImagesGroupsRightView;
				if (view != null && null != view.splitterMain) view.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.3);
			}
			else if (SelectedView is PurchaseTerminalInvoiceGridRightView)
			{
				PurchaseTerminalInvoiceGridRightView view = SelectedView as PurchaseTerminalInvoiceGridRightView;
				if (view != null && null != view.splitterMain) view.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.25);
			}
			else if (SelectedView is PurchaseTerminalInvoiceGridLeftView)
			{
				PurchaseTerminalInvoiceGridLeftView view = SelectedView as PurchaseTerminalInvoiceGridLeftView;
				if (view != null && null != view.splitterMain) view.splitterMain.SplitterDistance = (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.75);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				new VMSettings()
				{
					// The layout is stored by its class name, and its view settings are stored as
					// JSON.
					SettingName = "PurchaseTerminalViewName",
					SettingValue = SelectedView != null ? SelectedView.GetType().Name : typeof(PurchaseTerminalInvoiceGridLeftView).Name,
					SettingValueEx = SelectedView == null ? "" : JsonConvert.SerializeObject(((IPurchaseTerminalView)SelectedView).GetViewSettings())
				}.SaveChanges();
			}
			catch (Exception ex)
			{
				// Any failure shows a localized message and logs the exception. The window stays
				// open.
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("SETTINGS", "Settings")));
				CLoggingHelper.INSTANCE.Write(ex);
			}
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			// Under ShowDialog this closes the window with Cancel, even after a successful save.
			DialogResult = DialogResult.Cancel;
		}
	}
}
