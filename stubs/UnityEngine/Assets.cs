/*
 * Stand-in for the Unity engine's asset loading (Unity is not on this machine): Resources finds
 * files under the build output's Resources/ folder; WWW reads a file:// URL a part per frame; an
 * AssetBundle is a zip file whose entries are the clips.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>The clip named after the path when a file of that name lies there, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			bool found = Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length > 0;
			return found ? new AudioClip(path) : null;
		}
	}

	/// <summary>
	/// On the frame it is made a load is not done and its progress is 0. Each frame reads a quarter;
	/// when all is read progress is 1, and it is done on the next frame. A missing file sets error
	/// and is done at once. Dispose stops a load that is not done.
	/// </summary>
	public class WWW : IDisposable
	{
		private readonly byte[] m_bytes;

		public float progress { get; private set; }
		public bool isDone { get; private set; }
		public string error { get; private set; }

		private WWW(string url)
		{
			string path = new Uri(url).LocalPath;
			if (File.Exists(path))
			{
				m_bytes = File.ReadAllBytes(path);
				Engine.s_loads.Add(this);
			}
			else
			{
				error = "404 Not Found: " + url;
				isDone = true;
			}
		}

		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		internal void Step()
		{
			if (progress >= 1)
			{
				isDone = true;
				Engine.s_loads.Remove(this);
			}
			else
				progress = Math.Min(1f, progress + 0.25f);
		}

		public void Dispose() { Engine.s_loads.Remove(this); }

		public AssetBundle assetBundle { get { return m_bytes == null ? null : new AssetBundle(m_bytes); } }
	}

	public class AssetBundle : Object
	{
		private readonly ZipArchive m_zip;

		internal AssetBundle(byte[] bytes) { m_zip = new ZipArchive(new MemoryStream(bytes)); }

		/// <summary>The clip of the entry of that name, without its extension; null when there is none.</summary>
		public Object Load(string name, Type type)
		{
			return m_zip.Entries.Any(e => Path.GetFileNameWithoutExtension(e.Name) == name) ? new AudioClip(name) : null;
		}

		/// <summary>Frees the bundle; clips already given out stay.</summary>
		public void Unload(bool unloadAllLoadedObjects) { m_zip.Dispose(); }
	}
}
