/*
 * Runs the startup update check. It reads the installed app version, fetches a server XML
 * describing the newest app build, and then either downloads and opens a new APK or moves on to
 * updating resource files. For resources it compares a local and a server Version file by per-file
 * MD5 and starts one ResourceUpdateUnit request for each file that differs. Each successful unit
 * writes its file and increments curNum, whose setter writes the server Version.bytes and fires
 * updateCompleteSignal once curNum reaches allNum. Failed units are queued and restarted from
 * Update, and once the shared retry budget is used up the run is marked as an error and every unit
 * is cleared.
 */
using BestHTTP;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Xml;
using JNDebugger;

namespace CyraNia.Resource
{
    public class ResourceUpdateManager : UnitySingleton<ResourceUpdateManager>
    {
        public ResourceUpdatePanel resourePanel;
        /// <summary>
        /// True only while resource files are downloading, not the APK. It gates the completion
        /// check in curNum's setter and the retry loop in Update.
        /// </summary>
        public bool isDownLoadingRes;

        private string _curMessenage;
        public VersionFile mVersionFile = new VersionFile();

        /// <summary>
        /// Fraction curNum/allNum that the panel draws as the progress bar.
        /// </summary>
        private float rate;
        private int _curNum;
        /// <summary>
        /// Total progress units. During the APK download it is the byte size from the version XML;
        /// during a resource update it is the number of files to fetch.
        /// </summary>
        private int allNum;
        public string mCurVersion;
        /// <summary>
        /// Only ProcessFragments reads and increments it. Because it starts at 0, the first call
        /// drops its fragments.
        /// </summary>
        private int i;//目前进入队列的文件片段数量
        private VersionResourceFile mLocalPathMD5;
        private VersionResourceFile mServerPathMD5;
        private List<string> mUpdateAssets;
        private List<int> mUpdateAssetsSize;
        /// <summary>
        /// Raw bytes of the server Version.bytes. They are held back and written only after every
        /// listed file has been saved, so the local version file is not replaced before the files
        /// it describes.
        /// </summary>
        private byte[] versionContent;

        private Dictionary<string, ResourceUpdateUnit> _resUnit;

        public Callback<ResourceUpdateManager> updateCompleteSignal;//更新完成的回调

        /// <summary>
        /// Incremented once for each retry that is queued and reset only in downLoadAssets. It
        /// therefore counts retries across the whole run, capped by maxSendIndex.
        /// </summary>
        public int curSendIndex;//正在进行发送的下载请求数
        /// <summary>
        /// Seconds left before Update may restart the next queued unit.
        /// </summary>
        public float retry_timer;
        public bool isUpdateError;
        public Queue<string> retryQueue = new Queue<string>();//还未发送下载请求的列队
        /// <summary>
        /// Retry budget shared by all files of one update run, not a per-file limit.
        /// </summary>
        public static int maxSendIndex = 50;

        /// <summary>
        /// Entry point. The ResourceUpdate panel must already exist in the current scene. When
        /// asset bundles are off, all network checks are skipped and completion is reported at
        /// once.
        /// </summary>
        public void mStart()
        {
            resourePanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ResourceUpdate] as ResourceUpdatePanel;

            resourePanel.ResetLoadProgress();

            isDownLoadingRes = false;

            if (!GameMain.Instance.useAssetBundle)
            {
                OnUpdateResComplete();
                return;
            }

            updateVersion();
        }

        /// <summary>
        /// Every assignment also pushes the text to the panel, so each status change appears as a
        /// tip.
        /// </summary>
        private string curMessenage
        {
            get { return _curMessenage; }
            set
            {
                _curMessenage = value;
                resourePanel.showOperationTipUI(value);
            }
        }

        /// <summary>
        /// Locked because unit callbacks and the APK progress delegate both write it.
        /// </summary>
        private int curNum
        {
            get
            {
                lock (this)
                {
                    return _curNum;
                }
            }
            set
            {
                lock(this)
                {
                    _curNum = value;
                    // Example: 3 of 12 files done gives 0.25. When both counts are zero the rate
                    // is 0 instead of the NaN that 0/0 would give.
                    rate = (curNum == 0 && allNum == 0) ? 0 : curNum / (float)allNum;
                    resourePanel.ShowDownLoadProgerss(rate, false);

                    //如果下完了文件，进入游戏流程
                    if (isDownLoadingRes && curNum == allNum)
                    {
                        // The check runs on every assignment, so it fires on the increment that
                        // makes curNum equal allNum. isDownLoadingRes keeps it off during the APK
                        // download, where curNum also reaches allNum.
                        ReplaceLocalRes("Version.bytes", versionContent);
                        OnUpdateResComplete();
                    }
                }
            }
        }

