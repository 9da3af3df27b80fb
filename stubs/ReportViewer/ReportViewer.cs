// Stand-in for Microsoft's ReportViewer WinForms control (assembly Microsoft.ReportViewer.WinForms,
// namespace Microsoft.Reporting.WinForms), which no package registry here serves. It holds only the
// members that Form1 calls. RefreshReport reads the RDLC report that the program embeds and lays out
// its Textbox and Image items; the control shows that page and PrintDialog prints the same page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    public class LocalReport
    {
        private string reportEmbeddedResource;

        // The assembly that named the report, and so holds it as a manifest resource.
        internal Assembly ReportAssembly { get; private set; }

        internal Dictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reportEmbeddedResource = value;
                ReportAssembly = Assembly.GetCallingAssembly();
            }
        }

        public bool EnableExternalImages { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            // Any name is stored here, even one the report does not declare; the real LocalReport
            // throws for a parameter that is not defined in the report.
            foreach (ReportParameter parameter in parameters)
            {
                Parameters[parameter.Name] = parameter.Value;
            }
        }
    }

    public class ReportViewer : Control
    {
        private static readonly Regex ParameterExpression = new Regex(@"^=Parameters!(\w+)\.Value$");

        // The laid-out report: each item draws itself, given the device units in an inch, from the
        // body's top left corner.
        private readonly List<Action<Graphics, float>> items = new List<Action<Graphics, float>>();
        private readonly List<Image> images = new List<Image>();
        private DisplayMode displayMode = DisplayMode.Normal;
        private SizeF pageSize;
        private PointF margin;

        public ReportViewer()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public void SetDisplayMode(DisplayMode mode)
        {
            displayMode = mode;
            Invalidate();
        }

        /// <summary>
        /// The report is laid out synchronously before this returns, whereas the real control
        /// processes it in the background and raises RenderingComplete when done.
        /// </summary>
        public void RefreshReport()
        {
            Clear();
            XElement report;
            using (Stream stream = LocalReport.ReportAssembly.GetManifestResourceStream(LocalReport.ReportEmbeddedResource))
            {
                report = XDocument.Load(stream).Root;
            }
            XNamespace rdl = report.Name.Namespace;
            XElement page = report.Element(rdl + "Page");
            pageSize = new SizeF(Inches(page.Element(rdl + "PageWidth")), Inches(page.Element(rdl + "PageHeight")));
            margin = new PointF(Inches(page.Element(rdl + "LeftMargin")), Inches(page.Element(rdl + "TopMargin")));
            // Only Textbox items and external Image items are drawn; other items the real control
            // renders, such as tables, rectangles and lines, are passed over without error.
            foreach (XElement item in report.Element(rdl + "Body").Element(rdl + "ReportItems").Elements())
            {
                RectangleF bounds = new RectangleF(Inches(item.Element(rdl + "Left")), Inches(item.Element(rdl + "Top")),
                    Inches(item.Element(rdl + "Width")), Inches(item.Element(rdl + "Height")));
                if (item.Name == rdl + "Textbox")
                {
                    List<XElement> runs = item.Descendants(rdl + "TextRun").ToList();
                    string text = string.Concat(runs.Select(run => Evaluate(run.Element(rdl + "Value"))));
                    XElement style = runs.First().Element(rdl + "Style");
                    XElement size = style?.Element(rdl + "FontSize");
                    // Only the first run's font family and size are used, and all text is black
                    // and unaligned, whereas the real control applies each run's full style.
                    Font font = new Font((string)style?.Element(rdl + "FontFamily") ?? "Arial", size == null ? 10f : Inches(size) * 72f);
                    items.Add((graphics, scale) => graphics.DrawString(text, font, Brushes.Black, Scale(bounds, scale)));
                }
                else if (item.Name == rdl + "Image" && (string)item.Element(rdl + "Source") == "External" && LocalReport.EnableExternalImages)
                {
                    string path = Evaluate(item.Element(rdl + "Value"));
                    if (path.StartsWith("file:///"))
                    {
                        path = path.Substring("file:///".Length);
                    }
                    Image image;
                    using (Stream file = File.OpenRead(path))
                    using (Image loaded = Image.FromStream(file))
                    {
                        image = new Bitmap(loaded);
                    }
                    images.Add(image);
                    items.Add((graphics, scale) => graphics.DrawImage(image, Scale(bounds, scale)));
                }
            }
            Invalidate();
        }

        /// <summary>
        /// One page is printed at the printer's default page settings, not at the report's page
        /// size, and long content is not split across pages as the real control does.
        /// </summary>
        public DialogResult PrintDialog()
        {
            using (PrintDocument document = new PrintDocument())
            using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog())
            {
                dialog.Document = document;
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // The page is printed in points, a unit in which Mono places text and shapes alike.
                    document.PrintPage += (sender, e) =>
                    {
                        e.Graphics.PageUnit = GraphicsUnit.Point;
                        DrawItems(e.Graphics, margin, 72f);
                    };
                    document.Print();
                }
                return result;
            }
        }

        public void Clear()
        {
            items.Clear();
            images.ForEach(image => image.Dispose());
            images.Clear();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (items.Count == 0)
            {
                return;
            }
            float scale = e.Graphics.DpiX;
            if (displayMode == DisplayMode.PrintLayout)
            {
                // The page as it prints: a white sheet on a grey ground, the items inside its margins.
                e.Graphics.Clear(Color.DarkGray);
                e.Graphics.FillRectangle(Brushes.White, Scale(new RectangleF(0.1f, 0.1f, pageSize.Width, pageSize.Height), scale));
                DrawItems(e.Graphics, new PointF(0.1f + margin.X, 0.1f + margin.Y), scale);
            }
            else
            {
                DrawItems(e.Graphics, new PointF(0.1f, 0.1f), scale);
            }
        }

        private void DrawItems(Graphics graphics, PointF origin, float scale)
        {
            graphics.TranslateTransform(origin.X * scale, origin.Y * scale);
            items.ForEach(item => item(graphics, scale));
        }

        private static RectangleF Scale(RectangleF inches, float scale)
        {
            return new RectangleF(inches.X * scale, inches.Y * scale, inches.Width * scale, inches.Height * scale);
        }

        // A literal value stands as it is; "=Parameters!NAME.Value" takes the value SetParameters gave.
        private string Evaluate(XElement value)
        {
            Match match = ParameterExpression.Match(value.Value.Trim());
            // Any other expression, even one beginning with "=", is shown as literal text; the
            // real report evaluates it.
            return match.Success ? LocalReport.Parameters[match.Groups[1].Value] : value.Value;
        }

        // An RDL size such as "2.5cm", "1in", "10pt", "20mm" or "1pc", in inches.
        private static float Inches(XElement size)
        {
            string text = size.Value.Trim();
            float number = float.Parse(text.Substring(0, text.Length - 2), CultureInfo.InvariantCulture);
            switch (text.Substring(text.Length - 2))
            {
                case "cm":
                    return number / 2.54f;
                case "mm":
                    return number / 25.4f;
                case "pt":
                    return number / 72f;
                case "pc":
                    return number / 6f;
                default:
                    return number;
            }
        }
    }
}
