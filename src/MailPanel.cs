/*
 * Runs a mail panel that lists the player's mails, shows the selected mail's text, send date,
 * attachments and auto-delete countdown, and sends read, claim and delete requests. The mail list
 * and the selected index live in Singleton<DataPool>.Instance.mailModel. InitView reads the list,
 * fills the detail area, rebuilds the scrolling list through AddMailItem, and sets isviewView so
 * that the next LateUpdate repositions the scroll view. Clicking a list row re-runs the detail
 * steps for that mail. RemoveOneMail and ShowReward remove a mail from the model, step the index
 * back, and call InitView again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;
using Core;

public class MailPanel : MonoBehaviour
{
    /// <summary>
    /// 按钮状态
    /// </summary>
    public enum BtnState
    {
        /// <summary>
        /// The panel itself only assigns BtnGet and BtnDelete; initBtnState leaves both buttons as
        /// they are for BtnDefault.
        /// </summary>
        BtnDefault = 0,
        BtnGet = 1,
        BtnDelete = 2,
    }

    /// <summary>
    /// 每页的邮件数量
    /// </summary>
    private const int wrapContentChildNum = 5;

    /// <summary>
    /// 邮件自动删除时间（秒）
    /// </summary>
    private const int autoDeleteSeconds = 86400;

    public GameObject btnClose;
    public GameObject btnGet;
    public GameObject btnDelete;
    public GameObject btnExtract;
    public GameObject[] mailItemBtns;
    public UILabel labMailNum;
    public UILabel labCurrMailContent;
    public UILabel sendTime;
    //自动删除倒计时
    public TimeWarch autoDeleteTime;
    //快递物品栏
    public UIGrid rewardGrid;
    public UIGrid grid;
    public UIScrollView scrollView;
    //当前邮件
    private MailItem currMailItem;
    //玩家的邮件
    private List<global::com.torlebex.xxjn.proto.Mail> listMail;
    //邮件列表
    private List<MailItem> listMailItem = new List<MailItem>();
    //按钮状态
    private BtnState btnCurrState;
    /// <summary>
    /// Index into listMail of the mail being shown, kept in step with mailModel.currIndex so the
    /// selection survives a rebuild.
    /// </summary>
    private int currMailIndex = 0;
    //是否只领取当前邮件的奖励
    private bool isGetOneMailReward;
    //滑动条参数
    private UIWrapContent wrapContent;

    /// <summary>
    /// Row height; 100 holds only until Awake replaces it with the existing UIWrapContent's
    /// itemSize, which AddMailItem then copies onto each new wrap component.
    /// </summary>
    private int itemHeight = 100;
    //传递参数
    ArrayList argList = new ArrayList();

    /// <summary>
    /// Working copies of the scroll panel's clip offset and local position, reused by LateUpdate
    /// while it repositions the list.
    /// </summary>
    Vector2 __v2SVClipOffset = Vector2.zero; Vector3 __v3SVLocalPostion = Vector3.zero;
    /// <summary>
    /// Every action button shares one handler, which tells them apart by GameObject name.
    /// </summary>
    private void Awake()
    {
        UIEventListener.Get(btnClose).onClick = BtnOnClick;
        UIEventListener.Get(btnGet).onClick = BtnOnClick;
        UIEventListener.Get(btnDelete).onClick = BtnOnClick;
        UIEventListener.Get(btnExtract).onClick = BtnOnClick;
        //获取高度
        this.itemHeight = grid.GetComponent<UIWrapContent>().itemSize;
		// These captured values are overwritten in LateUpdate before they are used there.
		__v2SVClipOffset = scrollView.GetComponent<UIPanel> ().clipOffset;
		__v3SVLocalPostion = scrollView.GetComponent<UIPanel> ().transform.localPosition;
        for (int i = 0; i < this.mailItemBtns.Length; i++)
        {
            UIEventListener.Get(mailItemBtns[i]).onClick = BtnItemOnClick;
        }
     
    }


    /// <summary>
    /// Clears the shared selection and scroll state, so the next opening starts at the first mail
    /// with an unscrolled list.
    /// </summary>
    private void OnDisable()
    {
		Singleton<DataPool>.Instance.mailModel.currIndex = 0;
		Singleton<DataPool>.Instance.mailModel.sv_offsetSelectMailModulePanle = Vector2.zero;
		Singleton<DataPool>.Instance.mailModel.sv_PosSelectMailModulePanle = Vector3.zero;
        
    }

    /// <summary>
    /// hasReward is true only when called from ShowReward after a single claim; then message 1011
    /// is not fetched when the last mail goes.
    /// </summary>
    public void InitView(bool hasReward = false)
    {
        //如果没有邮件就关掉邮件界面
        if (Singleton<DataPool>.Instance.mailModel.mailProto == null || Singleton<DataPool>.Instance.mailModel.mailProto.Count <= 0)
        {
            // Closing happens only if the panel is visible, so calling this on a hidden panel with
            // no mail just returns.
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable == true)
            {
                GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MailPanel);
            }
            if (hasReward == false)//如果奖品领完提示没有附件  
                GameTools.GetErrCodeText(1011);
            return;
        }
        //初始化邮件list
        this.listMail = Singleton<DataPool>.Instance.mailModel.mailProto;
        // The count is shown against a fixed "/60".
        this.labMailNum.text = GameTools.GetArrStringToString(this.listMail.Count.ToString(), "/60");
        // currIndex is read from the model, not from the field, because RemoveThisMail and
        // BtnItemOnClick store the chosen index there.
        this.currMailIndex = Singleton<DataPool>.Instance.mailModel.currIndex;
        com.torlebex.xxjn.proto.Mail mail = this.listMail[this.currMailIndex];

        this.initCurrMailContent(mail);
        this.initReward(mail);
        this.AddMailItem();
        this.initBtnState();
        this.initCurrMailSendTime(mail);
        this.StartAutoDeleteTime(mail);

        // Unread mails are marked read on the server as soon as they are displayed; local state is
        // not changed here.
        if (mail.state == (int)MailVo.MailState.MailNoRead)
        {
            GGameMsgProcess.GetInstance().SendReadMail(mail.id);
            Debugger.Log("-- silent -- -- SendReadMail(id) -->> mail.id == " + mail.id);
        }
        //显示时激活scrollview
        this.isviewView = true;
    }

    /// <summary>
    /// Shows only year-month-day of the server send time, for example 2024-3-7 with no zero
    /// padding.
    /// </summary>
    void initCurrMailSendTime(com.torlebex.xxjn.proto.Mail mail)
    {
        DateTime date = GameTools.GetDateTimeFromNeedServerTime(mail.tm);

        sendTime.text = GameTools.GetArrStringToString(date.Year.ToString(), "-", date.Month.ToString(), "-", date.Day.ToString());
    }

    /// <summary>
    /// Counts down from the read time, not the send time. Example: read_time 1000, server time 5000
    /// gives endTime 87400 and remainTime 82400 seconds.
    /// </summary>
    void StartAutoDeleteTime(com.torlebex.xxjn.proto.Mail mail)
    {
        Debugger.Log("-- silent -- this mail read start time 1  = " + mail.read_time);
        int deleteTime = autoDeleteSeconds;
        int currTime = GameTools.GetServerTimeToCliend();
        int remainTime = 0;
        int endTime = 0;

        // A mail never read gets the current time as its read time in the shared proto object, so
        // its countdown starts now at the full 86400 seconds.
        if (mail.read_time == 0)
        {
            mail.read_time = currTime;
        }

        endTime = mail.read_time + deleteTime;
        remainTime = endTime - currTime;

        // More than two days remaining means read_time lies far in the future; the timer is not
        // started and a placeholder is shown.
        if (remainTime > deleteTime * 2)
        {
            Debugger.LogError("-- silent -- 时间不对 : MailPanel.startAutoDeleteTime() -- line : 133");
            autoDeleteTime.txt_time.text = "--:--:--";
            return;
        }
        else if (remainTime <= 0)
        {
            // An already expired mail is removed at once, which re-enters InitView and shows tip
            // 3029.
            RemoveOneMail();
        }
        else
        {
            // The timer calls RemoveOneMail on expiry, which removes whichever mail is current at
            // that moment.
            autoDeleteTime.SetIntervalTime(remainTime, RemoveOneMail);
        }

       

        Debugger.Log("-- silent -- this mail read end time  2  = " + deleteTime);
    }



    /// <summary>
    /// Sends the read request only when both the proto and the clicked row's view data still say
    /// unread.
    /// </summary>
    void SendReadMail(global::com.torlebex.xxjn.proto.Mail mail)
    {
        if (currMailItem == null || mail == null)
        {
            Debugger.LogError("-- silent -- error : MailPanel.sendReadMail() -->> currMailItem or mail == null -->> line : 173");
            return;
        }
        if (mail.state == (int)MailVo.MailState.MailNoRead)
        {
            if (currMailItem.MailVo.mailState == MailVo.MailState.MailNoRead ||
                currMailItem.MailVo.mailState == MailVo.MailState.MailNoReadAttach)
            {
                GGameMsgProcess.GetInstance().SendReadMail(mail.id);
                Debugger.Log("-- silent -- -- SendReadMail(id) -->> mail.id == " + mail.id);
            }
        }
    }



    /// <summary>
    /// Custom mails show their text as is; other types hold a language key plus parameters that
    /// readMailContent expands.
    /// </summary>
    void initCurrMailContent(com.torlebex.xxjn.proto.Mail mail)
    {
        if (mail.type == (int)MailVo.MailType.customer) //自定义
        {
            this.labCurrMailContent.text = mail.content;
        }
        else    //其他邮件
        {
            this.labCurrMailContent.text = this.readMailContent(mail.content);
        }
    }

    /// <summary>
    /// Chooses the button state that initBtnState applies next, so this must run first.
    /// </summary>
    void initReward(com.torlebex.xxjn.proto.Mail mail)
    {
        if (GameTools.IsHasReward(mail))
        {
            rewardGrid.gameObject.SetActive(true);
            AddReward(mail);
            this.btnCurrState = MailPanel.BtnState.BtnGet;
        }
        else
        {
            rewardGrid.gameObject.SetActive(false);
            this.btnCurrState = MailPanel.BtnState.BtnDelete;
        }
    }

    /// <summary>
    /// Collects gold, diamond, items, equipment and guild crystal into one CommonReward; zero
    /// amounts and zero ids are skipped.
    /// </summary>
    void AddReward(com.torlebex.xxjn.proto.Mail mail, bool isShow = false)
    {
        CommonReward cr = new CommonReward();
        if (mail.gold != 0)
        {   //物品: 金币
            cr.gold = mail.gold;
        }
        if (mail.diamond != 0)
        {
            cr.diamond = mail.diamond;
        }
        // Item entries use drop type 0 with negative counts clamped to 0, while equipment uses
        // type 3 with the count as sent.
        for (int i = 0; i < mail.items.Count; i++)
        {	//物品: 道具
            if (mail.items[i].id != 0)
            {
                cr.item.Add(new ItemDrop()
                {
                    type = 0
                    ,
                    itemId = mail.items[i].id
                    ,
                    num = (mail.items[i].num >= 0 ? mail.items[i].num : 0)
                });
            }
        }
        for (int j = 0; j < mail.ship_equips.Count; j++)
        {	//物品: 装备
            if (mail.ship_equips[j].id != 0)
            {
                cr.item.Add(new ItemDrop()
                {
                    type = 3
                    ,
                    itemId = mail.ship_equips[j].id
                    ,
                    num = mail.ship_equips[j].num
                });
            }
        }

        // Guild crystal is added as an ordinary item whose id comes from client constant 64.
        if (mail.guild_crystal != 0)    //物品：公会水晶
        {
            cr.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = GameTools.GetConstForClientValue(64),
                num = mail.guild_crystal
            });
        }

        // false draws the reward into the panel's grid; true hands it to
        // SceneMgr.CreateCommandPanel.
        if (isShow == false)
        {
            NGUITools.ShowCommonReward(rewardGrid, cr);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(cr, null);
        }
    }

    void initBtnState()
    {
        switch (btnCurrState)
        {
            case BtnState.BtnDefault:
                break;
            case BtnState.BtnDelete:
                btnDelete.SetActive(true);
                btnGet.SetActive(false);
                break;
            case BtnState.BtnGet:
                btnGet.SetActive(true);
                btnDelete.SetActive(false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Splits "key_p1_p2…" on '_'. The first part must parse as an int, or int.Parse throws; an
    /// unknown key gives an empty string.
    /// </summary>
    string readMailContent(string str)
    {
        if (str == null || str.Equals(string.Empty))
        {
            return string.Empty;
        }
        string[] subStr = str.Split('_');
        StaticLanguageVo _lamv = GameMain.Instance.staticDataPool.staticLanguagePool.GetStaticDataVo(int.Parse(subStr[0]));
        if (_lamv == null)
        {
            return string.Empty;
        }
        // Shifts the parameters one slot left so {0} refers to the first value after the key.
        // Example: "12_5_9" looks up text 12, then {0} becomes 5 and {1} becomes 9.
        for(int i = 1; i < subStr.Length; i++){
            subStr[i - 1] = subStr[i];

        }
        // Literal backslash-n sequences in the language text become real line breaks.
        return string.Format(_lamv.content, subStr).Replace("\\n", "\n");
    }


    #region 创建MailItem

    /// <summary>
    /// Rebuilds the UIWrapContent each time, so the index range and the onInitializeItem callback
    /// match the current list.
    /// </summary>
    public void AddMailItem()
    {
        Destroy(grid.GetComponent<UIWrapContent>());
        wrapContent = grid.gameObject.AddComponent<UIWrapContent>();
        wrapContent.cullContent = false;
        wrapContent.enabled = true;
        wrapContent.itemSize = itemHeight;

        argList.Clear();
        listMailItem.Clear();

        // Each mail becomes a MailVo carrying its list index; rows use that index to find their
        // mail again when clicked.
        for (int i = 0; i < listMail.Count; i++)
        {
            com.torlebex.xxjn.proto.Mail tempMail = listMail[i];
            int state = tempMail.state;
            // States below 2 with attachments are shifted by 3 to reach the attachment variants.
            // Example: state 0 becomes 3 and state 1 becomes 4.
            if (state < 2)
            {
                if (GameTools.IsHasReward(tempMail))
                {
                    state = tempMail.state + 3;
                }
                else
                {
                    state = tempMail.state;
                }
            }
            // The first mail, if still unread, is bumped one more step, since InitView marks it
            // read when it is shown first.
            if (i == 0 && tempMail.state == (int)MailVo.MailState.MailNoRead)
            {
                state = state + 1;
            }
            argList.Add(new MailVo
            {
                parent = this
                ,
                mailIndex = i
                ,
                readTime = listMail[i].read_time
                ,
                subject = listMail[i].subject
                ,
                type = listMail[i].type
                ,
                mailState = (MailVo.MailState)state
            });
        }

        // The wrap uses negative indices, so rows go downward. With 4 mails, minIndex is -3 and
        // realIndex 0 to -3 map to mails 0 to 3. A single mail gets the range -1 to 0.
        if (argList.Count - 1 == 0)
        {
            wrapContent.minIndex = -1;
            wrapContent.maxIndex = 0;
        }
        else
        {
            wrapContent.minIndex = -(argList.Count - 1);
            wrapContent.maxIndex = 0;
        }

        // The callback is assigned before enabling, so the first wrap pass already fills rows.
        wrapContent.onInitializeItem = InitItem;
        wrapContent.enabled = true;
    }

    /// <summary>
    /// Negates realIndex to get the argList position; rows beyond the list, such as index 1 for a
    /// one-mail list, stay hidden.
    /// </summary>
    void InitItem(GameObject go, int wrapIndex, int realIndex)
    {
        Debugger.Log("-- silent -- realIndex == " + realIndex);
        Debugger.Log("-- silent -- argList.Count == " + argList.Count);

        int tempIndex = -realIndex;
        go.SetActive(false);
        if (tempIndex < argList.Count)
        {
            go.SetActive(true);
            go.GetComponent<MailItem>().InitModel(argList[tempIndex]);
            listMailItem.Add(go.GetComponent<MailItem>());
        }
        else
        {
            go.SetActive(false);
        }
    }

    /// <summary>
    /// 激活排列位置的开关
    /// </summary>
    bool isviewView;
    #endregion
    /// <summary>
    /// Runs one frame after InitView or a removal has set isviewView, so the new wrap content
    /// exists before the scroll view is moved.
    /// </summary>
    public void LateUpdate()
    {//这里是关键
        if (isviewView)
        {
            UIPanel panel = scrollView.GetComponent<UIPanel>();
            __v2SVClipOffset = panel.clipOffset;
            __v3SVLocalPostion = panel.transform.localPosition;
            // For the first three mails the list is pinned to the top; otherwise it is shifted up
            // by one row height from its current offset.
            if (currMailIndex < 3)
            {
                //初始化排列位置
                __v2SVClipOffset.y = 0;
                __v3SVLocalPostion.y = 0;           
                // The later assignment replaces the clip offset, leaving it at y = 0; toggling the
                // GameObject afterwards makes NGUI refresh the panel.
                panel.clipOffset = __v2SVClipOffset - new Vector2(0, itemHeight * wrapContentChildNum);
                panel.clipOffset = __v2SVClipOffset;
                scrollView.transform.localPosition = __v3SVLocalPostion ;
                scrollView.gameObject.SetActive(false);
                scrollView.gameObject.SetActive(true);
               
            }
            else
            {
                //重置排列位置
                scrollView.gameObject.SetActive(false);
                panel.clipOffset = Vector2.zero;
                panel.transform.localPosition = Vector3.zero;
                panel.clipOffset = __v2SVClipOffset + new Vector2(0, itemHeight);
                panel.transform.localPosition = __v3SVLocalPostion - new Vector3(0, itemHeight, 0);
                scrollView.gameObject.SetActive(true);
            }
            //重绘Item,根据偏移量计算要绘的次数
            int caluTimes = ((int)-__v2SVClipOffset.y) / (wrapContent.itemSize * wrapContentChildNum);
            for (int i = 0; i <= caluTimes; i++)
            {
                wrapContent.WrapContent();
            }
            //关闭排列位置的开关
            isviewView = false;
        }

    }

    /// <summary>
    /// 显示所有道具
    /// </summary>
    public void ShowReward(bool flag = false)
    {
        //如果是领取一个邮件奖励
        if (isGetOneMailReward == true)
        {
            //添加奖励
            com.torlebex.xxjn.proto.Mail mail = listMail[currMailIndex];
            // Shows the claimed reward from the current mail before removing it, because removal
            // shifts currMailIndex.
            AddReward(mail, flag);
            RemoveThisMail(mail);
            isviewView = true;
            // InitView(true) skips message 1011 when this was the last mail.
            InitView(true);
        }
        else    //如果是领取所有的
        {
            GameTools.OpenPanelID(PANEL_ID.MainScene_MailGetAllAttachPanel);
        }
    }


    /// <summary>
    /// Removes the mail at currMailIndex, rebuilds the panel and shows tip 3029.
    /// </summary>
    public void RemoveOneMail()
    {
        com.torlebex.xxjn.proto.Mail mail = listMail[currMailIndex];
        RemoveThisMail(mail);
        isviewView = true;
        InitView();
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3029), 0, false);
    }

    /// <summary>
    /// Removes by reference from both the full list and the attachment list, then steps the
    /// selection back.
    /// </summary>
    void RemoveThisMail(com.torlebex.xxjn.proto.Mail mail)
    {
        Singleton<DataPool>.Instance.mailModel.mailProto.Remove(mail);
        Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Remove(mail);
        // Moves to the previous mail, clamped at 0. Example: index 3 becomes 2, and index 0 stays
        // 0.
        currMailIndex--;
        currMailIndex = currMailIndex <= 0 ? 0 : currMailIndex;
        Singleton<DataPool>.Instance.mailModel.currIndex = currMailIndex;
    }

    /// <summary>
    /// Cases match GameObject names, so renaming a button object in the scene breaks its action.
    /// </summary>
    private void BtnOnClick(GameObject go)
    {
        Debugger.Log("-- silent -- MialPanel.btnOnClick() -->> btnName = " + go.name);
        switch (go.name)
        {
            case "clsB":
                GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MailPanel);
                break;
            case "tiquB":
                List<long> ids = new List<long>();
                ids.Add(this.listMail[currMailIndex].id);
                GGameMsgProcess.GetInstance().SendRecMailReward(ids);

                // Records a single-mail claim so that ShowReward claims and removes only the
                // current mail.
                this.isGetOneMailReward = true;
                break;
            case "delB":
                GGameMsgProcess.GetInstance().SendRemoveNoRewardMail(this.listMail[this.currMailIndex].id);
                break;
            case "yijiantiquB":
                // Claim-all is sent only when some mail has attachments; otherwise tip 3115 is
                // shown.
                if (Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Count > 0)
                {
                    this.sendRecRewardByIds();
                    this.isGetOneMailReward = false;
                }
                else
                {
                   Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3115), 0, false);
                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// A row resolves its mail through the index stored in its MailVo and writes it back to the
    /// model, so a later rebuild keeps this selection.
    /// </summary>
    private void BtnItemOnClick(GameObject go)
    {
        MailItem item = go.GetComponent<MailItem>();
        com.torlebex.xxjn.proto.Mail mail = this.listMail[item.MailVo.mailIndex];
        this.currMailItem = item;
        this.currMailIndex = item.MailVo.mailIndex;
        // The date and countdown are refreshed before the Contains check; the remaining steps run
        // only if the mail is still in the list.
        Singleton<DataPool>.Instance.mailModel.currIndex = currMailIndex;
        initCurrMailSendTime(mail);
        StartAutoDeleteTime(mail);
        if (!this.listMail.Contains(mail))
            return;
        SendReadMail(mail);
        initCurrMailContent(mail);
        initReward(mail);
        initBtnState();
        ChangeMailCheckSprite(currMailItem);
        Debugger.Log("-- silent -- MialPanel.btnOnClick() -->> mailIndex = " + currMailIndex);
    }


    /// <summary>
    /// 显示选择邮件
    /// </summary>
    public void ChangeMailCheckSprite(MailItem currItem)
    {
        // Clears the highlight on every child row, then highlights the chosen row, if any.
        for (int i = 0; i < grid.transform.childCount; i++)
            grid.transform.GetChild(i).GetComponent<MailItem>().ShowOrHideCheckSprite(false);
        if (currItem != null)
        {
            currItem.ShowOrHideCheckSprite(true);
        }
    }

    /// <summary>
    /// 修改邮箱状态
    /// </summary>
    public void ChangeMailItemState()
    {
        // Finds the visible row whose MailVo index equals the current index.
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            MailItem item = grid.transform.GetChild(i).GetComponent<MailItem>();
            if (currMailIndex == item.MailVo.mailIndex)
            {
                currMailItem = item;
                break;
            }
        }
        if (currMailItem == null)
        {
            Debugger.LogError("-- silent -- MailPanel.ChangeMailItemState() -->> currMailItem == null --->>> line:641");
            return;
        }
        // Repeats the state arithmetic of AddMailItem, adding 3 when attachments exist, then 1, so
        // the row shows the read variant.
        com.torlebex.xxjn.proto.Mail mail = listMail[currMailIndex];
        if (mail.state == (int)MailVo.MailState.MailNoRead)
        {
            if (currMailItem.MailVo.mailState == MailVo.MailState.MailNoRead ||
                currMailItem.MailVo.mailState == MailVo.MailState.MailNoReadAttach)
            {
                int state = 0;
                if (GameTools.IsHasReward(mail))
                {
                    state = mail.state + 3;
                }
                else
                {
                    state = mail.state;
                }
                // Example: an unread mail with attachments and proto state 0 becomes 0 + 3 + 1 =
                // 4.
                state = state + 1;
                currMailItem.MailVo.mailState = (MailVo.MailState)state;
                Debugger.Log("-- silent ---- currMailItem index " + currMailItem.MailVo.mailIndex + "    ---- ---- nMailState == " + state);

                currMailItem.ShowView();
                listMail[currMailIndex].state = state;
                Singleton<DataPool>.Instance.mailModel.mailProto[currMailIndex].state = state;
                // The attachment list holds the same Mail objects, so the match is by reference
                // and that copy's state is kept in step too.
                int index = Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.FindIndex(delegate(com.torlebex.xxjn.proto.Mail x)
                {
                    return x == listMail[currMailIndex];
                });
                if (index != -1)
                {
                    Singleton<DataPool>.Instance.mailModel.mailHasRewardProto[index].state = state;
                }

            }
        }
    }

    /// <summary>
    /// Gathers the ids of every mail in the attachment list into one claim request.
    /// </summary>
    void sendRecRewardByIds()
    {
        List<long> ids = new List<long>();
        for(int i = 0; i < Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Count; i++)
        {
            ids.Add(Singleton<DataPool>.Instance.mailModel.mailHasRewardProto[i].id);
        }
        GGameMsgProcess.GetInstance().SendRecMailReward(ids);
    }
}
