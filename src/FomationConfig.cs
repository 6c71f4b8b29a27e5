/*
 * Saves and loads a formation setup as JSON in the app's persistent data folder. Each int array is
 * wrapped in SingleArray because JsonUtility does not serialize jagged arrays. Load and Save build
 * the same path from the name plus ".dat", so saving and then loading with one name round-trips
 * the data.
 */
using UnityEngine;
using System.IO;



[System.Serializable]
public class SingleArray
{
    public int[] heros;
}

[System.Serializable]
public class FomationConfig
{
    public SingleArray[] config;

    //加载配置阵容信息
    public static FomationConfig Load(string fileName)
    {
        string file = Application.persistentDataPath + "/" + fileName + ".dat";
        JNDebugger.Debugger.Log(file + "  :Load");
        // Stays null when the file is missing or when reading or parsing throws, so callers must
        // handle a null result; the error is only logged.
        FomationConfig fc = null;
        if (File.Exists(file))
        {
            try
            {
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                using (StreamReader reader = new StreamReader(fs))
                {
                    fc = JsonUtility.FromJson<FomationConfig>(reader.ReadToEnd());
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError("Load occurs an error:" + e);
            }
        }
        return fc;
    }

    public static void Save(FomationConfig fomationConfig, string fileName)
    {
        string file = Application.persistentDataPath + "/" + fileName + ".dat";
        JNDebugger.Debugger.Log(file + "  :Save");
        try
        {
            // FileMode.Create truncates an existing file, so each save replaces the whole
            // configuration; failures are logged, not rethrown.
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            using (StreamWriter writer = new StreamWriter(fs))
            {
                writer.Write(JsonUtility.ToJson(fomationConfig));
                JNDebugger.Debugger.Log("Serialize Save");
            }

        }
        catch (System.Exception e)
        {
            Debug.LogError("Save occurs an error:" + e);
        }
    }
}
