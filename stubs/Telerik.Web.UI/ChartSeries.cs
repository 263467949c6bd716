// Stand-in for Telerik.Charting's ChartSeries, which no registry here serves: only the members
// that Perfil.aspx.cs calls; RadChart renders its items.
using System.Collections.Generic;

namespace Telerik.Charting
{
    public enum ChartSeriesType
    {
        Line
    }

    public class ChartSeries
    {
        public ChartSeries() { Items = new List<KeyValuePair<string, double>>(); }

        public string Name { get; set; }
        public ChartSeriesType Type { get; set; }
        public List<KeyValuePair<string, double>> Items { get; private set; }

        public void AddItem(double valor, string rotulo)
        {
            Items.Add(new KeyValuePair<string, double>(rotulo, valor));
        }
    }
}
