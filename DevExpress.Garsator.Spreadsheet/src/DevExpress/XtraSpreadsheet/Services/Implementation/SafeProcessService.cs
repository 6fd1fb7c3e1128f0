/*
 * Exposes SafeProcess.TryStart through ISafeProcessService, passing the file name, optional
 * arguments and optional start-info setup callback through unchanged.
 */
using System;
using System.Diagnostics;
using DevExpress.Data.Utils;
using DevExpress.Office.Services.Implementation;

namespace DevExpress.XtraSpreadsheet.Services.Implementation {
	public class SafeProcessService : ISafeProcessService {
		public bool TryStart(string fileName, string arguments = null, Action<ProcessStartInfo> setup = null) => SafeProcess.TryStart(fileName, arguments, setup);
	}
}
