/*
 * Reads and writes extended M3U playlists as plain arrays of file paths. Load returns null when
 * the first line is not the #EXTM3U header. Save writes that header and then one path per line.
 */
using System;
using System.Collections;
using System.IO;


namespace ID3_Editor
{
	static public class M3U
	{
		public static string[] Load(string FilePath)
		{
			StreamReader sr = new StreamReader(FilePath);
			if(sr.ReadLine() != "#EXTM3U")
			{
				sr.Close();
				return null;
			}
			string st;
			ArrayList Paths = new ArrayList();
			while(!sr.EndOfStream)
			{
				st = sr.ReadLine();
				// #EXTINF lines are dropped, but every other line is kept as a path, including
				// blank lines.
				if(st.StartsWith("#EXTINF")) { }
				else Paths.Add(st);
			}
			sr.Close();
			return (string[])Paths.ToArray(typeof(string));
		}
		public static void Save(string FilePath, string[] Addresses)
		{
			StreamWriter sw = new StreamWriter(FilePath);
			sw.WriteLine("#EXTM3U");
			foreach(string st in Addresses)
			{
				sw.WriteLine(st);
			}
			sw.Close();
		}

	}
}
