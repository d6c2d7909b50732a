/*
 * Drives startup. It checks connectivity and asks the server whether a new app package is needed.
 * If so, it downloads the APK and hands it to Android for install. If not, it fetches the bundle
 * list, compares local MD5s and downloads the changed bundles. It then runs the Lua script in its
 * own LuaEnv, saves the version, reloads the shared bundles, initializes the managers and opens
 * LoginPage. Most failure paths show an alert whose callback calls Init again, restarting the
 * whole check. Retries pass isReset = true, which skips the mobile-data confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;
using protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

//启动页面
[Hotfix]
public class StartPage : Page
{
    /// <summary>
    /// One Lua environment per page; DoLuaString runs the "hotfixScript" text in it.
    /// </summary>
    private LuaEnv luaenv = new LuaEnv();//lua虚拟机
    /// <summary>
    /// Total bytes of bundles queued for download. VersionUpdate resets and sums it, and the
    /// progress callback in DownloadFiles reports against it.
    /// </summary>
    private static long allFilesLength = 0;//ab包的大小
    //几个公共的ab包
    [HideInInspector]
    public static AssetBundle commonBgAb, commonBasicspriteAb, commonButtonAb, SexAb, HeadAb, fontJdzytj;
    /// <summary>
    /// Assigned by DownloadAPKAc and polled each wait by PlayDownloadAPKProgress.
    /// </summary>
    private WWW wwwDownAPK;//下载apk文件

    /// <summary>
    /// Loads the shared bundles already on disk so they are usable during the update check, before
    /// LoadNecessaryBundle reloads them.
    /// </summary>
    void Awake()
    {
        commonBgAb = BundleManager.Instance.GetSpriteBundle("common/background", "Common");
        commonBasicspriteAb = BundleManager.Instance.GetSpriteBundle("common/basicsprite", "Common");
        commonButtonAb = BundleManager.Instance.GetSpriteBundle("common/button", "Common");
        fontJdzytj = BundleManager.Instance.GetBundle("font/jdzytj");
    }

    public override void Init()
    {
        // Shows the update node with zero progress and zero size while checking.
        UpdateVersionNode.OpenUpdateVersionNode(MultilingualManager.Instance.GetTextDescribeFromId("100100028"), 0, 0);//重启版本号
        // When offline, the alert's callback calls Init again, so the check repeats each time the
        // alert is dismissed.
        if (Application.internetReachability != NetworkReachability.NotReachable)//检查网络
            StartCoroutine(BigVersionUpdate(false));//检查大的版本号
        else//无网络提示重启
            TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("100100027")
                , 0, () => { Init(); });
    }

    /// <summary>
    /// 检查版本更新
    /// </summary>
    /// <param name="isReset">是否点击重试（点击后不再询问下载apk）</param>
    /// <returns></returns>
    IEnumerator BigVersionUpdate(bool isReset = false)
    {
        WWWForm wwwForm = new WWWForm();
        wwwForm.AddField("channel", MiscUtils.GetChannel());
        // A stored "versionNo" overrides Application.version in the request; DownloadAPKAc deletes
        // this key after a successful APK write.
        string versionPath = PlayerPrefs.GetString("versionNo");
        wwwForm.AddField("version", string.IsNullOrEmpty(versionPath) ? Application.version : versionPath);//这地方需要最新的大版本
        WWW www = new WWW(NetWorkConfigUtils.HttpCheckVersion, wwwForm);//检查版本
        yield return www;
        if (string.IsNullOrEmpty(www.error))//version
        {
            // Removes any APK folder left from an earlier download once the server has answered.
            if (Directory.Exists(GlobalVariableUtils.APKFolderPath))//检查更成功后先清理没有用的apk文件包
                Directory.Delete(GlobalVariableUtils.APKFolderPath, true);
            JsonData jd = JsonMapper.ToObject(www.text);
            // int.Parse here and bool.Parse below throw if the returned text is not a number or a
            // boolean.
            int status = int.Parse(jd.TryGetString("status"));//http返回码
            string message = jd.TryGetString("message");//http返回错误信息
            // Only status 1 is handled as success; any other value shows the retry alert and logs
            // the status and message.
            if (status == 1)//请求正常
            {
                JsonData data = jd["data"];//得到服务端返回数据
                bool needUpdate = bool.Parse(data.TryGetString("needUpdate"));//是否需要更新
                if (needUpdate)//需要更新
                {
                    string size = data.TryGetString("size");//文件大小
                    string version = data.TryGetString("version");//服务端返回version
                    UpdateVersionNode.GetNewVersionInfo(version);
                    // The download starts only from this alert's callback. On mobile data, and
                    // when this is not a retry, a second choice tip shows the size. Confirming
                    // downloads, and the other choice calls Application.Quit.
                    TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("100100030")
                                                , 0, () =>
                                                {
                                                    //提示选择更新的按钮
                                                    //当点按钮重试时自动更新不提示
                                                    //当是流量状态1代表流量状态下询问是否下载
                                                    if (!isReset && Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                                                    {
                                                        TipManager.Instance.OpenTip(TipType.ChooseTip, MultilingualManager.Instance.GetTextDescribeFromId("100100041")
                                                           + size + MultilingualManager.Instance.GetTextDescribeFromId("100100042")
                                                           , 0, () => { DownloadAPK(version, size); }, Application.Quit);
                                                    }
                                                    else//如果在wifi状态下无提示下载
                                                        DownloadAPK(version, size);
                                                });
                }
                else
                    StartCoroutine(VersionUpdate(isReset));//继续资源更新
            }
            else//请求错误
            {
                TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("100100024")
                                            , 0, Init);
                UIUtils.Log("更新失败，错误码：" + status + " :" + message);
            }
        }
        else//http返回错误
        {
            UIUtils.Log(www.error);
            TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("100100024")
                                        , 0, Init);
        }
    }

    /// <summary>
    /// 下载apk
    /// </summary>
    /// <param name="version">版本号</param>
    /// <param name="size">文件大小</param>
    private void DownloadAPK(string version, string size)
    {
        // DownloadAPKAc is started first: StartCoroutine runs it up to its first yield, so
        // wwwDownAPK is assigned before PlayDownloadAPKProgress reads it.
        StartCoroutine(DownloadAPKAc(version));//开始下载
        // The server size is multiplied by 1024 twice to get bytes; for example "12.5" becomes
        // 12.5 × 1048576 = 13107200.
        StartCoroutine(PlayDownloadAPKProgress(float.Parse(size) * 1024d * 1024d));//开启进度条
    }

    /// <summary>
    /// 下载apk进度条
    /// </summary>
    /// <param name="size">文件大小</param>
    /// <returns></returns>
    IEnumerator PlayDownloadAPKProgress(double size)
    {
        // Each frame wait redraws the node with the fraction from 0 to 1 and the total byte count;
        // the loop ends once progress reaches 1.
        while (wwwDownAPK.progress < 1)
        {
            yield return GlobalVariableUtils.FrameWait;
            UpdateVersionNode.OpenUpdateVersionNode(MultilingualManager.Instance.GetTextDescribeFromId("100100031")
                , wwwDownAPK.progress, (long)size);
        }
    }

    /// <summary>
    /// 下载apk
    /// </summary>
    /// <param name="version">版本号</param>
    /// <returns></returns>
    IEnumerator DownloadAPKAc(string version)
    {
        // The name is the fixed prefix, the channel and the version joined by underscores, then
        // lowercased; for example channel "Abc" and version "1.2.0" give "..._abc_1.2.0.apk".
        string apkName = ("lighten" + '_' + MiscUtils.GetChannel() + '_' + version + ".apk").ToLower();
        // The "Own" channel downloads a name with no version part.
        if (MiscUtils.GetChannel() == "Own")//官方员工用的apk没用版本号
            apkName = ("lighten" + '_' + MiscUtils.GetChannel() + ".apk").ToLower();
        wwwDownAPK = new WWW(NetWorkConfigUtils.ApkDownLoadUrl + apkName);
        yield return wwwDownAPK;
        if (string.IsNullOrEmpty(wwwDownAPK.error))
        {
            try
            {
                Directory.CreateDirectory(GlobalVariableUtils.APKFolderPath);//创建apk的更新文件夹
                // The write, the removal of the version override and the install call share one
                // try, so an exception from any of them shows the retry alert.
                File.WriteAllBytes(GlobalVariableUtils.APKFolderPath + apkName, wwwDownAPK.bytes);
                PlayerPrefs.DeleteKey("versionNo");//清除调试的版本号
                InstallAPP(GlobalVariableUtils.APKFolderPath + apkName);
            }
            catch (Exception e)
            {
                UIUtils.Log(e.ToString());
                //下载失败也提示重试
                TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("100100032")
                                            , 0, Init);
            }
        }
        else//http返回错误
        {
            UIUtils.Log(wwwDownAPK.error);
            //下载失败也提示重试
            TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("100100032")
                                       , 0, Init);
        }

    }

    /// <summary>
    /// 安装apk
    /// </summary>
    /// <param name="path">apkpath</param>
    private void InstallAPP(string path)
    {
        // Gets the current Unity activity and passes it, with the file path, to a static Java
        // InstallApk method.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        //与java交互加载执行过程
        AndroidJavaClass js = new AndroidJavaClass("com.rensavel.wow.Tool");
        js.CallStatic("InstallApk", jo, path);
    }

    /// <summary>
    /// 资源更新
    /// </summary>
    /// <param name="isReset">是否点击重试（点击后不再询问下载资源）</param>
    /// <returns></returns>
    IEnumerator VersionUpdate(bool isReset = false)
    {
        // The list is JSON with a "files" array of file, md5 and fileLength entries, plus a
        // top-level "version".
        WWW www = new WWW(NetWorkConfigUtils.BundleInfoListUrl);//infolist内容
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            List<BundleManager.BundleInfo> bmbis = new List<BundleManager.BundleInfo>();//存取需要更新的文件信息
            allFilesLength = 0;//重新统计需要下载的大小
            JsonData jd = JsonMapper.ToObject(www.text);
            // Each listed file is hashed locally. A null or empty hash, or one that differs from
            // the server md5, queues the file for download.
            for (int i = 0; i < jd["files"].Count; i++)//检查哪些需要更新
            {
                JsonData asJd = jd["files"][i];//返回数据格式这样{"file":"bundle","md5":"0000000"}
                string fileName = asJd.TryGetString("file");//文件名
                string filePath = GlobalVariableUtils.AssetBundleFolderPath + fileName;//文件路径
                string md5 = MiscUtils.GetMD5HashFromFile(filePath);//文件md5
                if (string.IsNullOrEmpty(md5) || md5 != asJd.TryGetString("md5"))//md5不一致或文件不存在的需要下载
                {
                    bmbis.Add(new BundleManager.BundleInfo()//把文件信息实例后存进去
                    {
                        _url = NetWorkConfigUtils.BundleDownLoadUrl + fileName,//文件下载的链接
                        _path = filePath//文件下载保存的路径
                    });
                    // fileLength is parsed as an int and added to allFilesLength, which the
                    // progress display uses as the total.
                    int fileLength = int.Parse(asJd.TryGetString("fileLength"));//文件大小
                    allFilesLength += fileLength;//用于后续的进度条所有文件的进度加起来除以大小得到進度
                }
            }
            string version = jd.TryGetString("version");//得到服务端返回的版本号
            UpdateVersionNode.GetNewVersionInfo(version);
            if (bmbis.Count > 0)//如果大于0有需要的资源更新
            {
                // Totals under 1 MB start downloading with no prompt. Larger totals on mobile data
                // prompt unless this is a retry. Otherwise the download starts directly.
                float mb = MiscUtils.GetMillionFromByte(allFilesLength);
                //如果小于1M直接下载
                if (mb < 1)
                    DownloadFiles(bmbis, version);
                //点击重试的话直接下载，流量指示的话提示下载
                else if (!isReset && Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                {
                    // The prompt shows the size in MB with two decimals; declining quits the
                    // application.
                    TipManager.Instance.OpenTip(TipType.ChooseTip, MultilingualManager.Instance.GetTextDescribeFromId("100100041")
                             + mb.ToString("F2") + MultilingualManager.Instance.GetTextDescribeFromId("100100042")
                             , 0, () => { DownloadFiles(bmbis, version); }, Application.Quit);
                }
                else//如果在wifi状态下无提示下载
                    DownloadFiles(bmbis, version);
            }
            else//如果资源都没有更新开启运行
                StartCoroutine(VersionUpdateFinish(version));
        }
        else//http返回错误
        {
            UIUtils.Log(www.error);
            TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("100100024")
                                        , 0, Init);
        }
    }

    /// <summary>
    /// 下载资源
    /// </summary>
    /// <param name="bmbis">下载信息</param>
    /// <param name="version">版本号</param>
    private void DownloadFiles(List<BundleManager.BundleInfo> bmbis, string version)
    {
        // DownloadBundleFiles receives two callbacks: one for progress, shown against
        // allFilesLength, and one for completion.
        StartCoroutine(BundleManager.Instance.DownloadBundleFiles(bmbis, (progress) =>
        {
            UpdateVersionNode.OpenUpdateVersionNode(MultilingualManager.Instance.GetTextDescribeFromId("100100029"), progress, allFilesLength);
        }, (isFinish) =>
        {
            if (isFinish)
                StartCoroutine(VersionUpdateFinish(version));//全部下完继续往下执行
            else
            {
                // After a failure, VersionUpdate(true) fetches the list again and rehashes, so
                // files that already match are not queued again, and no mobile-data prompt is
                // shown.
                TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100100033"));//下载失败重新尝试
                StartCoroutine(VersionUpdate(true));
            }
        }));
    }

    /// <summary>
    /// 资源更新完跳转下一页面
    /// </summary>
    /// <param name="version"></param>
    /// <returns></returns>
    IEnumerator VersionUpdateFinish(string version)
    {
        // The Lua script runs first. After one frame wait the version is saved, the shared bundles
        // are reloaded, the managers are initialized, the loading node is closed and LoginPage
        // opens.
        DoLuaString();
        yield return GlobalVariableUtils.FrameWait;
        UpdateVersionNode.SaveVersionInfo(version);
        //加载一下必要的资源
        LoadNecessaryBundle();
        //用于初始化管理总线之类的数据
        NecessaryInit();
        UpdateVersionNode.CloseLoadingNode();
        PageManager.Instance.OpenPage<LoginPage>(null);
    }

    private void DoLuaString()
    {
        // A null or empty script is skipped, so no Lua runs.
        string luaStr = BundleManager.Instance.GetLuaScript("hotfixScript");
        if (!string.IsNullOrEmpty(luaStr))
            luaenv.DoString(luaStr);
    }

    //有些ab在各种页面常用，所以加载到内存里保存起来方便调用
    private void LoadNecessaryBundle()
    {
        // Each old copy loaded in Awake is unloaded with true, which also destroys assets loaded
        // from it, before the updated copy is loaded.
        if (commonBgAb) commonBgAb.Unload(true);
        commonBgAb = BundleManager.Instance.GetSpriteBundle("common/background", "Common");
        if (commonBasicspriteAb) commonBasicspriteAb.Unload(true);
        commonBasicspriteAb = BundleManager.Instance.GetSpriteBundle("common/basicsprite", "Common");
        if (commonButtonAb) commonButtonAb.Unload(true);
        commonButtonAb = BundleManager.Instance.GetSpriteBundle("common/button", "Common");
        BundleManager.Instance.GetSpriteBundle("common/othersprite", "Common");
        HeadAb = BundleManager.Instance.GetSpriteBundle("common/headsprite", "Common");
        SexAb = BundleManager.Instance.GetSpriteBundle("common/icon", "Common");
        if (fontJdzytj) fontJdzytj.Unload(true);
        fontJdzytj = BundleManager.Instance.GetBundle("font/jdzytj");

        // Each material's shader is replaced by the one Shader.Find returns for the same name.
        AssetBundle shaderbundle = BundleManager.Instance.GetBundle("shader/imagecolorchange");
        Material imagecolorchange = shaderbundle.LoadAsset<Material>("imagecolorchange");
        imagecolorchange.shader = Shader.Find(imagecolorchange.shader.name);
        AssetBundle shadervertical = BundleManager.Instance.GetBundle("shader/imagecolorchangev");
        Material imagecolorchangev = shadervertical.LoadAsset<Material>("imagecolorchangev");
        imagecolorchangev.shader = Shader.Find(imagecolorchangev.shader.name);
    }

    /// <summary>
    /// 在lua虚拟机的dostring执行完后进行初始化
    /// </summary>
    private void NecessaryInit()
    {
        // Language config is reloaded here, after the bundles have been updated.
        MultilingualManager.Instance.LoadLanguageConfig();
        // Loom is initialized before GetSendIpLocation, whose callback sends a network message.
        Loom.Initialize();//初始化线程管理，开启网络线程
        GetSendIpLocation();
        IconManager.Instance.Init();//初始化头像管理
        PropManager.Instance.Init();//初始化道具管理
        MatchManager.Instance.Init();//初始化匹配管理
        FriendManager.Instance.Init();//初始化好友管理
        MessageProcessor.CommonMessageEventBind();//绑定通用的消息处理

    }

    /// <summary>
    /// 获取并发送ip位置信息
    /// </summary>
    private void GetSendIpLocation()
    {
        MiscUtils.GetLocationByIP((location) => {
            // The callback's argument is cast to a string array. Indices 0 to 4 are longitude,
            // latitude, province, city and city code, and the city code is parsed with int.Parse.
            string[] locationData = (string[])location;
            UserInfoModel.Instance.city = locationData[3];//获取当前位置用于异地提示功能
            MessageProcessor.SendMessage(new Msg_C2S()
            {
                protoId = ProtoId.USER_POS_UPDATE_C2S,
                userPosUpdate_C2S = new UserPosUpdate_C2S()
                {
                    longitude = locationData[0],
                    latitude = locationData[1],
                    province = locationData[2],
                    city = locationData[3],
                    cityCode = int.Parse(locationData[4])
                }
            });
        });
    }
}
