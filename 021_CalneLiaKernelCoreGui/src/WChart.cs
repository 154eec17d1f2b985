/*
 * Wraps a chart control from System.Windows.Forms.DataVisualization that fills the whole control
 * and fills it as a bar chart or a pie chart from plain lists. In the constructor the control
 * looks up the global renderer. If that renderer supports charts, the control registers itself
 * with RendererManager and styles the inner chart. BeBarChart and BePieChart build the title, the
 * chart area, the legend and the series, and only then pass the chart to the renderer for
 * chart-specific styling. The remaining members forward the IControl and widget interfaces to the
 * inherited Control members, and they place the control from a relative WLocation.
 */
using System;
using System.ComponentModel;
using System.Collections;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Generic;

namespace CalneLia.Kernel.Core.Gui {
    public class WChart : UserControl, IWidgetControl, IRendererControl {
        /// <summary>
        /// Created on first access through Properties, so a control that never uses it never
        /// allocates a table.
        /// </summary>
        private Hashtable properties;
        private WLocation location2;
        private const string defaultName = "Default";
        private IChartRenderer renderer;
        private RenderType renderType;
        /// <summary>
        /// Created in the constructor and docked to fill the control, so it covers the whole client
        /// area.
        /// </summary>
        private readonly Chart chartControl;


        #region Constructor/Destructor

        public WChart() {
            chartControl = new Chart();
            chartControl.Dock = DockStyle.Fill;
            // The inner chart covers the whole surface, so its MouseDown is raised again as this
            // control's own MouseDown; without this line, subscribers to WChart would never see
            // clicks.
            chartControl.MouseDown += (sender, e) => OnMouseDown(e); ;
            Controls.Add(chartControl);

            // Attach Renderer if any
            renderer = RendererManager.Renderer as IChartRenderer;
            // If the global renderer does not implement IChartRenderer, the cast gives null,
            // renderType keeps its default and the control is not registered.
            if (renderer != null) {
                renderType = RenderType.Manager;
                RendererManager.Controls.Add(this);
                renderer.InitChart(chartControl);
            }
        }

        public WChart(string name) : this() {
            Name = name;
        }

        /// <summary>
        /// The constructors chain in this order: renderer setup runs first, then Name is set, then
        /// Parent is assigned.
        /// </summary>
        public WChart(string name, Control parent)
            : this(name) {
            Parent = parent;
        }

        #endregion

        #region WControl Memebers

        public Hashtable Properties {
            get {
                if (properties == null) {
                    properties = new Hashtable();
                }
                return properties;
            }
        }

