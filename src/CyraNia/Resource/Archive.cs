using System.Collections.Generic;

namespace CyraNia.Resource
{
    /// <summary>
    /// One folder of the ResourceType file: the files in it by name with their type (extension);
    /// getPath gives a file's full name.
    /// </summary>
    public class Archive
    {
        private Dictionary<string, string> mFiles = new Dictionary<string, string>();

        public void add(string name, string type)
        {
            mFiles[name] = type;
        }

        /// <summary>
        /// "Assets/Resources/a/b" stored with type "prefab" gives "Assets/Resources/a/b.prefab";
        /// null for a name not in the folder.
        /// </summary>
        public string getPath(string fileName)
        {
            string type;
            if (mFiles.TryGetValue(fileName, out type))
            {
                return fileName + "." + type;
            }
            JNDebugger.Debugger.LogError("can not find " + fileName + ResourceCommon.DEBUGTYPENAME);
            return null;
        }
    }
}
