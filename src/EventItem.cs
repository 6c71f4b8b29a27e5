/*
 * Shows one difficulty entry of an event with its rewards and the hero types it disables, and
 * starts a challenge from its button. A challenge is refused with a tip when the event model has
 * no attempts left. Otherwise this entry is stored as the current unit, and a request for the
 * enemy is sent with the event id and difficulty.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class EventItem : DragItemPanel
{

    public GameObject btnChalleng;
    public UIGrid grid;
    public UIGrid gridDisSoulType;
    public UILabel[] labDisSoulType;

    public EventUnit eventUnit;

    public override void InitModel(object curargs)
    {
        object[] paras = curargs as object[];
        eventUnit = paras[0] as EventUnit;

        InitView();
    }
    void Start()
    {
        UIEventListener.Get(btnChalleng).onClick += OnEventChallengClick;
    }

    public void OnEventSaoDangClick(GameObject go)
    {

    }
    public void OnEventChallengClick(GameObject go)
    {
        // Zero or negative remaining attempts stop here, before the current unit is changed or
        // anything is sent.
        if (Singleton<EventModel>.Instance.atkNum <= 0)
        {

            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8119), 0f);
            return;
        }
        Singleton<EventModel>.Instance.currEventUnitInfo = eventUnit;

        /// 发送协议拿到对手信息
        SendGetEventEnemy();
    }

    /// <summary>
    /// 发送协议拿到对手信息
    /// </summary>
    private void SendGetEventEnemy()
    {
        GetEventEnemyPacket packet = new GetEventEnemyPacket();
        packet.data.event_id = Singleton<EventModel>.Instance.eventId;
        packet.data.difficult = eventUnit.difficult;
        GameMain.Instance.Send(packet);
    }
    public void InitView()
    {
        InitRewardToGrid();
        InitDisableSoulTypeToGrid();
    }
    /// <summary>
    ///难度奖励
    /// </summary>
    private void InitRewardToGrid()
    {
        CommonReward reward = new CommonReward();
        if (eventUnit.item_id_1 != 0 && eventUnit.item_num_1 > 0)
        {
            // A reward slot counts only with a non-zero id and a positive amount; item type 1 maps
            // to drop type 0 and any other type maps to 3.
            reward.item.Add(new ItemDrop { itemId = eventUnit.item_id_1, num = eventUnit.item_num_1, type = eventUnit.item_type_1 == 1 ? 0 : 3 });
        }
        if (eventUnit.item_id_2 != 0 && eventUnit.item_num_2 > 0)
        {
            reward.item.Add(new ItemDrop { itemId = eventUnit.item_id_2, num = eventUnit.item_num_2, type = eventUnit.item_type_2 == 1 ? 0 : 3 });
        }

        NGUITools.ShowCommonReward(grid, reward);
    }

    /// <summary>
    /// 禁用的武将类型信息
    /// </summary>
    private void InitDisableSoulTypeToGrid()
    {
        // All labels are hidden first, so only the parsed types stay visible.
        for (int i = 0; i < labDisSoulType.Length; i++)
        {
            labDisSoulType[i].gameObject.SetActive(false);
        }
        string disSoulType = eventUnit.disable_soul_type;
        // Brackets, commas and spaces are all separators, so "[1, 3]" yields "1" and "3", which
        // show error-code texts 3150 and 3153.
        string[] strs = disSoulType.Split(new char[] { '[', ']', ',', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < strs.Length; i++)
        {
            labDisSoulType[i].text = GameTools.GetErrCodeText(3149 + int.Parse(strs[i]));
            labDisSoulType[i].gameObject.SetActive(true);
        }
        // Makes the grid lay out the visible labels again.
        gridDisSoulType.repositionNow = true;
    }



}
