// Stand-in for the update web service that RingManager asks at start for the newest version of itself
// (RingManagerGUI.UpdateWebService, SOAP 1.1 at ProductLabel.urlSoftwareUpdate). It answers CheckManagerVersion
// for the product type asked about with the version, critical flag and download address held for that type in
// its data file (default versions.xml beside it), read again on every request.
// Run: mono UpdateService.exe [--port 8731] [--file versions.xml]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace UpdateService
{
	static class Program
	{
		const string Soap = "http://schemas.xmlsoap.org/soap/envelope/", Ns = "http://tempuri.org/";

		static int Main(string[] args)
		{
			var opt = new Dictionary<string, string> { { "--port", "8731" },
				{ "--file", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "versions.xml") } };
			for (int i = 0; i < args.Length; i += 2)
			{
				if (!opt.ContainsKey(args[i]) || i + 1 >= args.Length)
				{
					Console.Error.WriteLine("usage: mono UpdateService.exe [--port 8731] [--file versions.xml]");
					return 2;
				}
				opt[args[i]] = args[i + 1];
			}
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + opt["--port"] + "/");
			listener.Start();
			Console.WriteLine("Update service stand-in on http://127.0.0.1:{0}/UpdateWebService.asmx, versions from {1}",
				opt["--port"], Path.GetFullPath(opt["--file"]));
			while (true)
				Answer(listener.GetContext(), opt["--file"]);
		}

		static void Answer(HttpListenerContext context, string file)
		{
			var output = new MemoryStream();
			var writer = XmlWriter.Create(output, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
			writer.WriteStartElement("soap", "Envelope", Soap);
			writer.WriteStartElement("Body", Soap);
			try
			{
				var request = new XmlDocument();
				request.Load(context.Request.InputStream);
				var ns = new XmlNamespaceManager(request.NameTable);
				ns.AddNamespace("soap", Soap);
				ns.AddNamespace("t", Ns);
				XmlNode type = request.SelectSingleNode("/soap:Envelope/soap:Body/t:CheckManagerVersion/t:protocolType", ns);
				if (type == null)
					throw new InvalidOperationException("not a CheckManagerVersion request");
				int protocolType = XmlConvert.ToInt32(type.InnerText);

				var versions = new XmlDocument();
				versions.Load(file);
				var product = (XmlElement)versions.SelectSingleNode("/versions/product[@type='" + protocolType + "']");
				if (product == null)
					throw new InvalidOperationException("no version held for product type " + protocolType);
				bool critical = XmlConvert.ToBoolean(product.GetAttribute("critical"));
				writer.WriteStartElement("CheckManagerVersionResponse", Ns);
				writer.WriteStartElement("CheckManagerVersionResult", Ns);
				writer.WriteElementString("CriticalUpdate", Ns, XmlConvert.ToString(critical));
				writer.WriteElementString("DownloadUrl", Ns, product.GetAttribute("download"));
				writer.WriteElementString("Version", Ns, product.GetAttribute("version"));
				writer.WriteEndElement();
				writer.WriteEndElement();
				Console.WriteLine("CheckManagerVersion({0}) -> {1}{2}", protocolType, product.GetAttribute("version"), critical ? " (critical)" : "");
			}
			catch (Exception ex)
			{
				context.Response.StatusCode = 500;
				writer.WriteStartElement("Fault", Soap);
				writer.WriteElementString("faultcode", "soap:Client");
				writer.WriteElementString("faultstring", ex.Message);
				writer.WriteEndElement();
				Console.WriteLine("fault: " + ex.Message);
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.Flush();
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = output.Length;
			context.Response.OutputStream.Write(output.GetBuffer(), 0, (int)output.Length);
			context.Response.Close();
		}
	}
}
