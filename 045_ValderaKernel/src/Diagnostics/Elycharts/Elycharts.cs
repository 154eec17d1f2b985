/*
 * Builds the options for a chart as JSON. ElyChartTemplate carries the styling: type, margins,
 * axis, grid, the default series look and a colour for each series. ElyChart carries the data:
 * values, labels and tooltips for each series, plus fill, stacking and a left-axis title. Each
 * class fills its nested objects with defaults in its constructor, while the series, values,
 * labels and tooltips collections stay null until a getter or Add method creates them. The JSon
 * property serializes the object with null members dropped, so untouched collections and unset
 * strings are absent, then swaps double quotes for single quotes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Valdera.Kernel.Diagnostics.Elycharts
{
    public class ElyChartTemplate
    {
        /// <summary>
        /// Margins starts with exactly four zeros, so the four margin setters can write by index 0
        /// to 3 without growing the list.
        /// </summary>
        public ElyChartTemplate()
        {
            Margins = new List<int>();
            Margins.Add(0);
            Margins.Add(0);
            Margins.Add(0);
            Margins.Add(0);

            // Features reads and writes _features, so this default grid is what the "features" key
            // serializes unless a caller replaces it.
            _features = new ElyFeatures();
            Axis = new ElyAxis();
            DefaultAxis = new ElyDefaultAxis();
            DefaultSeries = new ElyDefaultSeries();
        }
        private ElyFeatures _features;

        [JsonProperty("axis")]
        public ElyAxis Axis { get; set; }

        /// <summary>
        /// JSon propertie ==> "defaultSeries": {
        ///                                       "plotProps": { "stroke-width": 2 },
        ///                                       "rounded": true,
        ///                                       "dot": true,
        ///                                       "dotProps": { "stroke": "black", "stroke-width":5 },
        ///                                       "tooltip": {"frameProps": {"opacity": 0.4, "stroke": "green"} }
        ///                                     },
        /// </summary>
        [JsonProperty("defaultSeries")]
        public ElyDefaultSeries DefaultSeries { get; set; }

        public class ElyDefaultSeries
        {
            public ElyDefaultSeries()
            {
                Rounded = true;
                Dot = true;

                // Style values are stored as strings, so they serialize quoted, for example
                // 'stroke-width':'2', rather than as bare numbers.
                PlotProps = new Dictionary<string, string>();
                PlotProps["stroke-width"] = "2";

                DotProps = new Dictionary<string, string>();
                DotProps["stroke"] = "black";
                DotProps["stroke-width"] = "5";

                ToolTip = new ElyTooltip();
            }

            [JsonProperty("tooltip")]
            public ElyTooltip ToolTip { get; set; }

            public class ElyTooltip
            {
                public ElyTooltip()
                {
                    FrameProps = new Dictionary<string, string>();
                    FrameProps["opacity"] = "0.4";
                    FrameProps["stroke"] = "green";
                }

                [JsonProperty("frameProps")]
                public Dictionary<string, string> FrameProps { get; set; }
            }

            [JsonProperty("dotProps")]
            public Dictionary<string, string> DotProps { get; set; }

            [JsonProperty("plotProps")]
            public Dictionary<string, string> PlotProps { get; set; }

            [JsonProperty("rounded")]
            public bool Rounded { get; set; }

            [JsonProperty("dot")]
            public bool Dot { get; set; }
        }

        /// <summary>
        /// JSon propertie ==>  "defaultAxis": { "labels": true, "labelsAnchor": "start", "labelsMargin": 10 },
        /// </summary>
        [JsonProperty("defaultAxis")]
        public ElyDefaultAxis DefaultAxis { get; set; }

        public class ElyDefaultAxis
        {
            public ElyDefaultAxis()
            {
                Labels = true;
                LabelsAnchor = "start";
                LabelsMargin = 10;
            }

            [JsonProperty("labels")]
            public bool Labels { get; set; }

            [JsonProperty("labelsAnchor")]
            public string LabelsAnchor { get; set; }

            [JsonProperty("labelsMargin")]
            public int LabelsMargin { get; set; }
        }

        /// <summary>
        /// Type stays null unless assigned, and because nulls are ignored, a template without a
        /// type emits no "type" key.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("margins")]
        public List<Int32> Margins { get; }

        /// <summary>
        /// Series stays null until GetSeries first runs, so a template with no named series emits
        /// no "series" key at all.
        /// </summary>
        [JsonProperty("series")]
        public Dictionary<string, ElySerie> Series { get; private set; }

        public class ElySerie
        {
            [JsonProperty("color")]
            public string Color { get; set; }
        }

        /// <summary>
        /// Returns the entry for a name, creating and storing an empty one on first request. Later
        /// calls return the same object, so setting Color on the result changes what is serialized.
        /// Calling it twice with "serie1" gives one entry, not two.
        /// </summary>
        public ElySerie GetSeries(string serieName)
        {
            if (Series == null)
                Series = new Dictionary<string, ElySerie>();
            ElySerie serie;
            if (Series.ContainsKey(serieName))
            {
                serie = Series[serieName];
            }
            else
            {
                serie = new ElySerie();
                Series[serieName] = serie;
            }
            return serie;
        }

        /// <summary>
        /// Only the left axis (key "l") is modelled. TitleProps is a string and is left out while
        /// null, whereas TitleDistance is an int and is always written, as 0 by default.
        /// </summary>
        public class ElyAxis
        {
            public ElyAxis()
            {
                L = new ElyAxisL();
            }
            [JsonProperty("l")]
            public ElyAxisL L { get; set; }
            public class ElyAxisL
            {
                [JsonProperty("titleProps")]
                public string TitleProps { get; set; }

                [JsonProperty("titleDistance")]
                public int TitleDistance { get; set; }
            }
        }

        public class ElyFeatures
        {
            public ElyFeatures()
            {
                Grid = new ElyGrid();
            }

            [JsonProperty("grid")]
            public ElyGrid Grid { get; set; }

            public class ElyGrid
            {
                public ElyGrid()
                {
                    // Draw holds two flags, both true by default. ForceBorder is not set here, so
                    // it serializes as false.
                    Draw = new List<bool>();
                    Draw.Add(true);
                    Draw.Add(true);

                    Props = new Dictionary<string, string>();
                    Props["stroke"] = "#A0A080";
                }
                [JsonProperty("draw")]
                public List<bool> Draw { get; set; }

                [JsonProperty("forceBorder")]
                public bool ForceBorder { get; set; }

                [JsonProperty("props")]
                public Dictionary<string, string> Props { get; set; }
            }
        }

        /// <summary>
        /// The JSON is rebuilt on every read, without indentation and with null members skipped.
        /// The quote swap turns {"type":"line"} into {'type':'line'}, and it also changes any
        /// double quote inside a string value such as a label. JsonIgnore keeps this property out
        /// of its own output.
        /// </summary>
        [JsonIgnore]
        public string JSon
        {
            get
            {
                var settings = new JsonSerializerSettings();
                settings.NullValueHandling = NullValueHandling.Ignore;
                var json = JsonConvert.SerializeObject(this, Formatting.None, settings);
                json = json.Replace("\"", "'");
                return json;
            }
        }

        [JsonProperty("features")]
        public ElyFeatures Features { get => _features; set => _features = value; }

        /// <summary>
        /// Slot order in Margins is top, right, bottom, left (indices 0 to 3).
        /// </summary>
        public void SetBottomMargin(int margin)
        {
            Margins[2] = margin;
        }

        public void SetRightMargin(int margin)
        {
            Margins[1] = margin;
        }

        public void SetTopMargin(int margin)
        {
            Margins[0] = margin;
        }

        public void SetLeftMargin(int margin)
        {
            Margins[3] = margin;
        }

        /// <summary>
        /// Builds a new template on each read: a line chart with two coloured series and a margin
        /// of 20 on every side.
        /// </summary>
        static public ElyChartTemplate SampleTemplate
        {
            get
            {
                var ret = new ElyChartTemplate();

                // LINE
                ret.Type = "line";

                // SERIE
                ret.GetSeries("serie1").Color = "red";
                ret.GetSeries("serie2").Color = "blue";

                // MARGIN
                ret.SetLeftMargin(20);
                ret.SetTopMargin(20);
                ret.SetRightMargin(20);
                ret.SetBottomMargin(20);

                return ret;
            }
        }
    }

    public class ElyChart
    {
        public ElyChart()
        {
            // DefaultSeries starts with Fill and Stacked both false, and both are always written
            // because bools are never null.
            DefaultSeries = new SeriesParm();
            // This Axis is ElyChart.ElyAxis, a different nested type from the template's. Its left
            // axis carries a Title that defaults to "Average height".
            Axis = new ElyAxis();
        }

        [JsonProperty("template")]
        public string Template { get; set; }

        /// <summary>
        /// Unlike Values and Labels, Tooltips has a public setter, so a caller can replace the
        /// whole map. GetTooltips creates it again if it is set back to null.
        /// </summary>
        [JsonProperty("tooltips")]
        public Dictionary<string, List<string>> Tooltips { get;set; }

        /// <summary>
        /// Values and Labels can only be filled through GetValues, AddValue and AddLabels, which
        /// create them on first use. Until then they are null and left out of the JSON.
        /// </summary>
        [JsonProperty("values")]
        public Dictionary<string, List<Double>> Values { get; private set; }

        [JsonProperty("labels")]
        public List<String> Labels { get; private set; }

        [JsonProperty("defaultSeries")]
        public SeriesParm DefaultSeries { get; set; }

        public class SeriesParm
        {
            [JsonProperty("fill")]
            public bool Fill { get; set; }

            [JsonProperty("stacked")]
            public bool Stacked { get; set; }
        }

        [JsonProperty("axis")]
        public ElyAxis Axis { get; set; }

        public class ElyAxis
        {
            public ElyAxis()
            {
                L = new ElyAxisL();
            }
            [JsonProperty("l")]
            public ElyAxisL L { get; set; }
            public class ElyAxisL
            {
                public ElyAxisL()
                {
                    Title = "Average height";
                }

                [JsonProperty("title")]
                public string Title { get; set; }
            }
        }

        [JsonIgnore]
        public string JSon 
        { 
            get
            {
                var settings = new JsonSerializerSettings();
                settings.NullValueHandling = NullValueHandling.Ignore;
                var json = JsonConvert.SerializeObject(this, Formatting.None, settings);
                json = json.Replace("\"", "'");
                return json;
            }
        }

        /// <summary>
        /// Labels is one list for the whole chart, not one per series, kept in insertion order.
        /// </summary>
        public void AddLabels(string label)
        {
            if (Labels == null)
                Labels = new List<string>();
            Labels.Add(label);
        }

        /// <summary>
        /// Uses the same lazy pattern as GetSeries: the dictionary and the list for the series are
        /// created on demand. The returned list is the stored one, so adding to it updates the
        /// chart directly.
        /// </summary>
        public List<double> GetValues(string serieName)
        {
            if (Values == null)
                Values = new Dictionary<string, List<double>>();
            List<double> ret;
            if (Values.ContainsKey(serieName))
            {
                ret = Values[serieName];
            }
            else
            {
                ret = new List<double>();
                Values[serieName] = ret;
            }
            return ret;
        }

        /// <summary>
        /// Equivalent to GetValues(serieName).Add(value), so the first value for a new name also
        /// creates its list.
        /// </summary>
        public void AddValue(string serieName, double value)
        {
            GetValues(serieName).Add(value);
        }

        public List<string> GetTooltips(string serieName)
        {
            if (Tooltips == null)
                Tooltips = new Dictionary<string, List<string>>();
            List<string> ret;
            if (Tooltips.ContainsKey(serieName))
            {
                ret = Tooltips[serieName];
            }
            else
            {
                ret = new List<string>();
                Tooltips[serieName] = ret;
            }
            return ret;
        }

        public void AddTooltip(string serieName, string tooltip)
        {
            GetTooltips(serieName).Add(tooltip);
        }

        /// <summary>
        /// Builds a new sample on each read. serie1 and serie2 get seven values each through the
        /// two equivalent calling styles, plus four labels and six tooltips per series.
        /// </summary>
        static public ElyChart SampleChart
        {
            get
            {
                var ret = new ElyChart();

                ret.Template = "ChartTemplate";

                // VALUES by serie
                ret.GetValues("serie1").Add(1);
                ret.GetValues("serie1").Add(10);
                ret.GetValues("serie1").Add(9);
                ret.GetValues("serie1").Add(8);
                ret.GetValues("serie1").Add(8);
                ret.GetValues("serie1").Add(12);
                ret.GetValues("serie1").Add(14);

                ret.AddValue("serie2", 10);
                ret.AddValue("serie2", 9);
                ret.AddValue("serie2", 9);
                ret.AddValue("serie2", 2);
                ret.AddValue("serie2", 3);
                ret.AddValue("serie2", 3);
                ret.AddValue("serie2", 3);

                // LABELS
                ret.AddLabels("lab1");
                ret.AddLabels("lab2");
                ret.AddLabels("lab3");
                ret.AddLabels("lab4");

                // TOOLTIPS
                ret.AddTooltip("serie1", "a");
                ret.AddTooltip("serie1", "b");
                ret.AddTooltip("serie1", "c");
                ret.AddTooltip("serie1", "d");
                ret.AddTooltip("serie1", "e");
                ret.AddTooltip("serie1", "f");

                ret.AddTooltip("serie2", "a");
                ret.AddTooltip("serie2", "b");
                ret.AddTooltip("serie2", "c");
                ret.AddTooltip("serie2", "d");
                ret.AddTooltip("serie2", "e");
                ret.AddTooltip("serie2", "f");

                return ret;
            }
        }
    }
}
