/*
 * Renderer contract that styles a Chart, with separate setup for bar and pie charts.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IChartRenderer : IRenderer
    {
        void InitChart(Chart chart);
        void InitBarChart(Chart chart);
        void InitPieChart(Chart chart);
    }
}
