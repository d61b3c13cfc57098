/*
 * Loads a label definition from an XML file and shows it in a print preview with the definition's
 * printer, paper and margins applied. OpenLabelFromFile checks the path and parses the file into a
 * fresh LabelDefinition, and only then swaps it in together with its path. PrintPreview renders
 * the current definition's label image, wraps it with BulkLabels and PrintExactNumberOfLabels in a
 * LabelPrintDocument, and shows the preview. Both methods report failures with message boxes
 * instead of exceptions, so callers cannot tell whether a call worked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using ElteRio.Barcoder.BarcodeViewer;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    public class LabelPrinter : IDisposable
    {
        #region Label Data Members
        /// <summary>
        /// Starts as an empty definition, so PrintPreview has something to work on before any file
        /// is opened.
        /// </summary>
        LabelDefinition m_LabelDefinition = new LabelDefinition();
        FileInfo m_FileInfo;
        string m_LabelFilePath = "";
        #endregion
        #region Public Members
        public string LabelFilePath
        {
            get { return m_LabelFilePath; }
            set { m_LabelFilePath = value; }
        }
        /// <summary>
        /// The print document receives this same list instance, not a copy.
        /// </summary>
        List<LabelData> m_BulkLabels = new List<LabelData>();
        public List<LabelData> BulkLabels { get { return m_BulkLabels; } set { m_BulkLabels = value; } }
        bool m_PrintExactNumberOfLabels;
        public bool PrintExactNumberOfLabels { get { return m_PrintExactNumberOfLabels; } set { m_PrintExactNumberOfLabels = value; } }
        #endregion
        #region Public methods
        public LabelPrinter()
        {

        }

        public void Dispose()
        {

        }
        #region File menu
        /// <summary>
        /// Each invalid-path case shows its own message and returns, leaving the current definition
        /// and path untouched.
        /// </summary>
        public void OpenLabelFromFile(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                #region Error Handling
                MessageBox.Show("Label file path is invalid.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                #endregion
                return;
            }
            if (!File.Exists(filePath))
            {
                #region Error Handling
                MessageBox.Show("Label file not found.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                #endregion
                return;
            }
            m_FileInfo = new FileInfo(filePath);
            if (m_FileInfo == null || !m_FileInfo.Exists)
            {
                #region Error Handling
                MessageBox.Show("Unalbe to open Label file.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                #endregion
                return;
            }
            try
            {
                // The new definition is parsed separately, so a failed open keeps the last good
                // definition and LabelFilePath.
                LabelDefinition labelDefinition = new LabelDefinition();
                m_FileInfo = new FileInfo(filePath);
                string bufferString = File.ReadAllText(m_FileInfo.FullName);
                // An empty or whitespace-only file is skipped silently: no message appears and the
                // loaded definition does not change.
                if (!string.IsNullOrWhiteSpace(bufferString))
                {
                    XDocument buffyDoc = XDocument.Parse(bufferString);
                    string sApplication = buffyDoc.Root.TryGetXElement("Application", "").Value;
                    // Version throws on text it cannot parse, such as "abc", which sends the open
                    // to the catch below and keeps the old definition.
                    Version version = new Version(
                        buffyDoc.Root.TryGetXElement("Version", "").Value);


                    labelDefinition.Open(buffyDoc.Root);



                    m_LabelDefinition = labelDefinition;
                    m_LabelFilePath = filePath;
                }
            }
            catch (Exception ex)
            {
                #region Error Handling
                MessageBox.Show(string.Format("Failed to open Label. {0}Error : {1}", Environment.NewLine, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                #endregion
            }
        }
        #endregion
        #region Print
        public void Print()
        {

        }
        #endregion
        #region Print Preview
        /// <summary>
        /// This method opens print preview window for the opened Label
        /// </summary>
        public void PrintPreview()
        {
            try
            {
                using (PrintPreviewDialog pPreviewDialog = new PrintPreviewDialog())
                {

                    Process thisProcess = Process.GetCurrentProcess();
                    if (thisProcess != null)
                    {
                        // The preview window takes the icon of the running executable.
                        pPreviewDialog.Icon = Icon.ExtractAssociatedIcon(thisProcess.MainModule.FileName);
                    }

                    LabelDefinition labelDef = m_LabelDefinition;
                    // The label image is rendered again on every call and stored on the definition
                    // before the print document is built from it.
                    labelDef.LabelImage = LabelPaintHelper.GetLabelImage(m_LabelDefinition.Label, false);

                    LabelPrintDocument buffyLabelPrinytDoc = new LabelPrintDocument(labelDef);
                    buffyLabelPrinytDoc.BulkLabels = BulkLabels;
                    buffyLabelPrinytDoc.PrintExactNumberOfLabels = PrintExactNumberOfLabels;
                    // The printer is applied only when it is named and installed on this machine;
                    // otherwise the document keeps its default printer settings.
                    if (!string.IsNullOrWhiteSpace(labelDef.PrinterName))
                    {
                        if (PrinterManager.IsPrinterInstalled(labelDef.PrinterName))
                        {
                            //We set the mounted printer name from here because at this point
                            //user must be dealing with the printer installed on current machine.
                            PrinterManager.MountedPrinter = labelDef.PrinterName;

                            buffyLabelPrinytDoc.PrinterSettings = PrinterManager.GetPrinterSettings(labelDef.PrinterName);
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(labelDef.PaperName))
                    {
                        // A custom paper, or one whose RawKind is above 118, is used as stored;
                        // RawKind 256, for example, goes here. Other kinds, such as RawKind 9, are
                        // looked up by name and used only if PrinterManager reports that name as
                        // supported.
                        if (labelDef.PaperSize != null && (labelDef.PaperSize.Kind == PaperKind.Custom || labelDef.PaperSize.RawKind > 118))
                        {
                            //Paper is defined. we are setting up paper
                            buffyLabelPrinytDoc.DefaultPageSettings.PaperSize = labelDef.PaperSize;
                        }
                        else
                        {
                            if (PrinterManager.IsPaperSupported(labelDef.PaperName))
                            {
                                // The lookup uses the document's PrinterSettings, which are the
                                // named printer's when the block above set them.
                                buffyLabelPrinytDoc.DefaultPageSettings.PaperSize = PrinterManager.GetPaperSize(buffyLabelPrinytDoc.PrinterSettings, labelDef.PaperName);
                            }
                        }
                    }

                    buffyLabelPrinytDoc.DocumentName = labelDef.LabelName;
                    // Margins take whole hundredths of an inch and the casts truncate, e.g. a
                    // MarginLeft of 12.9 becomes 12.
                    buffyLabelPrinytDoc.DefaultPageSettings.Margins = new Margins((int)labelDef.MarginLeft, (int)labelDef.MarginRight,
                                                                                  (int)labelDef.MarginTop, (int)labelDef.MarginBottom);


                    pPreviewDialog.Document = buffyLabelPrinytDoc;
                    pPreviewDialog.StartPosition = FormStartPosition.CenterScreen;
                    // ShowDialog blocks until the preview closes, and the using block then
                    // disposes the dialog.
                    pPreviewDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                #region Error Handling
                MessageBox.Show(string.Format("Failed to print Label. {0}Error : {1}", Environment.NewLine, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                #endregion
            }

        }
        #endregion
        #endregion
    }
}