        /// <summary>
        /// An empty version name from the SDK only shows a message. No request is sent and the flow
        /// stops there.
        /// </summary>
        public void updateVersion()
        {
            mCurVersion = SDKConnect.Instance.getVersionName();

            if (mCurVersion == String.Empty)
            {
                curMessenage = GameTools.GetGameStartText(1);
            }
            else
            {
                curMessenage = GameTools.GetGameStartText(2,new string[] { mCurVersion });

                // The request is asynchronous; its result arrives in
                // OnDownLoadApkCheckVersionFinish.
                HTTPRequest request = new HTTPRequest(new Uri(ResourceCommon.checkVersionAddress), OnDownLoadApkCheckVersionFinish);
                request.Send();
            }
        }

        /// <summary>
        /// Only a Finished, successful response continues the flow. Any other state shows a failure
        /// text and nothing further happens.
        /// </summary>
        public void OnDownLoadApkCheckVersionFinish(HTTPRequest req, HTTPResponse resp)
        {
            switch (req.State)
            {
                case HTTPRequestStates.Finished:
                    if (resp.IsSuccess)
                    {
                        curMessenage = GameTools.GetGameStartText(3);
                        parseAPKVersionFile(resp.DataAsText, ref mVersionFile);

                        if (mVersionFile.version == null)
                        {
                            curMessenage = GameTools.GetGameStartText(4);
                            break;
                        }

                        curNum = 0;
                        // Taking the APK size here lets the progress delegate, which reports
                        // downloaded bytes, map directly onto rate.
                        allNum = mVersionFile.size;

                        //版本比较
                        string[] curArrayStr = mCurVersion.Split('.');
                        string[] newArrayStr = mVersionFile.version.Split('.');

                        // The value 999.999 skips the comparison and goes straight to the resource
                        // update. Otherwise major, minor and patch are compared as integers: 1.2.9
                        // against server 1.3.0 updates because 3 > 2, and 1.10.0 against 1.9.5
                        // counts as newer because 10 > 9. Both strings need at least three
                        // dot-separated integers here.
                        if (mCurVersion != "999.999")
                        {
                            bool needUpdate = false;

                            if (int.Parse(newArrayStr[0]) > int.Parse(curArrayStr[0]))
                            {
                                needUpdate = true;
                            }
                            else if (int.Parse(newArrayStr[0]) == int.Parse(curArrayStr[0]))
                            {
                                if (int.Parse(newArrayStr[1]) > int.Parse(curArrayStr[1]))
                                {
                                    needUpdate = true;
                                }
                                else if (int.Parse(newArrayStr[1]) == int.Parse(curArrayStr[1]))
                                {
                                    if (int.Parse(newArrayStr[2]) > int.Parse(curArrayStr[2]))
                                    {
                                        needUpdate = true;
                                    }
                                }
                            }

                            if (needUpdate)
                            {
                                curMessenage = GameTools.GetGameStartText(5);
                                // A forced update downloads the APK at once. Otherwise the panel
                                // asks the player and routes the answer to ConfirmUpdate or
                                // CancelUpdate.
                                if (mVersionFile.forceUpdate)
                                {
                                    curMessenage = GameTools.GetGameStartText(6, new string[] { mVersionFile.version });
                                    DownLoad_ThenInstallAPK();
                                }
                                else //要询问玩家要不要更新
                                {
                                    curMessenage = GameTools.GetGameStartText(7, new string[] { mVersionFile.version });

                                    resourePanel.showApkUpdateTip(mVersionFile, ConfirmUpdate, CancelUpdate);
                                }
                            }
                            else //版本无需更新
                            {
                                curMessenage = GameTools.GetGameStartText(8);
                                updateResource();
                            }
                        }
                        else //应用版本是测试版
                        {
                            curMessenage = GameTools.GetGameStartText(8);
                            updateResource();
                        }
                    }
                    else
                    {
                        curMessenage = GameTools.GetGameStartText(9);
                    }
                    break;

                default:
                    curMessenage = GameTools.GetGameStartText(10);
                    break;
            }
        }

