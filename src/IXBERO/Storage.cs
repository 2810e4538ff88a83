/*
 * Keyed store of named dictionaries; Get ignores its lifecycle argument and returns one static
 * instance, so every caller shares the same dictionaries.
 */
using System.Collections.Generic;

namespace IXBERO.Storage
{
	public enum StorageLifecycle
	{
		Forever
	}

	public class Storage
	{
		static Storage _forever = new Storage();
		Dictionary<string, Dictionary<string, object>> _dictionaries = new Dictionary<string, Dictionary<string, object>>();

		public static Storage Get(StorageLifecycle lifecycle)
		{
			return _forever;
		}

		public Dictionary<string, object> GetDictionary(string key)
		{
			// TryAdd keeps an existing dictionary, so repeat calls with one key return the same
			// dictionary with its earlier entries.
			_dictionaries.TryAdd(key, new Dictionary<string, object>());
			return _dictionaries[key];
		}
	}
}
