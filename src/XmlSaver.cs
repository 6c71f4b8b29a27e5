using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

/// <summary>
/// Saves an object as XML text in a file and reads it back (GameDataManager keeps each player's
/// settings this way under Application.persistentDataPath).
/// </summary>
public class XmlSaver
{
    public string SerializeObject(object pObject, System.Type ty)
    {
        using (StringWriter writer = new StringWriter())
        {
            new XmlSerializer(ty).Serialize(writer, pObject);
            return writer.ToString();
        }
    }

    public object DeserializeObject(string pXmlizedString, System.Type ty)
    {
        using (StringReader reader = new StringReader(pXmlizedString))
        {
            return new XmlSerializer(ty).Deserialize(reader);
        }
    }

    /// <summary>
    /// Writes the text as UTF-8, replacing the file if it exists; the folder must exist.
    /// </summary>
    public void CreateXML(string fileName, string thisData)
    {
        File.WriteAllText(fileName, thisData, Encoding.UTF8);
    }

    public string LoadXML(string fileName)
    {
        return File.ReadAllText(fileName, Encoding.UTF8);
    }

    public bool hasFile(string fileName)
    {
        return File.Exists(fileName);
    }
}
