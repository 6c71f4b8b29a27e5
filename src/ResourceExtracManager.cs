/*
 * Copies packaged resources into the persistent data folder on first run, showing progress on the
 * ResourceUpdate panel. mStart treats an existing persistent Version.bytes as proof that
 * extraction is done. Otherwise it reads Version.bytes from streaming assets, parses the XML
 * manifest, copies each listed file across, and writes Version.bytes only after all copies
 * succeed, so an interrupted run is repeated next time. ExtractVersionByGoogleCallBack is a second
 * route: it takes the manifest text from its caller and reads each file through the R2Platform
 * instance. The tip and curNum setters push every change to the panel, so resourePanel must be set
 * first, as mStart does.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CyraNia.Resource;
using System.IO;
using System.Xml;//存储为XML
public class ResourceExtracManager : UnitySingleton<ResourceExtracManager>
{
    public ResourceUpdatePanel resourePanel;

    #region 完成情况的描述
    private float rate = 0;
    private string _tip = string.Empty;
    private int _curNum = 0;
    private int allNum = 0;
    /// <summary>
    /// rate is curNum over allNum; with 3 of 12 files copied the panel shows 0.25.
    /// </summary>
    private int curNum
    {
        set
        {
            _curNum = value;
            rate = curNum != 0 || allNum != 0 ? (float)curNum / allNum : 0;
            resourePanel.ShowDownLoadProgerss((float)rate, false);
        }
        get
        {
            return _curNum;
        }
    }
    private string tip
    {
        get
        {
            return _tip;
        }
        set
        {
            _tip = value;
            resourePanel.showOperationTipUI(value);
        }
    }

    #endregion


    /// <summary>
    /// 所有资源拷贝动作完成的时候抛出该事件
    /// </summary>
    public Callback<ResourceExtracManager> extractFinishSignal;


    public void mStart()
    {
        resourePanel = SceneMgr.Instance.current.panels[PANEL_ID.ResourceUpdate] as ResourceUpdatePanel;
        resourePanel.ResetLoadProgress();
        tip = GameTools.GetGameStartText((int)GameStartTipStr.GAMESTARTTIP_5);

        // Resetting allNum before curNum makes the setter see both at zero and report 0 progress.
        allNum = 0;
        curNum = 0;
        string persist_version_file = ResourceCommon.getPersistPath("Version.bytes");
        // A missing folder or version file means extraction never completed, since the version
        // file is written last.
        if (!Directory.Exists(ResourceCommon.mPersistAssetPath)
            || !File.Exists(persist_version_file))
        {
            ResourceCommon.CheckFolder(ResourceCommon.mPersistAssetPath);
            StartCoroutine(OnExtractVersion());

        }
        else
        {
            OnExtractFinish();
        }

    }

    private IEnumerator OnExtractVersion()
    {
        System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
        string inVersionFile = ResourceCommon.getLocalStreamAssetPath("Version.bytes");
        tip = GameTools.GetGameStartText((int)GameStartTipStr.GAMESTARTTIP_6);//"解包资源清单中..."
        WWW www = new WWW(inVersionFile);
        yield return www;
        // An error, a null body or an empty body all count as failure; OnExtractVersionFileError
        // still raises extractFinishSignal, so listeners learn the step has ended.
        if (!string.IsNullOrEmpty(www.error) || www.bytes == null || www.bytes.Length == 0)
        {
            tip = GameTools.GetGameStartText((int)GameStartTipStr.GAMESTARTTIP_7, www.error);
            OnExtractVersionFileError();
            yield break;
        }
        tip = GameTools.GetGameStartText((int)GameStartTipStr.GAMESTARTTIP_65);
        yield return StartCoroutine(ExtractAllFiles(www.text));
    }

    public void ExtractVersionByGoogleCallBack(string strFileContent)
    {
        tip = GameTools.GetGameStartText((int)GameStartTipStr.GAMESTARTTIP_65);
        StartCoroutine(ExtractAllFilesByGoogle(strFileContent));
    }

    private IEnumerator ExtractAllFilesByGoogle(string version_content)
    {
        VersionResourceFile mServerPathMD5 = new VersionResourceFile();
        parseResourceVersionFile(version_content, ref mServerPathMD5);
        allNum = mServerPathMD5.mPathMD5.Keys.Count;
        foreach (string path in mServerPathMD5.mPathMD5.Keys)
        {
            string infile = path;
            string outfile = ResourceCommon.getPersistPath(path); ;
            curNum++;
            if (string.IsNullOrEmpty(outfile))
            {
                tip = GameTools.GetGameStartText((int)GameStartTipStr.GAMESTARTTIP_107, path);
                OnExtractError();
                yield break;
            }

            // Here the manifest path goes to the platform unchanged rather than being mapped into
            // streaming assets, and one frame is yielded per file.
            byte[] strFileContent = (PlatformManager.platform as R2Platform).GetFileStringContent(infile);
            File.WriteAllBytes(outfile, strFileContent);
            yield return null;
        }

        string outVersionFile = ResourceCommon.getPersistPath("Version.bytes");
        File.WriteAllText(outVersionFile, version_content);
        OnExtractFinish();
    }

    private IEnumerator ExtractAllFiles(string version_content)
    {
        System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
        VersionResourceFile mServerPathMD5 = new VersionResourceFile();
        parseResourceVersionFile(version_content, ref mServerPathMD5);

        allNum = mServerPathMD5.mPathMD5.Keys.Count;
        foreach (string path in mServerPathMD5.mPathMD5.Keys)
        {

            string infile = ResourceCommon.getLocalStreamAssetPath(path);
            string outfile = ResourceCommon.getPersistPath(path);
            curNum++;
            WWW www = new WWW(infile);
            yield return www;
            // On any copy error the loop stops before Version.bytes is written, so the next mStart
            // starts the extraction over.
            if (!string.IsNullOrEmpty(www.error))
            {
                tip = GameTools.GetGameStartText((int)GameStartTipStr.GAMESTARTTIP_8, path, www.error);
                OnExtractError();
                yield break;
            }
            File.WriteAllBytes(outfile, www.bytes);
        }
        string outVersionFile = ResourceCommon.getPersistPath("Version.bytes");
        File.WriteAllText(outVersionFile, version_content);
        OnExtractFinish();
    }

    private void parseResourceVersionFile(string text, ref VersionResourceFile file)
    {
        System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, external DTDs and entities referenced by the manifest are not fetched.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(text);

        XmlElement root = xmlDoc.DocumentElement;
        file.mVersion = root.GetAttribute("Version");
        // Each child element needs fpath, md5 and size attributes; fpath "ui/main.ab" with size
        // "2048" stores 2048 under that path in mSize. A repeated fpath makes Add throw, and a
        // missing or non-numeric size makes ToInt32 throw.
        foreach (XmlElement ele in root)
        {
            file.mPathMD5.Add(ele.GetAttribute("fpath"), ele.GetAttribute("md5"));
            file.mSize.Add(ele.GetAttribute("fpath"), System.Convert.ToInt32(ele.GetAttribute("size")));

        }
    }

    public void OnExtractVersionFileError()
    {
        tip = GameTools.GetGameStartText((int)GameStartTipStr.GAMESTARTTIP_9);
        if (extractFinishSignal != null)
        {
            extractFinishSignal(this);
        }

    }

    public void OnExtractError()
    {
    }

    /// <summary>
    /// Reached both at the end of a full extraction and straight from mStart when the persistent
    /// copy already exists.
    /// </summary>
    public void OnExtractFinish()
    {
        tip = "解包结束";
        JNDebugger.Debugger.Log(" 解包结束 ");
        if (extractFinishSignal != null)
        {
            extractFinishSignal(this);
        }
    }
}