        /// <summary>
        /// bool.Parse accepts true or false in any case, and size must be an integer. Either one
        /// failing throws after version has already been stored.
        /// </summary>
        private void parseAPKVersionFile(string text, ref VersionFile version)
        {
            //解析XML服务器文件 版本内容文件
            XmlDocument xDom = new XmlDocument();
            // A null resolver stops XmlDocument from resolving external entities or DTDs while
            // loading the text.
            xDom.XmlResolver = null;
            xDom.LoadXml(text);
            XmlElement root = xDom.DocumentElement;
            version.version = root.GetAttribute("version");
            version.forceUpdate = bool.Parse(root.GetAttribute("forceUpdate"));
            version.size = int.Parse(root.GetAttribute("size"));
            version.updateAddress = root.GetAttribute("updateAddress");
            Debugger.Log(" version.version " + version.version + " version.forceUpdate " + version.forceUpdate + " version.size " + version.size + " version.updateAddress " + version.updateAddress);
        }

        /// <summary>
        /// For the three platform checks below, confirming opens an external store page and quits.
        /// Every other platform downloads and installs the APK in the app.
        /// </summary>
        private void ConfirmUpdate(GameObject confirmBtn)
        {
            resourePanel.tip.gameObject.SetActive(false);

            //国际平台单机
            if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_R2G_IOS)
            {
                Application.OpenURL("https://app.adjust.com/ADJUST_TRACKER_TOKEN ");
                Application.Quit();
            }
            else if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
                Application.Quit();
            }
            else if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/example-game/id0000000000");
                Application.Quit();
            }
            else //普通单机
            {
                DownLoad_ThenInstallAPK();
            }
        }

        /// <summary>
        /// On the platforms listed here, declining quits the app. Elsewhere the game continues with
        /// a resource update on the current app version.
        /// </summary>
        private void CancelUpdate(GameObject cancleBtn)
        {
            resourePanel.tip.gameObject.SetActive(false);

            if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_SAMSUNG || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_R2G_IOS || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS)
            {
                Application.Quit();
            }
            else
            {
                updateResource();
            }
        }

        public void DownLoad_ThenInstallAPK()
        {
            curMessenage = GameTools.GetGameStartText(11);

            // Download progress feeds curNum through OnDownloadProgressDelegate, against the
            // allNum set from the XML size.
            HTTPRequest request = new HTTPRequest(new Uri(mVersionFile.updateAddress), OnDownLoadApk);
            request.OnProgress = OnDownloadProgressDelegate;
            request.Send();
        }

        public void OnDownloadProgressDelegate(HTTPRequest originalRequest, int downloaded, int downloadLength)
        {
            // Downloaded bytes go straight into curNum. isDownLoadingRes stays false on this path,
            // so the completion branch does not run.
            curNum = downloaded;
        }

        /// <summary>
        /// Processing callbacks are ignored. On success the whole body is written to the download
        /// path, the SDK is asked to open it, and the app quits.
        /// </summary>
        public void OnDownLoadApk(HTTPRequest req, HTTPResponse resp)
        {
            switch (req.State)
            {
                case HTTPRequestStates.Processing:
                    break;
                case HTTPRequestStates.Finished:
                    if (resp.IsSuccess)
                    {
                        // Sets the bar to full before the file is written.
                        curNum = allNum;
                        File.WriteAllBytes(AppConst.download_apk_path, resp.Data);
                        SDKConnect.Instance.openFile(AppConst.download_apk_path);
                        Application.Quit();
                    }
                    else
                    {
                        curMessenage = GameTools.GetGameStartText(9);
                    }
                    break;

                default:
                    curMessenage = GameTools.GetGameStartText(10);
                    break;
            }
        }

        /// <summary>
        /// The first call, while i is 0, returns on its first fragment without writing anything
        /// from the list. Later calls append every fragment in order. Each write reopens the file
        /// in append mode, so fragments must arrive in file order.
        /// </summary>
        public void ProcessFragments(List<byte[]> fragments)
        {
            foreach (byte[] data in fragments)
            {
                if (i != 0)
                {
                    using (FileStream fs = new FileStream(AppConst.download_apk_path, FileMode.Append, FileAccess.Write))
                    {
                        fs.Write(data, 0, data.Length);
                    }
                }//之前的老数据（断点续传）
                else
                {
                    i++;//舍弃老的数据
                    return;
                }
            }
        }

        #region 资源更新
        /// <summary>
        /// The lock covers only reading and swapping the dictionary reference. Add and Remove on
        /// the returned dictionary happen outside it.
        /// </summary>
        private Dictionary<string, ResourceUpdateUnit> resUnit
        {
            get
            {
                lock (this)
                {
                    return _resUnit;
                }
            }
            set
            {
                lock (this)
                {
                    _resUnit = value;
                }
            }
        }


        /// <summary>
        /// Fresh containers on each run keep entries from a previous attempt out of the comparison,
        /// and keep Add from hitting keys that are already present.
        /// </summary>
        public void updateResource()
        {
            mLocalPathMD5 = new VersionResourceFile();
            mServerPathMD5 = new VersionResourceFile();
            mUpdateAssets = new List<string>();
            mUpdateAssetsSize = new List<int>();
            curNum = 0;
            allNum = 0;

            string localVersionFileText = ResourcesManager.Open("Version");
            if (localVersionFileText != null)
            {
                parseResourceVersionFile(localVersionFileText, ref mLocalPathMD5);
            }
            else
            {
                // With no local file, mLocalPathMD5 has no MD5 entries, so every server file
                // counts as new whenever the versions differ.
                curMessenage = GameTools.GetGameStartText(12);
            }

            Debug.Log("-- silent -- 资源更新 mLocalPathMD5 == " + mLocalPathMD5);

            curMessenage = GameTools.GetGameStartText(13);
            Debugger.Log(" 下载文件目录 => " + ResourceCommon.mSaveAssetPath);
            HTTPRequest request = new HTTPRequest(new Uri(ResourceCommon.getServerPath("Version.bytes")), (req, resp) =>
            {
                switch (req.State)
                {
                    // The request finished without any problem.
                    case HTTPRequestStates.Finished:
                        if (resp.IsSuccess)
                        {
                            curMessenage = GameTools.GetGameStartText(14);
                            // The bytes are kept unparsed so that exactly what the server sent is
                            // written at completion.
                            versionContent = resp.Data;
                            parseResourceVersionFile(resp.DataAsText, ref mServerPathMD5);

                            // Fills mUpdateAssets and mUpdateAssetsSize as a side effect;
                            // downLoadAssets then reads the list.
                            if (needUpdate(mLocalPathMD5, mServerPathMD5, mUpdateAssets, mUpdateAssetsSize))
                            {
                                curMessenage = GameTools.GetGameStartText(15);
                                downLoadAssets();
                            }
                            else
                            {
                                curMessenage = GameTools.GetGameStartText(16);
                                OnUpdateResComplete();
                            }
                        }
                        else
                        {
                            curMessenage = string.Format("Request finished Successfully, but the server sent an error. Status Code: {0}-{1} Message: {2}",
                                              resp.StatusCode,
                                              resp.Message,
                                              resp.DataAsText);
                        }
                        break;
                    default:
                        curMessenage = GameTools.GetGameStartText(17, new string[] { req.State.ToString() });
                        break;
                }
            });

            // 300 seconds, and through EnableTimoutForStreaming also while the body streams in.
            request.Timeout = TimeSpan.FromSeconds(300);
            request.EnableTimoutForStreaming = true;

            request.Send();
        }

        //解析资源目录MD5文件
        private void parseResourceVersionFile(string text, ref VersionResourceFile file)
        {
            //解析XML服务器文件 版本内容文件
            XmlDocument xDom = new XmlDocument();
            xDom.XmlResolver = null;
            xDom.LoadXml(text);
            XmlElement root = xDom.DocumentElement;
            // Expects a Version attribute on the root and one element child per file, each with
            // fpath, md5 and an integer size. Every child must be an element with a unique fpath,
            // because non-elements come through as null and Add rejects a repeated key.
            file.mVersion = root.GetAttribute("Version");
            foreach (XmlNode node in root)
            {
                XmlElement ele = node as XmlElement;
                file.mPathMD5.Add(ele.GetAttribute("fpath"), ele.GetAttribute("md5"));
                file.mSize.Add(ele.GetAttribute("fpath"), Convert.ToInt32(ele.GetAttribute("size")));
            }
        }

        //进行提更新判断
        private bool needUpdate(VersionResourceFile local, VersionResourceFile server, List<string> update, List<int> updateSize)
        {
            // Equal version strings return false without looking at any file hashes. Example:
            // server {a:X, b:Y, c:W} against local {a:X, b:Z} adds b (hash changed) and c (new).
            // Files that exist only locally are ignored.
            if (local.mVersion != server.mVersion)
            {
                foreach (KeyValuePair<string, string> kvp in server.mPathMD5)
                {
                    if (local.mPathMD5.ContainsKey(kvp.Key))
                    {
                        if (local.mPathMD5[kvp.Key] != kvp.Value)
                        {
                            Debugger.Log(kvp.Key + "资源差异,加入更新列表");
                            update.Add(kvp.Key);
                            Debugger.Log(" update " + kvp.Key + "old key " + local.mPathMD5[kvp.Key] + "now" + kvp.Value);
                            updateSize.Add(server.mSize[kvp.Key]);
                        }
                    }
                    else
                    {
                        update.Add(kvp.Key);
                        Debugger.Log(" add " + kvp.Key);
                        updateSize.Add(server.mSize[kvp.Key]);
                    }
                }

                Debugger.Log("待更新文件:" + update.Count);
                return update.Count > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends one request per file at the same time, with no limit on how many run concurrently.
        /// </summary>
        private void downLoadAssets()
        {
            // curNum is reset before isDownLoadingRes is set, so this assignment cannot satisfy
            // the completion check.
            curNum = 0;
            allNum = mUpdateAssets.Count;
            isDownLoadingRes = true;

            resUnit = new Dictionary<string, ResourceUpdateUnit>();
            for (int i = 0; i < mUpdateAssets.Count; i++)
            {
                ResourceUpdateUnit unit = new ResourceUpdateUnit(mUpdateAssets[i]);
                unit.Start();
                resUnit.Add(mUpdateAssets[i], unit);
            }

            // Resets the retry budget, pacing timer and queue for this run.
            curSendIndex = 0;
            retry_timer = 0;
            retryQueue = new Queue<string>();
            isUpdateError = false;
        }

        /// <summary>
        /// Creates the folder under the persistent path if needed, then overwrites any existing
        /// file. Returns the full path.
        /// </summary>
        private string ReplaceLocalRes(string file, byte[] data)
        {
            string filepath = ResourceCommon.getPersistPath(file);
            ResourceCommon.CheckFolder(ResourceCommon.getPath(filepath));
            File.WriteAllBytes(filepath, data);
            return filepath;
        }

        /// <summary>
        /// Restarts at most one queued unit per 0.3 seconds. Because retry_timer starts at 0, the
        /// first retry goes out on the first frame after the queue fills.
        /// </summary>
        void Update()
        {
            if (isDownLoadingRes)
            {
                lock (this)
                {
                    if (retryQueue.Count > 0)
                    {
                        retry_timer -= Time.deltaTime;
                        if (retry_timer < 0)
                        {
                            string url = retryQueue.Dequeue();
                            retry_timer = 0.3f;
                            // Start clears the unit's is_clear flag, so the callback from this new
                            // request is handled again.
                            resUnit[url].Start();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With maxSendIndex at 50, the first 50 failures across all files are queued. The 51st
        /// reports the error once, guarded by isUpdateError.
        /// </summary>
        public void AddRetryQuest(string assetPath)
        {
            lock (this)
            {
                if (curSendIndex < maxSendIndex)
                {
                    curSendIndex++;
                    retryQueue.Enqueue(assetPath);
                }
                else if (isUpdateError == false)
                {
                    isUpdateError = true;
                    OnUpdateResError();
                }
            }
        }

        /// <summary>
        /// Reached either from curNum's completion check or directly when no update is needed or
        /// asset bundles are off.
        /// </summary>
        public void OnUpdateResComplete()
        {
            curMessenage = GameTools.GetGameStartText(20);

            if (updateCompleteSignal != null)
            {
                updateCompleteSignal(this);
            }
        }

        /// <summary>
        /// Reports the failure on the panel and then drops every pending unit.
        /// </summary>
        public void OnUpdateResError()
        {
            Debugger.Log(" 资源更新错误 ");
            curMessenage = GameTools.GetGameStartText(21);
            ClearRequestResUnit();
        }

        /// <summary>
        /// Marking each unit cleared makes any late callback return early. The requests themselves
        /// are not aborted here.
        /// </summary>
        public void ClearRequestResUnit()
        {
            if (resUnit != null)
            {
                foreach (ResourceUpdateUnit unit in resUnit.Values)
                {
                    unit.Clear();
                }

                resUnit.Clear();
                resUnit = null;
            }
        }


        #endregion

        #region ResourceUpdateUnit 内部类
        /// <summary>
        /// Tracks one file's download. is_clear marks a unit whose current request failed or was
        /// cleared, so later callbacks from that request are ignored.
        /// </summary>
        public class ResourceUpdateUnit
        {
            public string assetPath;
            public HTTPRequest request;
            public bool is_clear;

            public ResourceUpdateUnit(string assetPath)
            {
                this.assetPath = assetPath;
                is_clear = false;
            }

            public void Start()
            {
                is_clear = false;
                // The URL is built by ResourceCommon.getServerPath from the relative path, which
                // is also the key used in resUnit and the target for ReplaceLocalRes.
                HTTPRequest request = new HTTPRequest(new Uri(ResourceCommon.getServerPath(assetPath)), RequestFinish);
                request.Timeout = TimeSpan.FromSeconds(300);
                request.EnableTimoutForStreaming = true;
                request.Send();
            }

            /// <summary>
            /// On success the unit removes itself, writes the file and then increments curNum.
            /// Doing the increment last means the completion step, which writes Version.bytes, runs
            /// only after this file is saved. States other than the ones handled here are neither
            /// counted nor retried.
            /// </summary>
            public void RequestFinish(HTTPRequest req, HTTPResponse resp)
            {
                if (is_clear)
                    return;
                switch (req.State)
                {
                    // The request finished without any problem.
                    case HTTPRequestStates.Finished:
                        if (resp.IsSuccess)
                        {
                            UnitySingleton<ResourceUpdateManager>.Instance.curMessenage = GameTools.GetGameStartText(19);
                            UnitySingleton<ResourceUpdateManager>.Instance.resUnit.Remove(assetPath);
                            UnitySingleton<ResourceUpdateManager>.Instance.ReplaceLocalRes(assetPath, resp.Data);
                            UnitySingleton<ResourceUpdateManager>.Instance.curNum++;
                        }
                        else
                        {
                            UnitySingleton<ResourceUpdateManager>.Instance.curMessenage = string.Format("Request finished Successfully, but the server sent an error. Status Code: {0}-{1} Message: {2}",
                                                 resp.StatusCode,
                                                 resp.Message,
                                                 resp.DataAsText);

                            // The flag is set before queueing, so a second callback from the same
                            // failed request cannot queue a duplicate retry.
                            is_clear = true;
                            UnitySingleton<ResourceUpdateManager>.Instance.AddRetryQuest(assetPath);
                        }
                        break;

                    case HTTPRequestStates.Error:
                    case HTTPRequestStates.ConnectionTimedOut:
                    case HTTPRequestStates.TimedOut:
                        UnitySingleton<ResourceUpdateManager>.Instance.curMessenage = GameTools.GetGameStartText(17, new string[] { req.State.ToString() });

                        is_clear = true;
                        UnitySingleton<ResourceUpdateManager>.Instance.AddRetryQuest(assetPath);
                        break;
                }
            }

            /// <summary>
            /// Only sets the flag. Any request already sent keeps running, but its result is then
            /// discarded.
            /// </summary>
            public void Clear()
            {
                if (!is_clear)
                {
                    is_clear = true;
                }
            }
        }
        #endregion
    }
}
