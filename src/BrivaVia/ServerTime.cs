using System;

namespace BrivaVia.Lantelin
{
	/// <summary>
	/// The server's clock as seen by the client. The login syncs it from a time stamp the server
	/// wrote; between syncs the device clock carries it forward.
	/// </summary>
	public static class ServerTime
	{
		static TimeSpan offset = TimeSpan.Zero;

		public static void Sync(DateTime serverUtcNow)
		{
			offset = serverUtcNow - DateTime.UtcNow;
		}

		/// <summary>
		/// The server's time (UTC) estimated without asking the server.
		/// </summary>
		public static DateTime GetSoftServerTime()
		{
			return DateTime.UtcNow + offset;
		}
	}
}
