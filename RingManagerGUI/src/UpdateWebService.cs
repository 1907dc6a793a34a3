/*
 * A SOAP client asks a web service for the newest program version. It gets back a SoftwareVersion
 * holding the version text, its download address and whether the update is critical.
 * CheckManagerVersion blocks on Invoke. CheckManagerVersionAsync starts InvokeAsync, whose
 * completion callback wraps the outcome into CheckManagerVersionCompletedEventArgs and raises
 * CheckManagerVersionCompleted.
 */
namespace RingManagerGUI.UpdateWebService
{
	using System;
	using System.ComponentModel;
	using System.Threading;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;

	/// <summary>
	/// Client of the update web service, which tells the newest version of the program
	/// </summary>
	[WebServiceBinding(Name = "UpdateWebServiceSoap", Namespace = "http://tempuri.org/")]
	public class UpdateWebService : SoapHttpClientProtocol
	{
		private SendOrPostCallback checkManagerVersionOperationCompleted;

		public event CheckManagerVersionCompletedEventHandler CheckManagerVersionCompleted;

		[SoapDocumentMethod("http://tempuri.org/CheckManagerVersion", RequestNamespace = "http://tempuri.org/",
			ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal,
			ParameterStyle = SoapParameterStyle.Wrapped)]
		public SoftwareVersion CheckManagerVersion(int protocolType)
		{
			object[] results = Invoke("CheckManagerVersion", new object[] { protocolType });
			// The reply's single return value is the first element of the results that Invoke
			// gives back.
			return (SoftwareVersion)results[0];
		}

		public void CheckManagerVersionAsync(int protocolType)
		{
			// The callback is created on the first asynchronous call and reused by every later
			// one.
			if (checkManagerVersionOperationCompleted == null)
				checkManagerVersionOperationCompleted = new SendOrPostCallback(OnCheckManagerVersionOperationCompleted);
			InvokeAsync("CheckManagerVersion", new object[] { protocolType }, checkManagerVersionOperationCompleted, null);
		}

		private void OnCheckManagerVersionOperationCompleted(object arg)
		{
			// With no handler attached, the answer is dropped, including any error.
			if (CheckManagerVersionCompleted != null)
			{
				InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
				CheckManagerVersionCompleted(this, new CheckManagerVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
	}

	public delegate void CheckManagerVersionCompletedEventHandler(object sender, CheckManagerVersionCompletedEventArgs e);

	public class CheckManagerVersionCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal CheckManagerVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public SoftwareVersion Result
		{
			get
			{
				// Reading Result after a failed call throws a TargetInvocationException around the
				// error. After a cancelled call it throws an InvalidOperationException. Either
				// happens before results is touched.
				RaiseExceptionIfNecessary();
				return (SoftwareVersion)results[0];
			}
		}
	}

	[XmlType(Namespace = "http://tempuri.org/")]
	public class SoftwareVersion
	{
		public bool CriticalUpdate;
		public string DownloadUrl;
		public string Version;
	}
}
