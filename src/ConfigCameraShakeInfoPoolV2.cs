/*
 * Loads camera shake rows into _datapool as cameraShakeInfo objects parsed from tab-separated
 * lines.
 */
using System.Collections.Generic;

public class ConfigCameraShakeInfoPoolV2 {

    public List<cameraShakeInfo> _datapool;

	public ConfigCameraShakeInfoPoolV2()
    {
        _datapool = new List<cameraShakeInfo>();
	}

	public void AddData(string[] lineArray)
    {
        // Skips the header at index 0; a blank line returns at once, so the load stops there.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cameraShakeInfo vo = new cameraShakeInfo(content);
            _datapool.Add( vo );
        }
    
	}
}
