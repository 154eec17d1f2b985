using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SmartClientTestHost
{
    /// <summary>
    /// Test host: runs the launcher's Main in this process, so that Application.StartupPath is the folder
    /// the test copied both programs into, and plays the user in front of its message boxes: each one is
    /// printed ("MessageBox: caption | text") and closed, which answers neither OK nor Yes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Copied to the site as its main program (mirevan.exe), which the launcher starts: says so and stops.
            if (AppDomain.CurrentDomain.FriendlyName == "mirevan.exe")
            {
                Console.WriteLine("mirevan.exe started: " + string.Join(" ", args));
                return;
            }
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Console.WriteLine("MessageBox: " + form.Text + " | " + (text == null ? "" : text.GetValue(form)));
                    form.Close();
                }
            };
            timer.Start();
            Type launcher = Type.GetType("LanvaFen.EspaceExpert.SmartClient.SmartClient, LanvaFen.EspaceExpert.SmartClient", true);
            launcher.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
            Console.WriteLine("Main returned");
        }
    }
}
