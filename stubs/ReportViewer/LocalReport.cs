// Stand-in for LocalReport, ReportParameter, ReportDataSource and RenderingExtension of Microsoft
// ReportViewer for Windows Forms (Microsoft.Reporting.WinForms). Reports are not rendered.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// A named parameter value handed to a report.
    /// </summary>
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; private set; }

        internal string Value { get; private set; }
    }

    /// <summary>
    /// A named data set bound to a report; kept, not shown.
    /// </summary>
    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// A format that ReportViewer.ExportDialog can write.
    /// </summary>
    public class RenderingExtension
    {
        internal RenderingExtension(string name, string localizedName, string fileExtension)
        {
            this.Name = name;
            this.LocalizedName = localizedName;
            this.FileExtension = fileExtension;
        }

        public string Name { get; private set; }

        public string LocalizedName { get; private set; }

        internal string FileExtension { get; private set; }
    }

    /// <summary>
    /// A report definition (RDLC) and its parameter values. Of the definition only the declared
    /// parameters (name and prompt) are read; they are listed in their declared order, followed
    /// by any parameter set that the definition does not declare.
    /// </summary>
    public class LocalReport
    {
        private readonly List<KeyValuePair<string, string>> m_Declared = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();
        private readonly List<string> m_Extra = new List<string>();

        public LocalReport()
        {
            this.DataSources = new List<ReportDataSource>();
        }

        public IList<ReportDataSource> DataSources { get; private set; }

        /// <summary>
        /// Reads the declared parameters and forgets the values set so far; a definition that is
        /// not XML throws.
        /// </summary>
        public void LoadReportDefinition(Stream stream)
        {
            XDocument definition = XDocument.Load(stream);
            this.m_Declared.Clear();
            this.m_Values.Clear();
            this.m_Extra.Clear();
            foreach (XElement parameter in definition.Descendants().Where(e => e.Name.LocalName == "ReportParameter"))
            {
                XElement prompt = parameter.Elements().FirstOrDefault(e => e.Name.LocalName == "Prompt");
                this.m_Declared.Add(new KeyValuePair<string, string>((string)parameter.Attribute("Name"), prompt == null ? "" : prompt.Value));
            }
        }

        public void SetParameters(ReportParameter parameter)
        {
            if (!this.m_Values.ContainsKey(parameter.Name) && !this.m_Declared.Any(d => d.Key == parameter.Name))
            {
                this.m_Extra.Add(parameter.Name);
            }
            this.m_Values[parameter.Name] = parameter.Value;
        }

        public RenderingExtension[] ListRenderingExtensions()
        {
            return new[] { new RenderingExtension("CSV", "CSV (Excel)", ".csv") };
        }

        /// <summary>
        /// One row per parameter: name, prompt, value.
        /// </summary>
        internal IEnumerable<string[]> Rows()
        {
            foreach (KeyValuePair<string, string> declared in this.m_Declared)
            {
                string value;
                this.m_Values.TryGetValue(declared.Key, out value);
                yield return new[] { declared.Key, declared.Value, value ?? "" };
            }
            foreach (string name in this.m_Extra)
            {
                yield return new[] { name, "", this.m_Values[name] ?? "" };
            }
        }
    }
}
