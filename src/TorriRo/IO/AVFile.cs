/*
 * Copies a few System.IO.File calls using a static in-memory dictionary keyed by path. Contents
 * last only while the process runs and are shared by every caller.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TorriRo.IO
{
    public class AVFile
    {

        static Dictionary<string, string> m_FakeFileIO = new Dictionary<string, string>();
        public static void WriteAllText(string path, string contents)
        {
            // Writing to a path that already exists replaces its contents.
            if (m_FakeFileIO.ContainsKey(path))
                m_FakeFileIO[path] = contents;
            else
                m_FakeFileIO.Add(path, contents);
        }

        public static string ReadAllText(string path)
        {
            // Reading a path that was never written throws KeyNotFoundException, so call Exists
            // first.
            return m_FakeFileIO[path];
        }

        public static bool Exists(string path)
        {
            return m_FakeFileIO.ContainsKey(path);
        }
    }
}
