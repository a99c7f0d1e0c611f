// A stand-in for the vendor's server (http://updates.example), for trying and testing PhotoSlim on
// this machine; it is not the vendor's server. It answers the update check, the price, the licence
// check (always refused), the web shop page and the purchase check (never paid).
// Usage: mono UpdateServer.exe [port] [newest version] [amount] [currency]
using System;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

namespace PhotoSlim.Stubs
{
	public class UpdateServer
	{
		private Version newestVersion;
		private string amount;
		private string currency;
		
		public UpdateServer(Version newestVersion, string amount, string currency) {
			this.newestVersion = newestVersion;
			this.amount = amount;
			this.currency = currency;
		}
		
		public static void Main(string[] args) {
			int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
			UpdateServer server = new UpdateServer(new Version(args.Length > 1 ? args[1] : "1.0.0.0"),
			                                       args.Length > 2 ? args[2] : "19.90",
			                                       args.Length > 3 ? args[3] : "EUR");
			server.Start(port);
			Console.WriteLine("Stand-in server on port " + port + "; newest version " + server.newestVersion);
			Thread.Sleep(Timeout.Infinite);
		}
		
		/// <summary>
		/// Listens on the port in a background thread. With http_proxy pointing at 127.0.0.1 and
		/// the port, the requests for http://updates.example arrive here; as they name that host,
		/// the prefix takes any host, which makes Mono listen on all of this machine's addresses.
		/// </summary>
		public HttpListener Start(int port) {
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://*:" + port + "/");
			listener.Start();
			new Thread(() => {
				while (listener.IsListening) {
					try {
						Answer(listener.GetContext());
					} catch (Exception) {
						// the listener was stopped, or the client went away
					}
				}
			}) { IsBackground = true }.Start();
			return listener;
		}
		
		private void Answer(HttpListenerContext context) {
			string query(string name) { return context.Request.QueryString[name] ?? ""; }
			string body, contentType = "text/xml";
			switch (context.Request.Url.AbsolutePath) {
				case "/update_check":
					Version asked;
					body = Version.TryParse(query("version"), out asked) && asked < newestVersion
						? "<Response><Message>Version " + newestVersion + " is available.</Message></Response>"
						: "<Response/>";
					break;
				case "/price":
					body = "<Response><Amount>" + SecurityElement.Escape(amount) + "</Amount><Currency>"
						+ SecurityElement.Escape(currency) + "</Currency></Response>";
					break;
				case "/license_check":
					body = "<Response><Valid>false</Valid></Response>";
					break;
				case "/shop":
					contentType = "text/html";
					body = "<html><body><h1>Web shop</h1><p>Purchase " + SecurityElement.Escape(query("purchase"))
						+ ": this stand-in takes no payment.</p></body></html>";
					break;
				case "/purchase_check":
					body = "<Response><LicenseCode></LicenseCode></Response>";
					break;
				default:
					context.Response.StatusCode = 404;
					body = "";
					break;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.ContentType = contentType + "; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}
}
