// Stand-in for Telerik's RadChart (Telerik.Web.UI), which no registry here serves: only the members
// that Perfil.aspx.cs calls. It renders its title and each point (label and value) as plain HTML.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Charting;

namespace Telerik.Web.UI
{
    /// <summary>
    /// Writes the title as an h3 and each series as a table of label and value rows, where
    /// Telerik's RadChart draws a chart; Skin and the position X are stored but change nothing.
    /// </summary>
    public class RadChart : WebControl
    {
        public RadChart() : base(HtmlTextWriterTag.Div)
        {
            Chart = new Chart();
            ChartTitle = new ChartTitle();
            Series = new List<ChartSeries>();
        }

        public Chart Chart { get; private set; }
        public ChartTitle ChartTitle { get; private set; }
        public string Skin { get; set; }
        public List<ChartSeries> Series { get; private set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.H3);
            writer.WriteEncodedText(ChartTitle.TextBlock.Text ?? "");
            writer.RenderEndTag();
            foreach (ChartSeries serie in Series)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Table);
                writer.RenderBeginTag(HtmlTextWriterTag.Caption);
                writer.WriteEncodedText(serie.Name ?? "");
                writer.RenderEndTag();
                foreach (KeyValuePair<string, double> item in serie.Items)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(item.Key);
                    writer.RenderEndTag();
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(item.Value.ToString());
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
        }
    }

    public class Chart
    {
        public Chart() { Appearance = new ChartAppearance(); }
        public ChartAppearance Appearance { get; private set; }
    }

    public class ChartAppearance
    {
        public ChartAppearance() { Position = new ChartPosition(); }
        public ChartPosition Position { get; private set; }
    }

    public class ChartPosition
    {
        public float X { get; set; }
    }

    public class ChartTitle
    {
        public ChartTitle() { TextBlock = new TextBlock(); }
        public TextBlock TextBlock { get; private set; }
    }

    public class TextBlock
    {
        public string Text { get; set; }
    }
}