        /// <summary>
        /// The getter creates a default WLocation on demand. Setting null makes the next read
        /// create a fresh one.
        /// </summary>
        public WLocation Location2 {
            get {
                if (location2 == null) {
                    location2 = new WLocation();
                }
                return location2;
            }
            set {
                location2 = value;
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderer Renderer {
            get {
                return renderer;
            }
            set {
                SetRenderer(value);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RenderType RenderType {
            get {
                return renderType;
            }
            set {
                SetRenderType(value);
            }
        }

        /// <summary>
        /// This method reads the field, not the property, so it does nothing until Location2 has
        /// been read or assigned. The int casts truncate the values, so an X of 10.7 becomes 10.
        /// </summary>
        public virtual void ResizeIn(Rectangle rect) {
            if (location2 != null) {
                RectangleF rect2 = location2.PositionIn(rect);
                Point location = new Point((int)rect2.X, (int)rect2.Y);
                Location = location;
                Width = (int)rect2.Width;
                Height = (int)rect2.Height;
            }
        }

        #endregion

        #region Charting

        /// <summary>
        /// Values are interleaved by legend: with 2 legends and values [a,b,c,d], series 0 gets a
        /// and c and series 1 gets b and d, at X positions 1 and 2.
        /// </summary>
        public void BeBarChart(string title, string titleX, string titleY, IList labels, IList legends, IList values,
            bool series3D, IList couleurs) {
            // Ajout d'un Titre
            chartControl.Titles.Add(title);
            chartControl.Text = title;

            // ChartArea - Zone du chart
            ChartArea chartArea = new ChartArea();
            // Series and custom labels find the area by this name, so the name has to match
            // defaultName.
            chartArea.Name = defaultName;
            chartArea.Area3DStyle.Enable3D = series3D;
            chartArea.AxisX.Title = titleX;
            chartArea.AxisY.Title = titleY;
            chartArea.AxisY.ScaleBreakStyle.StartFromZero = StartFromZero.Yes;
            chartControl.ChartAreas.Add(chartArea);

            // Legende 
            Legend legend = new Legend();
            legend.Name = defaultName;
            legend.LegendStyle = LegendStyle.Table;
            legend.TableStyle = LegendTableStyle.Auto;
            legend.Docking = Docking.Bottom;
            legend.Alignment = StringAlignment.Center;
            chartControl.Legends.Add(legend);

            // Ajout de la série 
            int nbrLegends = legends.Count;
            chartControl.Series.Clear();
            for (int i = 0; i < nbrLegends; i++) {
                string legend1 = (string)legends[i];
                Series series = chartControl.Series.Add(legend1);
                series.ChartArea = defaultName;
                series.ChartType = SeriesChartType.Column;
                series.IsValueShownAsLabel = true;

                series.XValueType = ChartValueType.Int32;
                series.YValueType = ChartValueType.Double;

                // Ajout des points de la série 
                int valLine = 1;
                // Stepping by the number of legends picks every value for series i. When
                // values.Count is not a multiple of the legend count, the first series get one
                // more point.
                for (int j = i; j < values.Count; j += nbrLegends) {
                    // The unboxing cast requires each element to be a boxed double. A boxed int,
                    // for example, throws InvalidCastException.
                    double val = (double)values[j];
                    DataPoint point = new DataPoint(valLine, val);
                    series.Points.Add(point);

                    // Couleur
                    if (couleurs != null && couleurs.Count > 0) {
                        // recup couleur
                        int coul = (int)couleurs[i];
                        int red, green;
                        // The packed int is split into bytes. For coul = 0x123456, blue = 0x12,
                        // red = 0x34 and green = 0x56. FromArgb(r, g, b) then receives them as
                        // (0x56, 0x34, 0x12), so the lowest byte becomes the red channel.
                        int blue = coul / (256 * 256);
                        red = (coul - blue * 256 * 256) / 256;
                        green = coul - blue * 256 * 256 - red * 256;
                        // A packed value above 0xFFFFFF, or a negative one, leaves a component
                        // outside 0 to 255, and FromArgb throws ArgumentException.
                        Color color = Color.FromArgb(green, red, blue);
                        series.Color = color;
                    }

                    valLine++;
                }
            }

            // Ajout des des étiquettes dans l'axe des X
            chartControl.ChartAreas[defaultName].AxisX.CustomLabels.Clear();
            nbrLegends = labels.Count;
            for (int i = 0; i < nbrLegends; i++) {
                string etiq = (string)labels[i];
                // Label i spans i+0.5 to i+1.5, so it is centered under X = i+1, which matches
                // valLine starting at 1.
                chartControl.ChartAreas[defaultName].AxisX.CustomLabels.Add(i + 0.5, i + 1.5, etiq);
            }

            if (renderer != null) {
                // Styling runs after the series exist, so the renderer can change the points and
                // series that were just added.
                renderer.InitBarChart(chartControl);
            }
        }


        public void BePieChart(string title, IList legends, IList values, bool series3D, IList couleurs) {
            // Ajout d'un  Titre
            chartControl.Titles.Add(title);
            chartControl.Text = title;

            // ChartArea - Zone du chart
            ChartArea chartArea = new ChartArea();
            chartArea.Name = defaultName;
            chartArea.Area3DStyle.Enable3D = series3D;
            chartControl.ChartAreas.Add(chartArea);

            // Legende 
            Legend legend = new Legend();
            legend.Name = defaultName;
            legend.LegendStyle = LegendStyle.Table;
            legend.TableStyle = LegendTableStyle.Auto;
            legend.Docking = Docking.Bottom;
            legend.Alignment = StringAlignment.Center;
            chartControl.Legends.Add(legend);

            // Ajout de la série 
            chartControl.Series.Clear();
            // The single series is named after the chart title and lives in the area named
            // defaultName.
            Series series = chartControl.Series.Add(title);
            series.ChartArea = defaultName;
            series.ChartType = SeriesChartType.Pie;
            series.CustomProperties = "PieLabelStyle=Outside, PieDrawingStyle=SoftEdge";

            series.XValueType =  ChartValueType.String;
            series.YValueType = ChartValueType.Double;

            // Binds legends as the X (slice name) and values as the Y, pairwise by index.
            series.Points.DataBindXY(legends, values);
            // The guard avoids indexing into an empty point list when legends is empty.
            if (series.Points.Count > 0) series.Points[0]["Exploded"] = "true";

            if (renderer != null) {
                renderer.InitPieChart(chartControl);
            }
        }

        public void SaveImage(string filename) {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A renderer that does not implement IChartRenderer is stored as null. Only the reference
        /// changes; the chart is restyled the next time BeBarChart or BePieChart runs.
        /// </summary>
        private void SetRenderer(IRenderer renderer) {
            this.renderer = renderer as IChartRenderer;
            Invalidate();
        }

        /// <summary>
        /// The early return skips list updates when the value does not change. Manager adds the
        /// control to the renderer list, and any other value removes it.
        /// </summary>
        private void SetRenderType(RenderType renderType) {
            if (this.renderType == renderType) return;
            this.renderType = renderType;
            if (this.renderType == RenderType.Manager) {
                RendererManager.Controls.AddIfAbsent(this);
            } else {
                RendererManager.Controls.RemoveIfPresent(this);
            }
        }

        #endregion

        /// <summary>
        /// These explicit IControl members forward to the inherited Control members of the same
        /// name.
        /// </summary>
        int IControl.Width {
            get { return Width; }
        }

        int IControl.Height {
            get { return Height; }
        }

        bool IControl.Visible {
            get { return Visible; }
            set { Visible = value; }
        }

        Rectangle IControl.ClientRectangle {
            get { return ClientRectangle; }
        }

        Control.ControlCollection IControl.Controls {
            get { return Controls; }
        }

        void IControl.SuspendLayout() {
            SuspendLayout();
        }

        void IControl.ResumeLayout() {
            ResumeLayout();
        }

        void IControl.Invalidate() {
            Invalidate();
        }

        void IControl.Invalidate(Rectangle rect) {
            Invalidate(rect);
        }

        bool IControl.Focus() {
            return Focus();
        }
    }
}
