/*
 * Serves diagnostics charts over a local HTTP listener. A request whose URL contains one of four
 * known file names gets the matching embedded resource. Any other request gets a small JSON object
 * pairing a chart script with the template script. Chart data comes from the diagnostics manager,
 * optionally narrowed by the "graph" query parameter, and GetElyChart turns each data group into a
 * series. SetChartTemplate must run before the first data request and Start before Stop or any
 * callback, as TryIt does. CallBack starts the next wait only after finishing the current request,
 * so requests are served one at a time.
 */
namespace Valdera.Kernel.Diagnostics.Elycharts
{
   using System;
   using System.Net;
   using System.Reflection;
   using System.Text;
   using Valdera.Kernel.Collections;
   using Valdera.Kernel.Core;
   using Valdera.Kernel.Meta;

   public class CharRequestListener
   {
      /// <summary>
      /// Created and started in Start; Stop and CallBack dereference it, so they need Start to have
      /// run first.
      /// </summary>
      private HttpListener _ls;

      /// <summary>
      /// Every data response sends its JSon, and GetElyChart sets series colours on it, so it must
      /// be set before data requests arrive.
      /// </summary>
      private ElyChartTemplate _charTemplate;
      /// <summary>
      /// Taken from mainMng.Cache in Start and read on every data request.
      /// </summary>
      private SbfDiagnosticsManager _diagMng;

      private CharRequestListener()
      {}


      /// <summary>
      /// The listener keeps serving after this returns, because each CallBack starts the next
      /// asynchronous wait.
      /// </summary>
      public static void TryIt(UbiMainManager mainMng)
      {
         CharRequestListener cr = new CharRequestListener();
         cr.SetChartTemplate(ElyChartTemplate.SampleTemplate);
         cr.Start(mainMng);
      }

      public void Start(UbiMainManager mainMng)
      {
         _diagMng = mainMng.Cache.DiagnosticManager;
         _ls = new HttpListener();
         _ls.Prefixes.Add("http://localhost/Chart/");
         _ls.Start();
         // Only one wait is pending at a time; CallBack starts the next one when it is done.
         _ls.BeginGetContext(CallBack, this);
      }

      public void Stop()
      {
         _ls.Stop();
      }

      public void CallBack(IAsyncResult ar)
      {
         try
         {
         // Call EndGetContext to complete the asynchronous operation.
         HttpListenerContext context = _ls.EndGetContext(ar);
         HttpListenerRequest request = context.Request;
         // Obtain a response object.
         HttpListenerResponse response = context.Response;
         UbiList<SbfDiagnosticsChartObject> charts;
         ElyChart elyChart;
         // The match runs IndexOf on the whole absolute URI, query string included, so the first
         // name found anywhere in it wins; the order of these checks decides ties.
         if (request.Url.AbsoluteUri.IndexOf("Chart.html") >= 0)
         {
            // The name must match the assembly's manifest resource name exactly; TransferResource
            // also closes the response.
            TransferResource("Ubiquis.Kernel.Diagnostics.Elycharts.Chart.html", response);
         }
         else if (request.Url.AbsoluteUri.IndexOf("elycharts.js") >= 0)
         {
            TransferResource("Ubiquis.Kernel.Diagnostics.Elycharts.elycharts.js", response);
         }
         else if (request.Url.AbsoluteUri.IndexOf("jquery-1.7.1.js") >= 0)
         {
            TransferResource("Ubiquis.Kernel.Diagnostics.Elycharts.jquery-1.7.1.js", response);
         }
         else if (request.Url.AbsoluteUri.IndexOf("raphael.js") >= 0)
         {
            TransferResource("Ubiquis.Kernel.Diagnostics.Elycharts.raphael.js", response);
         }
         else
         {
            // All charts are fetched, then filtered only when a non-empty graph parameter is
            // present.
            charts = (UbiList<SbfDiagnosticsChartObject>)_diagMng.GetAllDiagnosticsCharts();
            if (!string.IsNullOrEmpty(request.QueryString["graph"]))
            {
               // Quotes are doubled so the value stays inside the quoted literal of the filter,
               // e.g. graph=A'B becomes Name='A''B'.
               charts = charts.SuchThat("Name='" + request.QueryString["graph"].Replace("'", "''") + "'");
            }
            // Only the first matching chart is rendered; with no match the sample chart is sent
            // instead.
            elyChart = charts.Count > 0 ? GetElyChart(charts[0]) : ElyChart.SampleChart;
            // The reply has two fields, each holding the JSon text wrapped in double quotes:
            // {"script":"<chart>", "template":"<template>"}.
            string data = "{"
                          + "\"script\":\"" + elyChart.JSon + "\", "
                          + "\"template\":\"" + _charTemplate.JSon + "\""
                          + "}";
            byte[] buffer = Encoding.UTF8.GetBytes(data);
            response.ContentType = "text/html";      // Added this for test with chrome
            // Get a response stream and write the response to it.
            response.ContentLength64 = buffer.Length;
            System.IO.Stream output = response.OutputStream;
            output.Write(buffer, 0, buffer.Length);
            // You must close the output stream.
            output.Close();
         }
         }
         catch (Exception)
         {
            // The listener was stopped or the request could not be served.
         }
         // Re-arming the listener here handles one request at a time.
         if (_ls.IsListening)
         {
            // After Stop, IsListening is false and no further wait starts; if starting the wait
            // throws, the exception is swallowed and listening ends.
            try
            {
               _ls.BeginGetContext(CallBack, this);
            }
            catch (Exception)
            {
            }
         }
      }

