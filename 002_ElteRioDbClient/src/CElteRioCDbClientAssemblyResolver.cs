/*
 * Supplies an embedded SQLite library when assembly resolution fails, by writing it next to the
 * application, or to the temp folder if that fails, and loading it from there.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace ElteRio.DbClient {

	public static class CElteRioCDbClientAssemblyResolver {

		/// <summary>
		/// The requested name in args is not examined; null comes back when the file already exists
		/// in the base folder or the resource is absent.
		/// </summary>
		public static Assembly ResolveMissingAssembly(object sender, ResolveEventArgs args) {

			try {

				string _FILEPATH_SQLITE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "System.Data.SQLite.dll");

				if (!File.Exists(_FILEPATH_SQLITE)) {

					using (var _FILESTREAM = Assembly.GetExecutingAssembly().GetManifestResourceStream("ElteRio.DbClient.ExternalDlls.net45.System.Data.SQLite.dll")) {

						if (_FILESTREAM != null) {

							byte[] _BYTES = new byte[_FILESTREAM.Length];
							_FILESTREAM.Read(_BYTES, 0, _BYTES.Length);

							try {

								File.WriteAllBytes(_FILEPATH_SQLITE, _BYTES);

								Thread.Sleep(250);

								return Assembly.LoadFrom(_FILEPATH_SQLITE);

							} catch {

								// If writing or loading from the application folder fails, the
								// copy in the temp folder is loaded, written there first when no
								// copy exists yet.
								_FILEPATH_SQLITE = Path.Combine(Path.GetTempPath(), "System.Data.SQLite.dll");

								if (!File.Exists(_FILEPATH_SQLITE)) {

									File.WriteAllBytes(_FILEPATH_SQLITE, _BYTES);

									Thread.Sleep(250);
								}

								return Assembly.LoadFrom(_FILEPATH_SQLITE);
							}
						}
					}
				}
			}catch {
			}

			return null;
		}
	}
}
