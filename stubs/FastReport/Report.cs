// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// A report holds its pages, the data and parameters the program registers, and the content
// prepared from them; it shows that content in a window, prints it, or exports it to a file.
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using FastReport.Data;
using FastReport.Engine;
using FastReport.Preview;

namespace FastReport
{
    public class Report : Base, IParent
    {
        public Report()
        {
            Pages = new PageCollection(this);
            Dictionary = new Dictionary();
            Dictionary.SetParentCore(this);
        }

        public PageCollection Pages { get; private set; }
        public Dictionary Dictionary { get; private set; }
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        public StyleCollection Styles { get; } = new StyleCollection();

        /// <summary>The preview control that ShowPrepared shows the report in; null for a window of its own.</summary>
        public PreviewControl Preview { get; set; }

        /// <summary>The report file last loaded.</summary>
        internal string FileName { get; private set; } = "";

        /// <summary>The content made by the last Prepare.</summary>
        internal List<PreparedLine> PreparedLines { get; private set; }

        /// <summary>
        /// Reads the report file (.frx): its pages, bands, objects, data sources and parameters.
        /// A file that is not there leaves the report as it is, so the data and parameters the
        /// program registers are still shown.
        /// </summary>
        public void Load(string fileName)
        {
            if (Path.DirectorySeparatorChar != '\\')
                fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
            FileName = fileName;
            if (File.Exists(fileName))
                FrxReader.Load(this, fileName);
        }

        /// <summary>Registers every table of the data set as a data source named after the table.</summary>
        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
                Dictionary.RegisterDataTable(table, "Data." + table.TableName, false);
        }

        public void SetParameterValue(string complexName, object value)
        {
            Parameter parameter = Dictionary.FindParameter(complexName);
            if (parameter == null)
            {
                parameter = new Parameter() { Name = complexName };
                Dictionary.Parameters.Add(parameter);
            }
            parameter.Value = value;
        }

        public DataSourceBase GetDataSource(string alias)
        {
            return Dictionary.FindDataSource(alias);
        }

        /// <summary>Makes the report's content from its objects, data and parameters.</summary>
        public bool Prepare()
        {
            PreparedLines = ReportEngine.Prepare(this);
            return true;
        }

        /// <summary>Shows the prepared content in the preview control, or in a window of its own.</summary>
        public void ShowPrepared()
        {
            if (PreparedLines == null)
                Prepare();
            if (Preview != null)
            {
                Preview.ShowReport(this);
            }
            else
            {
                using (PreviewForm form = new PreviewForm(this))
                    form.ShowDialog();
            }
        }

        /// <summary>Prepares the report and prints it with the print settings.</summary>
        public void Print()
        {
            Prepare();
            PrinterSettings settings = new PrinterSettings();
            if (!string.IsNullOrEmpty(PrintSettings.Printer))
                settings.PrinterName = PrintSettings.Printer;
            settings.Copies = (short)PrintSettings.Copies;
            if (PrintSettings.ShowDialog)
            {
                using (PrintDialog dialog = new PrintDialog() { PrinterSettings = settings, UseEXDialog = true })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                }
            }
            PrintPrepared(settings);
        }

        /// <summary>Prints the prepared content on the given printer.</summary>
        public void PrintPrepared(PrinterSettings printerSettings)
        {
            if (PreparedLines == null)
                Prepare();
            TextPrinter.Print(this, printerSettings);
        }

        void IParent.AddChild(Base child)
        {
            if (child is PageBase page)
                Pages.Add(page);
        }

        void IParent.RemoveChild(Base child)
        {
            if (child is PageBase page)
                Pages.Remove(page);
        }

        IEnumerable<Base> IParent.GetChildObjects()
        {
            return Pages;
        }
    }
}