      /// <summary>
      /// Builds the chart by walking each data group in order. Values are sorted by Index and
      /// appended to a series named after the group. Only the first group (index 0) supplies x-axis
      /// labels, so the other groups are expected to share its order. Each value adds a tooltip to
      /// its own series.
      /// </summary>
      private ElyChart GetElyChart(SbfDiagnosticsChartObject chart)
      {
         ElyChart elyChart = new ElyChart();
         elyChart.Template = "ChartTemplate";

         UbiList<SbfDiagnosticsDataGroupObject> dataGroups = chart.DataGroup;
         int dataGroupIndex = 0;


         foreach (SbfDiagnosticsDataGroupObject dataGroup in dataGroups)
         {
            UbiDatasource values = dataGroup.Data.SortedBy("Index");
            // Colours alternate by group position on the shared template: group 0 red, 1 blue, 2
            // red again; this changes _charTemplate for later responses too.
            _charTemplate.GetSeries(dataGroup.Name).Color =  dataGroupIndex % 2 == 0 ? "red" : "blue";
            foreach (SbfDiagnosticsDataObject diagDataObj in values)
            {
               elyChart.GetValues(dataGroup.Name).Add(diagDataObj.Value);
               if (dataGroupIndex == 0)
               {
                  elyChart.AddLabels(diagDataObj.Label);
               }
               elyChart.AddTooltip(dataGroup.Name, diagDataObj.Tooltip);
            }
            dataGroupIndex++;
         }
         return elyChart;
      }

      /// <summary>
      /// Copies an embedded resource to the response in 64 KiB chunks, then closes the response.
      /// The Content-Type is always text/html, even for scripts. If the name is not found the
      /// stream is null, so reading Length throws; CallBack's catch absorbs that.
      /// </summary>
      public void TransferResource(string resName, HttpListenerResponse response)
      {
         Assembly ayTest = Assembly.GetExecutingAssembly();
         using (System.IO.Stream reader = ayTest.GetManifestResourceStream(resName))
         {
            byte[] buffer = new byte[65536];
            // The stream length is set as the content length before any chunk is written, as
            // HttpListener requires.
            response.ContentLength64 = reader.Length;
            response.ContentType = "text/html";      // Added this for test with chrome
            int totalSize = 0;
            bool done = false;
            // The loop ends when Read returns 0, meaning end of stream; a 150000-byte resource
            // takes reads of 65536, 65536, 18928 and 0.
            while (!done)
            {
               // Read data from the file
               int iBytesRead = reader.Read(buffer, 0, 65536);
               //Write it into Web stream
               if (iBytesRead > 0)
               {
                  response.OutputStream.Write(buffer, 0, iBytesRead);
                  totalSize += iBytesRead;
               }
               else
               {
                  done = true;
               }
            }
            //Finally flush the response
            response.OutputStream.Flush();
            response.OutputStream.Close();
            // Closing here finishes the request, so CallBack writes nothing more for resource
            // requests.
            response.Close();
         }
      }

      /// <summary>
      /// Replaces the template used by every later request, including the colour changes
      /// GetElyChart makes.
      /// </summary>
      public void SetChartTemplate(ElyChartTemplate template)
      {
         _charTemplate = template;
      }
   }
}
