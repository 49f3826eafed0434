// Stand-in for Unity's Resources: a path loads when a file of that name lies under Resources/.
using System;
using System.IO;

namespace UnityEngine;

public static class Resources {
	public static T Load<T>(string path) where T : Object {
		string file = Path.Combine(AppContext.BaseDirectory, "Resources", path), folder = Path.GetDirectoryName(file);
		if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(file) + ".*").Length == 0) return null;
		T asset = Activator.CreateInstance<T>();
		asset.name = Path.GetFileName(path);
		return asset;
	}
}
