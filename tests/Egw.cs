using System;
using System.Diagnostics;
using System.IO;

namespace Xem_gio.Tests
{
    /// <summary>
    /// Starts the gateway stand-in (stubs/Gateway) on a free port with the test's own accounts and
    /// cards. Its port is fixed for the test run: Ui writes it into gateway.config, which overrides the
    /// form's egw_url and ping_host settings, before the first form reads them.
    /// </summary>
    public class Egw : IDisposable
    {
        readonly Process process;
        static int port;

        /// <summary>Taken on first use, not by a static initializer: Ui's static constructor asks for it.</summary>
        public static int Port => port != 0 ? port : (port = Ui.FreePort());

        public Egw(string json)
        {
            string data = Path.Combine(Ui.NewFolder(), "gateway.json");
            File.WriteAllText(data, json);
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gateway.exe") + "\" " + Port + " \"" + data + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine();
        }

        public static void Settings()
        {
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "gateway.config"),
                "<appSettings>\n  <add key=\"egw_url\" value=\"http://127.0.0.1:" + Port + "/\" />\n  <add key=\"ping_host\" value=\"127.0.0.1\" />\n</appSettings>\n");
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
