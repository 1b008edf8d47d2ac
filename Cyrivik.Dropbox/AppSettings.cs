/*
 * Copies chosen public properties of any object to a JSON file in the per-user, per-assembly
 * isolated store, and copies them back later by matching names through reflection. Save and Load
 * must use the same file name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.IO.IsolatedStorage;

using System.Web;
using System.Web.Script.Serialization;


namespace Cyrivik.Dropbox
{
	internal static class AppSettings
    {
        internal static void Save(object src, string propertyNames, string fileName)
		{
			// The comma-separated list picks the properties, for example "Width,Height". Each
			// dictionary key is the trimmed name, the same name the property is looked up by.
			string[] properties = propertyNames.Split(',');
			Dictionary<string, object> items = new Dictionary<string, object>();
            Type type = src.GetType();

			// A name with no matching property makes GetProperty return null, so the call throws.
			// A repeated name makes Add throw. Both happen outside the try, before any file is
			// written.
			Array.ForEach(properties,
                paramName => items.Add(paramName.Trim(), type.GetProperty(paramName.Trim()).GetValue(src, null)));
			try
			{
				//Create the file.
				IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForAssembly();
				// FileMode.Create truncates an existing file, so each save replaces the whole
				// previous set.
				using (IsolatedStorageFileStream isoStream =
							new IsolatedStorageFileStream(fileName, FileMode.Create, isoStore))
				{
					using (StreamWriter writer = new StreamWriter(isoStream))
					{
						writer.Write(new JavaScriptSerializer().Serialize(items));
					}
				}
			}
			catch (Exception)
			{ }

		}

        internal static void Load(object targetObject, string fileName)
		{
			Dictionary<string, object> items = new Dictionary<string, object>();
			try
			{
				IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForAssembly();
				using (IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(fileName, FileMode.Open, isoStore))
				{
					using (StreamReader reader = new StreamReader(isoStream))
					{
						items = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(reader.ReadToEnd());
					}
				}
			}
            catch (Exception )
            {
                // A missing or unreadable file leaves the target unchanged.
                return;
            }
            foreach (KeyValuePair<string, object> item in items)
            {
                try
                {
                    // Each entry is set on its own. A key with no property, or a deserialized
                    // value whose type does not fit the property, is skipped without affecting the
                    // rest.
                    targetObject.GetType().GetProperty(item.Key).SetValue(targetObject, item.Value, null);
                }
                catch (Exception )
                { }
            }

		}
	}
}
