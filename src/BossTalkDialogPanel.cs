/*
 * Shows a speaker's line one character at a time. SetContent spawns a portrait through the
 * portrait manager, and SetBossContent loads a boss model under the LiHuiR child. A background
 * click first completes the text and a second click closes the panel; it also closes by itself
 * three seconds after the text ends. Closing releases the portrait if one was used, fires
 * clickSignal and destroys the panel. One of the two Set methods has to run first, because Update
 * reads word.
 */
using UnityEngine;
using CyraNia;

public class BossTalkDialogPanel : MonoBehaviour {

    public GameObject bg;
    public UILabel contentLabel;
    public UILabel npcNameLabel;
    public float showOneWordTime = 0.2f;
  
    private float showWordTime;
    private string word;
    private int wordIndex;

    public GameObject goBoss;

    public Callback clickSignal;
    /// <summary>
    /// True after SetContent and false after SetBossContent; it decides whether hiding removes the
    /// portrait unit.
    /// </summary>
    private bool bType;

	void Start () 
    {
        UIEventListener.Get(bg).onClick = BtnClick;

	}
    /// <summary>
    /// 设置说话内容
    /// </summary>
    /// <param name="avator">avator对应的spine资源 1=吉良吉影，2=dio，3=迪亚波罗，4=盖茨，5=吉良吉跳，6=迪亚波罗游乐园，7=老爷</param>
    /// <param name="name">名字</param>
    /// <param name="content">文本内容</param>
    public void SetContent(int avator, string name, string content)
    {
        bType = true;
        this.word = content;
        contentLabel.text = string.Empty;
        npcNameLabel.text = name;
        this.wordIndex = 0;
        Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(this.gameObject, avator, UI_LiHui_Source.SoulPanel);
    }

    /// <summary>
    /// 设置Boss说话内容
    /// </summary>
    /// <param name="idBossDay">Boss编号</param>
    /// <param name="content">文本内容</param>
    public void SetBossContent(int idBossDay, string content)
    {
        this.bType = false;
        WorldBossDetailVo wbdv = Singleton<StaticDataPool>.Instance.staticWorldBossDetailVoPool.GetVoData(idBossDay);
        // If the boss id has no detail entry, nothing here changes, so the previous text and name
        // stay.
        if (wbdv != null)
        {
            string name = wbdv.boss_name;
            int BossIconId = wbdv.boss_id;
            string path = ResourcePath.Model.Boss.prePath + "/" + BossIconId;
            CyraNia.Resource.ResourceUnit resourceUnit = UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.loadImmediate(path, CyraNia.Resource.ResourceType.ASSET);
            goBoss = GameObject.Instantiate(resourceUnit.Asset) as GameObject;
            GameObject goP = transform.FindChild("LiHuiR").gameObject;

            if (goBoss != null && goP != null)
            {
                goBoss.layer = LayerMask.NameToLayer("UI");
                Transform tranFX = goBoss.transform;
                tranFX.parent = goP.transform;
                tranFX.localPosition = Vector3.zero;
                tranFX.localRotation = Quaternion.identity;
                // The negative X scale mirrors the model horizontally at 50 times size.
                tranFX.localScale = new Vector3(-50, 50, 1);
                
                goBoss.GetComponent<MeshRenderer>().sortingLayerName = "Default";

                goBoss.GetComponent<SkeletonAnimation>().loop = true;
                goBoss.GetComponent<SkeletonAnimation>().AnimationName = null;                
            }

            this.word = content;
            contentLabel.text = string.Empty;
            npcNameLabel.text = name;
            this.wordIndex = 0;
           
        }
    }

 

	void Update () 
    {
        this.showWordTime -= Time.deltaTime;
        // Each time the timer runs out, one more character is shown; wordIndex runs up to
        // word.Length, so the last step shows the whole string.
        if (this.showWordTime <= 0)//文本刷新
        {
            if (this.wordIndex <= this.word.Length)
            {

                this.contentLabel.text = this.word.Substring(0,this.wordIndex);
                this.wordIndex += 1;

                this.showWordTime = this.showOneWordTime;
            }
            else//当说话结束后，多停留3秒后再关闭
            {
                // The large timer value keeps this branch from running again on every frame, so
                // the delayed hide is scheduled only once.
                this.showWordTime = 99999;
                Invoke("HideBattleDialogPanel", 3);
            }
        }
	}
    /// <summary>
    /// 背景被点击
    /// </summary>
    /// <param name="goObj"></param>
    private void BtnClick(GameObject goObj)
    {
          // A click on unfinished text jumps to the full text; a later click closes the panel at
          // once.
          if(IsFinishShow())
         {
                //移除触发
                UIEventListener.Get(this.bg).onClick -= BtnClick;
                HideBattleDialogPanel();
         }
         else
         {
                SetFinishText();
         }
    }

    private void HideBattleDialogPanel()
    {
        // Cancels the pending three-second hide so that a click-close and the timed close do not
        // both run.
        CancelInvoke("HideBattleDialogPanel");

        if(bType == true)
        {
            Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
        }

        if (this.clickSignal != null)
            this.clickSignal();

        NGUITools.Destroy(this.gameObject); 
    }

    /// <summary>
    /// 是否文本刷完
    /// </summary>
    /// <returns></returns>
    public bool IsFinishShow()
    {
        if (this.wordIndex < this.word.Length)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 直接设置刷出完整的文字
    /// </summary>
    public void SetFinishText()
    {
        this.contentLabel.text = this.word.Substring(0, this.word.Length);
        // With wordIndex at the length, IsFinishShow becomes true; Update then shows the same full
        // text once more, steps past the end and schedules the timed hide.
        this.wordIndex = this.word.Length;
    }
}
