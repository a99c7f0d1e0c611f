using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using PhotoSlim.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhotoSlim.Tests
{
	/// <summary>
	/// Points the settings and the user's folders at a temporary home, and lets the tests drive
	/// the program's forms and answer its dialogs.
	/// </summary>
	public static class TestEnvironment
	{
		public static readonly string Home = Path.Combine(Path.GetTempPath(), "photoslim-tests-" + Guid.NewGuid().ToString("N"));
		// What the desktop's opener was handed, written by the stand-in xdg-open below.
		public static readonly string OpenedFile = Path.Combine(Home, "opened.txt");
		
		static TestEnvironment() {
			// Mono reads the home folder once, at its start, but these at each call.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
			Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", Path.Combine(Home, "Pictures"));
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Home, "Desktop"));
			string bin = Directory.CreateDirectory(Path.Combine(Home, "bin")).FullName;
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + OpenedFile + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
			Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
		}
		
		/// <summary>
		/// Default settings, a first start today, no update check at start and no server.
		/// </summary>
		public static void Reset() {
			UserSettings.Default.Reset();
			UserSettings.Default.CheckForUpdates = false;
			UserSettings.Default.Save();
			LicenseSettings.Default.Reset();
			LicenseSettings.Default.Save();
			WebRequest.DefaultWebProxy = null;
			File.Delete(OpenedFile);
			foreach (string folder in new[] { "Pictures", "Desktop" }) {
				if (Directory.Exists(Path.Combine(Home, folder))) {
					Directory.Delete(Path.Combine(Home, folder), true);
				}
			}
		}
		
		/// <summary>
		/// Starts the program's window as Program.Main does, up to its Shown event.
		/// </summary>
		public static MainForm StartMainForm() {
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}
		
		/// <summary>
		/// Starts the stand-in server on a free port and sends the program's requests to it.
		/// </summary>
		public static HttpListener StartServer(string newestVersion) {
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener listener = new UpdateServer(new Version(newestVersion), "19.90", "EUR").Start(port);
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
			return listener;
		}
		
		public static bool CloseAny(Form form) {
			form.Close();
			return true;
		}
		
		public static object Call(object target, string method, params object[] args) {
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}
		
		public static T Field<T>(object target, string field) {
			return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}
		
		/// <summary>
		/// Runs the action; each modal form that opens meanwhile is handed to answer until answer
		/// returns true, which it does once it has closed the form. Returns the text of each form
		/// answered.
		/// </summary>
		public static List<string> AnswerDialogs(Action action, Func<Form, bool> answer) {
			List<string> answered = new List<string>();
			using (Timer timer = new Timer { Interval = 50 }) {
				timer.Tick += (sender, e) => {
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) {
						string text = TextOf(form);
						if (answer(form)) {
							answered.Add(text);
						}
					}
				};
				timer.Start();
				action();
			}
			return answered;
		}
		
		/// <summary>
		/// The caption and the text of a form; Mono's message box keeps its text in a field.
		/// </summary>
		static string TextOf(Form form) {
			IEnumerable<object> fields = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
				.Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form));
			return form.Text + "\n" + string.Join("\n", form.Controls.Cast<Control>().Select(c => c.Text).Concat(fields));
		}
		
		/// <summary>
		/// Pumps the form's messages until the condition holds.
		/// </summary>
		public static void WaitFor(Func<bool> condition) {
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!condition()) {
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}
	}
}
