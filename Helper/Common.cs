using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using Logging;

namespace Helper
{
	public static class Common
	{
		/// <summary>
		/// The current culture's name, such as "en-AU" or "en-US", read at each call.
		/// </summary>
		public static string MyCultureInfo()
		{
			return CultureInfo.CurrentCulture.Name;
		}

		/// <summary>
		/// The backoffice address, from the running program's appSettings key "BackofficeLink".
		/// </summary>
		public static string BackofficeLink
		{
			get { return ConfigurationManager.AppSettings["BackofficeLink"]; }
		}

		/// <summary>
		/// Opens url in the default browser. A browser that cannot be started is written to the
		/// error log with the url, and the caller goes on.
		/// </summary>
		public static void GotoWebConditional(string url, bool conditional)
		{
			try
			{
				Process.Start(url);
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(String.Format("Cannot open {0}: {1}", url, ex.Message));
			}
		}
	}
}
