/*
 * Builds SQL text (SELECT, INSERT, UPDATE, DELETE, COUNT-based existence checks, column lists and
 * LIKE filters) from per-type column metadata held by CDbTypeCache, or from the property names of
 * an EntityWrapper. Each type-based builder walks the type's columns in index order, keeps those
 * whose flags allow the operation, and joins them with commas through a CCmdBldr, while WHERE text
 * comes from one of the three private CreateWhereClause overloads. Only GetWhereForConcat puts
 * values into the text; every other column appears as a parameter named @ plus the column name,
 * which callers must bind. Texts that depend on nothing but the type go into CommandCache through
 * TryGetCached and StoreCached, keyed by type and then by one of the string constants below.
 * CDbCommandBuilder is a separate comma-joining accumulator.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Collections.Generic;


namespace ElteRio.DbClient {
	/// <summary>
	/// Builds SQL text from the column metadata in CDbTypeCache and caches it per type. The cache
	/// is a Dictionary shared across threads; this class reads and writes it under a lock on it.
	/// </summary>
	public static class CDbCmdBldr {

		/// <summary>
		/// When false, the type-based builders neither read nor write CommandCache, except the
		/// four-argument CreateExistsCommand, whose lookup does not check this flag. Setting it
		/// does not clear texts already stored.
		/// </summary>
		public static bool CommandCacheEnabled = true;
		/// <summary>
		/// The outer key is the entity type and the inner key one of the constants below, with
		/// inner dictionaries created on first store. Dictionary is not thread-safe, so any code
		/// outside TryGetCached and StoreCached that touches this field has to lock on it too.
		/// </summary>
		public static readonly Dictionary<Type, Dictionary<string, string>> CommandCache = new Dictionary<Type, Dictionary<string, string>>();

		/// <summary>
		/// Inner cache keys, each naming one kind of text, so one type can hold several cached
		/// texts at once.
		/// </summary>
		private readonly static String SELECT_ALL_FIELDS = "SELECT_ALL_FIELDS";
		private readonly static String INSERT_ALL_FIELDS = "INSERT_ALL_FIELDS";
		private readonly static String UPDATE_ALL_FIELDS = "UPDATE_ALL_FIELDS";
		private readonly static String DELETE = "DELETE";
		private readonly static String EXISTS = "EXISTS";
		private readonly static String ALL_FIELDS_LIST = "ALL_FIELDS_LIST";
		private readonly static String PRIMARY_FIELDS_LIST = "PRIMARY_FIELDS_LIST";
		private readonly static String SELECT_KEY_FIELDS = "SELECT_KEY_FIELDS";

		#region PUBLIC METHODS

		/// <summary>
		/// Returns an empty string when the type is null or has no cached type info. The cached
		/// text is kept apart from the key-filtered overload.
		/// </summary>
		public static String CreateSelectCommand(Type type) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			String _CACHED;
			if (CommandCacheEnabled && TryGetCached(type, SELECT_ALL_FIELDS, out _CACHED)) {
				return _CACHED;
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {
				
				// Example: for table Person with selectable columns Id and Name this loop yields
				// "[Id],[Name]", and the method returns "SELECT [Id],[Name] FROM Person"; the
				// table name itself is not bracketed.
				for (Int32 i = 0; i < _TYPEINFO.Count; i++) {

					var _PROPERTYINFO = _TYPEINFO[i];

					if (_PROPERTYINFO.PROPERTYINFO != null && _PROPERTYINFO.IsOk2Select) {

						if (_CMDBLDR.Length > 0) {
							_CMDBLDR.Append(",");
						}

						_CMDBLDR.Append("[" + _TYPEINFO[i].NAME + "]");
					}
				}

				_COMMANDTEXT = String.Format("SELECT {0} FROM {1}", _CMDBLDR.ToString(), _TYPEINFO.NAME);

				if (CommandCacheEnabled) {

					StoreCached(type, SELECT_ALL_FIELDS, _COMMANDTEXT);
				}
			}

			return _COMMANDTEXT;
		}

		public static String CreateSelectCommand(Type type, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			if (CommandCacheEnabled) {

				// PRE-CHECK:

				if (_WhereClauseColumns == null || _WhereClauseColumns.Length == 0) { // THIS COULD HAVE BEEN CALLED FROM THE METHOD ABOVE...

					String _CACHED;
					if (TryGetCached(type, SELECT_KEY_FIELDS, out _CACHED)) {
						return _CACHED;
					}
				}
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

				for (Int32 i = 0; i < _TYPEINFO.Count; i++) {

					var _PROPERTYINFO = _TYPEINFO[i];

					if (_PROPERTYINFO.PROPERTYINFO != null && _PROPERTYINFO.IsOk2Select) {

						if (_CMDBLDR.Length > 0) {
							_CMDBLDR.Append(",");
						}

						_CMDBLDR.Append("[" + _TYPEINFO[i].NAME + "]");
					}
				}

				_COMMANDTEXT = String.Format("SELECT {0} FROM {1} WHERE {2}",
											  _CMDBLDR.ToString(),
											  _TYPEINFO.NAME,
											  CreateWhereClause(type, _LogicalOperator, _WhereClauseColumns));

				if (CommandCacheEnabled) {

					if (_WhereClauseColumns == null || _WhereClauseColumns.Length == 0) { // THIS COULD HAVE BEEN CALLED FROM THE METHOD ABOVE...

						// Writes under its own key, separate from the overload above.
						StoreCached(type, SELECT_KEY_FIELDS, _COMMANDTEXT);
					}
				}
			}

			return _COMMANDTEXT;
		}

		public static String CreateInsertCommand(Type type) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			String _CACHED;
			if (CommandCacheEnabled && TryGetCached(type, INSERT_ALL_FIELDS, out _CACHED)) {
				return _CACHED;
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			using (CCmdBldr _CMDBLDR_COLUMNS = new CCmdBldr(255)) {
				using (CCmdBldr _CMDBLDR_VALUES = new CCmdBldr(255)) {

					for (Int32 i = 0; i < _TYPEINFO.Count; i++) {

						var _PROPERTYINFO = _TYPEINFO[i];

						if (_PROPERTYINFO.PROPERTYINFO != null && _PROPERTYINFO.IsOk2Insert) {

							if (_CMDBLDR_COLUMNS.Length > 0) {
								_CMDBLDR_COLUMNS.Append(",");
							}

							_CMDBLDR_COLUMNS.Append("[" + _TYPEINFO[i].NAME + "]");

							if (_CMDBLDR_VALUES.Length > 0) {
								_CMDBLDR_VALUES.Append(",");
							}

							_CMDBLDR_VALUES.Append(String.Format("@{0}", _TYPEINFO[i].NAME));
						}
					}

					_COMMANDTEXT = String.Format("INSERT INTO {0}({1}) VALUES({2})", _TYPEINFO.NAME, _CMDBLDR_COLUMNS.ToString(), _CMDBLDR_VALUES.ToString());

					if (CommandCacheEnabled) {

						StoreCached(type, INSERT_ALL_FIELDS, _COMMANDTEXT);
					}
				}
			}

			return _COMMANDTEXT;
		}

		public static String CreateUpdateCommand(Type type, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			if (CommandCacheEnabled) {

				// PRE-CHECK:

				if (_WhereClauseColumns == null || _WhereClauseColumns.Length == 0) { // THIS COULD HAVE BEEN CALLED FROM THE METHOD ABOVE...

					String _CACHED;
					if (TryGetCached(type, UPDATE_ALL_FIELDS, out _CACHED)) {
						return _CACHED;
					}
				}
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

				for (Int32 i = 0; i < _TYPEINFO.Count; i++) {

					var _PROPERTYINFO = _TYPEINFO[i];

					if (_PROPERTYINFO.PROPERTYINFO != null && _PROPERTYINFO.IsOk2Update) {

						if (_CMDBLDR.Length > 0) {
							_CMDBLDR.Append(",");
						}

						_CMDBLDR.AppendFormat("[{0}]=@{0}", _TYPEINFO[i].NAME);
					}
				}

				_COMMANDTEXT = String.Format("UPDATE {0} SET {1} WHERE {2}",
											  _TYPEINFO.NAME,
											  _CMDBLDR.ToString(),
											  CreateWhereClause(type, _LogicalOperator, _WhereClauseColumns));

				if (CommandCacheEnabled) {

					if (_WhereClauseColumns == null || _WhereClauseColumns.Length == 0) { // THIS COULD HAVE BEEN CALLED FROM THE METHOD ABOVE...

						StoreCached(type, UPDATE_ALL_FIELDS, _COMMANDTEXT);
					}
				}
			}

			return _COMMANDTEXT;
		}

		/// <summary>
		/// Works from the wrapper instance rather than type metadata: SET lists the keys of
		/// Properties, WHERE the keys of WhereClauseProperties, in their enumeration order, and the
		/// table name is the wrapped type's Name. Nothing is cached, since these sets vary per
		/// instance; both must be non-empty or the empty string comes back.
		/// </summary>
		public static String CreateUpdateCommand(EntityWrapper entityWrapper, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND) {

			String _COMMANDTEXT = "";

			if (entityWrapper == null || entityWrapper.Properties.Count == 0 || entityWrapper.WhereClauseProperties.Count == 0) {
				return _COMMANDTEXT;
			}

			using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

				foreach (string _PROPERTYNAME in entityWrapper.Properties.Keys) {

					if (_CMDBLDR.Length > 0) {
						_CMDBLDR.Append(",");
					}

					_CMDBLDR.AppendFormat("[{0}]=@{0}", _PROPERTYNAME);
				}

				_COMMANDTEXT = String.Format("UPDATE {0} SET {1} WHERE {2}",
											  entityWrapper.EntityType.Name,
											  _CMDBLDR.ToString(),
											  CreateWhereClause(entityWrapper, _LogicalOperator));
			}

			return _COMMANDTEXT;
		}

		public static String CreateDeleteCommand(Type type, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns) {

			String _COMMANDTEXT = "";

			if (type == null) {
				return _COMMANDTEXT;
			}

			if (type == typeof(EntityWrapper)) { // IT IS A DYNAMIC ENTITY - CALLING THIS METHOD IS NOT VALID...
				return _COMMANDTEXT;
			}

			if (CommandCacheEnabled) {

				// PRE-CHECK:

				if (_WhereClauseColumns == null || _WhereClauseColumns.Length == 0) { // THIS COULD HAVE BEEN CALLED FROM THE METHOD ABOVE...

					String _CACHED;
					if (TryGetCached(type, DELETE, out _CACHED)) {
						return _CACHED;
					}
				}
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			_COMMANDTEXT = String.Format("DELETE FROM {0} WHERE {1}",
										  _TYPEINFO.NAME,
										  CreateWhereClause(type, _LogicalOperator, _WhereClauseColumns));

			if (CommandCacheEnabled) {

				if (_WhereClauseColumns == null || _WhereClauseColumns.Length == 0) { // THIS COULD HAVE BEEN CALLED FROM THE METHOD ABOVE...

					StoreCached(type, DELETE, _COMMANDTEXT);
				}
			}

			return _COMMANDTEXT;
		}

		/// <summary>
		/// Only WhereClauseProperties shapes the text; Properties is tested for emptiness but its
		/// keys never appear in it.
		/// </summary>
		public static String CreateDeleteCommand(EntityWrapper entityWrapper, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND) {

			String _COMMANDTEXT = "";

			if (entityWrapper == null || entityWrapper.Properties.Count == 0) {
				return _COMMANDTEXT;
			}

			_COMMANDTEXT = String.Format("DELETE FROM {0} WHERE {1}",
										  entityWrapper.EntityType.Name,
										  CreateWhereClause(entityWrapper, _LogicalOperator));

			return _COMMANDTEXT;
		}

		/// <summary>
		/// COUNT(1) counts the matching rows, so a result above zero means a match exists. The
		/// key-based form is stored under EXISTS, the same key the overload below reads.
		/// </summary>
		public static String CreateExistsCommand(Type type, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			if (CommandCacheEnabled) {

				// PRE-CHECK:

				if (_WhereClauseColumns == null || _WhereClauseColumns.Length == 0) { // THIS COULD HAVE BEEN CALLED FROM THE METHOD ABOVE...

					String _CACHED;
					if (TryGetCached(type, EXISTS, out _CACHED)) {
						return _CACHED;
					}
				}
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			_COMMANDTEXT = String.Format("SELECT COUNT(1) FROM {0} WHERE {1}",
										  _TYPEINFO.NAME,
										  CreateWhereClause(type, _LogicalOperator, _WhereClauseColumns));

			if (CommandCacheEnabled) {

				if (_WhereClauseColumns == null || _WhereClauseColumns.Length == 0) { // THIS COULD HAVE BEEN CALLED FROM THE METHOD ABOVE...

					StoreCached(type, EXISTS, _COMMANDTEXT);
				}
			}

			return _COMMANDTEXT;
		}


		/// <summary>
		/// When both arrays are empty this returns any text stored under EXISTS by the overload
		/// above; otherwise, or on a miss, the text is built on every call and never stored.
		/// </summary>
		public static String CreateExistsCommand(Type type, enDbLogicalOperator _LogicalOperator, String[] _WhereEqualToColumns, String[] _WhereNotEqualToColumns) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			if (_WhereEqualToColumns == null || _WhereEqualToColumns.Length == 0) { // THIS COULD HAVE MEANT CALLED FROM THE METHOD ABOVE...
				if (_WhereNotEqualToColumns == null || _WhereNotEqualToColumns.Length == 0) { // THIS COULD HAVE MEANT CALLED FROM THE METHOD ABOVE...

					String _CACHED;
					if (TryGetCached(type, EXISTS, out _CACHED)) {
						return _CACHED;
					}
				}
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			_COMMANDTEXT = String.Format("SELECT COUNT(1) FROM {0} WHERE {1}",
										  _TYPEINFO.NAME,
										  CreateWhereClause(type, _LogicalOperator, _WhereEqualToColumns, _WhereNotEqualToColumns));

			return _COMMANDTEXT;
		}

		/// <summary>
		/// Each column is qualified by its table, e.g. "[Person].[Id],[Person].[Name]", so the list
		/// stays unambiguous when other tables appear in the same statement; no SELECT keyword is
		/// added.
		/// </summary>
		public static String GetColumnsList(Type type) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			String _CACHED;
			if (CommandCacheEnabled && TryGetCached(type, ALL_FIELDS_LIST, out _CACHED)) {
				return _CACHED;
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

				for (Int32 i = 0; i < _TYPEINFO.Count; i++) {

					var _PROPERTYINFO = _TYPEINFO[i];

					if (_PROPERTYINFO.PROPERTYINFO != null && _PROPERTYINFO.IsOk2Select) {

						if (_CMDBLDR.Length > 0) {
							_CMDBLDR.Append(",");
						}

						_CMDBLDR.Append(String.Format("[{0}].[{1}]", _TYPEINFO.NAME, _TYPEINFO[i].NAME));
					}
				}

				_COMMANDTEXT = _CMDBLDR.ToString();

				if (CommandCacheEnabled) {

					StoreCached(type, ALL_FIELDS_LIST, _COMMANDTEXT);
				}
			}

			return _COMMANDTEXT;
		}

		/// <summary>
		/// Not cached, because the result depends on the skip list.
		/// </summary>
		public static String GetColumnsList(Type type, string[] _SkipColumns) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

				var _DICT = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

				// The dictionary compares names case-insensitively with the invariant culture, so
				// "name" skips Name; duplicate entries just overwrite, and a null array skips
				// nothing.
				if (_SkipColumns != null && _SkipColumns.Length > 0) {
					for (Int32 i = _SkipColumns.Length, ii = 0; ii < i; ii++) {
						_DICT[_SkipColumns[ii]] = _SkipColumns[ii];
					}
				}


				for (Int32 i = 0; i < _TYPEINFO.Count; i++) {

					var _PROPERTYINFO = _TYPEINFO[i];

					if (_PROPERTYINFO.PROPERTYINFO != null && _PROPERTYINFO.IsOk2Select && !_DICT.ContainsKey(_PROPERTYINFO.NAME)) {

						if (_CMDBLDR.Length > 0) {
							_CMDBLDR.Append(",");
						}

						_CMDBLDR.Append(String.Format("[{0}].[{1}]", _TYPEINFO.NAME, _TYPEINFO[i].NAME));
					}
				}

				_COMMANDTEXT = _CMDBLDR.ToString();
			}

			return _COMMANDTEXT;
		}

		/// <summary>
		/// Splits on single spaces and ORs one LIKE condition per word, skipping the empty words
		/// that runs of spaces produce; single quotes are doubled so a word cannot close the
		/// literal. Table T, column C and text "ab  c'd" give "([T].[C] LIKE '%ab%' OR [T].[C] LIKE
		/// '%c''d%')". Null, empty or all-blank text returns the empty string, and tableName and
		/// columnName are inserted as given.
		/// </summary>
		public static String GetWhereForConcat(string tableName, string columnName, string text) {

			String _COMMANDTEXT = string.Empty;

			if (!string.IsNullOrWhiteSpace(text)) {

				string[] _WORDS = text.Split(' ');

				if (_WORDS != null && _WORDS.Length > 0) {

					using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

						// The opening parenthesis is added once, only if some word is non-blank,
						// so the Length check at the end adds the closing one exactly when this
						// ran.
						for (int k = 0; k < _WORDS.Length; k++) {
							if (!string.IsNullOrWhiteSpace(_WORDS[k])) {
								_CMDBLDR.Append("(");
								break;
							}
						}

						string _CONJUNCTION = "";

						for (int k = 0; k < _WORDS.Length; k++) {

							if (!string.IsNullOrWhiteSpace(_WORDS[k])) {

								_CMDBLDR.AppendFormat("{0}[{1}].[{2}] LIKE '%{3}%'",
													   _CONJUNCTION,
													   tableName,
													   columnName,
													   _WORDS[k].Replace("'", @"''"));

								// The first condition gets an empty conjunction; every later one
								// is preceded by OR.
								_CONJUNCTION = " OR ";
							}
						}

						if (_CMDBLDR.Length > 0) {
							_CMDBLDR.Append(")");
						}

						_COMMANDTEXT = _CMDBLDR.Text;
					}
				}
			}
			return _COMMANDTEXT;
		}

		#endregion
		#region PRIVATE METHODS

		/// <summary>
		/// Returns true only when both the type and the key are present, and sets text to null on
		/// any miss.
		/// </summary>
		private static bool TryGetCached(Type type, string key, out string text) {
			lock (CommandCache) {
				Dictionary<string, string> _ENTRIES;
				if (CommandCache.TryGetValue(type, out _ENTRIES) && _ENTRIES.TryGetValue(key, out text)) {
					return true;
				}
			}
			text = null;
			return false;
		}

		/// <summary>
		/// The inner dictionary is created on the first store for a type, and an existing key is
		/// overwritten, so when two threads build the same text the last write wins.
		/// </summary>
		private static void StoreCached(Type type, string key, string text) {
			lock (CommandCache) {
				Dictionary<string, string> _ENTRIES;
				if (!CommandCache.TryGetValue(type, out _ENTRIES)) {
					_ENTRIES = new Dictionary<string, string>();
					CommandCache[type] = _ENTRIES;
				}
				_ENTRIES[key] = text;
			}
		}

		private static String CreateWhereClause(Type type, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND, params string[] _WhereClauseColumns) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			if (_WhereClauseColumns != null && _WhereClauseColumns.Length > 0) {

				using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

					for (Int32 i = 0; i < _WhereClauseColumns.Length; i++) {

						if (!String.IsNullOrWhiteSpace(_WhereClauseColumns[i]) && _TYPEINFO.PROPERTIES.ContainsKey(_WhereClauseColumns[i])) {

							if (_CMDBLDR.Length > 0) {
								_CMDBLDR.Append((_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "));
							}

							_CMDBLDR.AppendFormat("[{0}]=@{0}", _WhereClauseColumns[i]);
						}
					}

					_COMMANDTEXT = _CMDBLDR.Text;
				}

			} else {

				using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

					for (Int32 i = 0; i < _TYPEINFO.Count; i++) {

						var _PROPERTYINFO = _TYPEINFO[i];

						if (_PROPERTYINFO.PROPERTYINFO != null && _PROPERTYINFO.IsKey) {

							if (_CMDBLDR.Length > 0) {
								_CMDBLDR.Append((_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "));
							}

							_CMDBLDR.AppendFormat("{0}=@{0}", _TYPEINFO[i].NAME);
						}
					}

					_COMMANDTEXT = _CMDBLDR.Text;
				}
			}

			return _COMMANDTEXT;
		}

		private static String CreateWhereClause(Type type, enDbLogicalOperator _LogicalOperator, String[] _WhereEqualToColumns, String[] _WhereNotEqualToColumns) {

			String _COMMANDTEXT = "";

			if (type == null || CDbTypeCache.INSTANCE[type] == null) {
				return _COMMANDTEXT;
			}

			var _TYPEINFO = CDbTypeCache.INSTANCE[type];

			if (_WhereEqualToColumns != null && _WhereEqualToColumns.Length > 0) {

				using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

					for (Int32 i = 0; i < _WhereEqualToColumns.Length; i++) {

						if (!String.IsNullOrWhiteSpace(_WhereEqualToColumns[i]) && _TYPEINFO.PROPERTIES.ContainsKey(_WhereEqualToColumns[i])) {

							if (_CMDBLDR.Length > 0) {
								_CMDBLDR.Append((_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "));
							}

							_CMDBLDR.AppendFormat("[{0}]=@{0}", _WhereEqualToColumns[i]);
						}
					}

					_COMMANDTEXT = _CMDBLDR.Text;
				}

			} else {

				using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

					for (Int32 i = 0; i < _TYPEINFO.Count; i++) {

						var _PROPERTYINFO = _TYPEINFO[i];

						if (_PROPERTYINFO.PROPERTYINFO != null && _PROPERTYINFO.IsKey) {

							if (_CMDBLDR.Length > 0) {
								_CMDBLDR.Append((_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "));
							}

							_CMDBLDR.AppendFormat("{0}=@{0}", _TYPEINFO[i].NAME);
						}
					}

					_COMMANDTEXT = _CMDBLDR.Text;
				}
			}

			if (_WhereNotEqualToColumns != null && _WhereNotEqualToColumns.Length > 0) {

				using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

					for (Int32 i = 0; i < _WhereNotEqualToColumns.Length; i++) {

						if (!String.IsNullOrWhiteSpace(_WhereNotEqualToColumns[i]) && _TYPEINFO.PROPERTIES.ContainsKey(_WhereNotEqualToColumns[i])) {

							if (_CMDBLDR.Length > 0) {
								_CMDBLDR.Append((_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "));
							}

							_CMDBLDR.AppendFormat("{0}<>@{0}", _WhereNotEqualToColumns[i]);
						}
					}

					if (_CMDBLDR.Length > 0) {
						
						if(string.IsNullOrWhiteSpace(_COMMANDTEXT)) {
							_COMMANDTEXT = _CMDBLDR.Text;
						}else {
							_COMMANDTEXT = String.Format("({0}) {1} ({2})",
													      _COMMANDTEXT,
													      (_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "),
													      _CMDBLDR.Text);
						}
					}
				}
			}

			return _COMMANDTEXT;
		}

		private static String CreateWhereClause(EntityWrapper entityWrapper, enDbLogicalOperator _LogicalOperator = enDbLogicalOperator.AND) {

			String _COMMANDTEXT = "";

			if (entityWrapper != null && entityWrapper.WhereClauseProperties.Count > 0) {

				using (CCmdBldr _CMDBLDR = new CCmdBldr(255)) {

					foreach (string _PROPERTYNAME in entityWrapper.WhereClauseProperties.Keys) {

						if (_CMDBLDR.Length > 0) {
							_CMDBLDR.Append((_LogicalOperator == enDbLogicalOperator.AND ? " AND " : " OR "));
						}

						_CMDBLDR.AppendFormat("[{0}]=@{0}", _PROPERTYNAME);

					}

					_COMMANDTEXT = _CMDBLDR.Text;
				}
			}
			return _COMMANDTEXT;
		}
		#endregion
	}

	/// <summary>
	/// Joins appended text with commas; COMMANDTEXT builds a fresh string each time it is read.
	/// </summary>
	public sealed class CDbCommandBuilder : IDisposable {

		#region PUBLIC PROPERTIES

		public String COMMANDTEXT {
			get {
				return m_COMMANDTEXT.ToString();
			}
		}

		#endregion
		#region PRIVATE PROPERTIES

		/// <summary>
		/// Hides the raw StringBuilder in debugger windows; COMMANDTEXT shows its text.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StringBuilder m_COMMANDTEXT = new StringBuilder();

		#endregion
		#region PUBLIC METHODS

		public CDbCommandBuilder() {
		}

		/// <summary>
		/// The argument is added as given and may itself hold several columns: "A" then "B,C" gives
		/// "A,B,C".
		/// </summary>
		public void AppendColumn(String _COLUMNS) {
			if (m_COMMANDTEXT.Length > 0) {
				m_COMMANDTEXT.Append(",");
			}

			m_COMMANDTEXT.Append(_COLUMNS);
		}

		#endregion
		#region IDisposable METHODS

		/// <summary>
		/// After this the field is null, so any further call, a second Dispose included, throws
		/// NullReferenceException.
		/// </summary>
		public void Dispose() {
			m_COMMANDTEXT.Length = 0;
			m_COMMANDTEXT = null;
		}

		#endregion
	}
}
