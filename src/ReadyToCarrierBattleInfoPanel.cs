/*
 * Runs the electronic warfare presentation between two carrier cards before the ship battle.
 * `Awake` binds the left and right child cards to the model's two ships, subscribes to
 * "show_ecm_effect" and "End_ecm_effect", and creates a hidden resist icon. `OnDisable`
 * unsubscribes and cancels two pending timers. Each effect runs in sequence: `ShowEcmBattle`, then
 * `ShowAtkBattle` (bullet tween), then `BulletMoveFinish` (resist icon, hit animation), then
 * `ShipPlayFinish` 0.5 s later (tip, stat refresh), then `EndToStartRound` after `fRoundTime`,
 * which asks `ShipFightCtrl` for the next round. `isStartEcmAndShipBattle` decides the start
 * button's action: before "End_ecm_effect" it starts ECM, after it the button closes this panel
 * and opens the ship battle panel.
 */
using UnityEngine;
using DG.Tweening;
using com.lorlatra.battlemodule;

public class ReadyToCarrierBattleInfoPanel : MonoBehaviour
{
	public UnityEngine.GameObject zidan;
    public UnityEngine.GameObject StartBtn;
    public TweenPosition tweenPos;
    public TweenRotation tweenRotation;
    private ReadyToCarrierBattleInfo infoPanelL;
    private ReadyToCarrierBattleInfo infoPanelR;
    /// <summary>
    /// Effect being shown; set by `ShowEcmBattle` and cleared at the end of `ShipPlayFinish`.
    /// </summary>
    private ShipFightCtrl.EcmEffectData mData;
    /// <summary>
    /// One instance, reused each round: it is moved onto the matching slot in `BulletMoveFinish`
    /// and hidden again in `ShipPlayFinish`.
    /// </summary>
    private GameObject ResistPrefab;  //抗ECM图标
    /// <summary>
    /// Stays false until `ShowShipFireAnimat`; `ShowShipEcmFireAnimat` uses it to pick the button's
    /// action.
    /// </summary>
    private bool isStartEcmAndShipBattle;
    

    [Header("电子战回合间隔时间")]
    public float fRoundTime = 0.5f;

    [Header("显示结束界面按钮时间")]
    public float fEndTime = 2;

    void Awake()
    {
            isStartEcmAndShipBattle = false;
            StartBtn.SetActive(true);
            // The button starts with the first tip text; `ShowShipFireAnimat` swaps in the second
            // one.
            UILabel str = StartBtn.transform.Find("btnNameC").GetComponent<UILabel>();
            str.text = GameTools.GetErrCodeText((int)Error_code.ECM_AND_SHIP_FIGHT_TIP1);
            zidan.SetActive(false);
            infoPanelL = transform.Find("left").GetComponent<ReadyToCarrierBattleInfo>();
            infoPanelR = transform.Find("right").GetComponent<ReadyToCarrierBattleInfo>();
            // Set here in `Awake` so the cards already have their data when their `Start` calls
            // `initView`.
            infoPanelL.carrierData = Singleton<ShipFightModel>.Instance.letfShipData;
            infoPanelR.carrierData = Singleton<ShipFightModel>.Instance.rightShipData;
			// Each subscription is paired with a removal in `OnDisable`.
			Messenger.AddListener<ShipFightCtrl.EcmEffectData>("show_ecm_effect", ShowEcmBattle);
            Messenger.AddListener("End_ecm_effect", ShowShipFirePanel);
            string prefabPath = GameTools.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.BATTLESCENE_SELECT_PREFAB);
            ResistPrefab = GameTools.AddChildInitialize(this.gameObject, prefabPath, ".prefab",
                                                            CyraNia.Resource.ResourceType.ASSET);
            ResistPrefab.SetActive(false);
    }


    public void OnDisable()
    {
        Messenger.RemoveListener<ShipFightCtrl.EcmEffectData>("show_ecm_effect",ShowEcmBattle);
        Messenger.RemoveListener("End_ecm_effect", ShowShipFirePanel);
        // Pending `ShowShipFireAnimat` and `ShipPlayFinish` timers are cancelled so they do not
        // run after the panel is disabled.
        RealTimeEventManager.Instance.ReleaseTimeEvent(ShowShipFireAnimat);
        RealTimeEventManager.Instance.ReleaseTimeEvent(ShipPlayFinish);
    }

    /// <summary>
    /// 显示战船射击按钮
    /// </summary>
    public void ShowShipEcmFireAnimat()
    {
        // Second press: closes this panel and shows the fight panel's ship battle view, if that
        // panel is registered as a `FightControlPanel`.
        if (isStartEcmAndShipBattle)
        {
            GameTools.ClosePanelID(PANEL_ID.ReadyToCarrierBattleInfoPanel);
            FightControlPanel fightPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
            if(fightPanel != null)
            fightPanel.shipBattlePanel.gameObject.SetActive(true);
        }
        else
        {
            // First press: hides the button and starts ECM; the button comes back in
            // `ShowShipFireAnimat`.
            StartBtn.SetActive(false);
            Singleton<ShipFightCtrl>.Instance.mStart();
        }
    }
    /// <summary>
    /// 电子攻防结束后将按钮显示发射，开始战船战斗
    /// </summary>
    public void ShowShipFirePanel()
    {
        // When ECM judging applies, waits `fEndTime` so the last effect can play out; otherwise
        // shows the fire button at once.
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge())
        {
            RealTimeEventManager.Instance.AddTimeEvent(fEndTime, ShowShipFireAnimat);
        }
        else
        {
            ShowShipFireAnimat();
        }
    }

    public void ShowShipFireAnimat()
    {
        // Set before the button reappears, so the next press takes the close branch.
        isStartEcmAndShipBattle = true;
        StartBtn.SetActive(true);
        UILabel str = StartBtn.transform.Find("btnNameC").GetComponent<UILabel>();
        str.text = GameTools.GetErrCodeText((int)Error_code.ECM_AND_SHIP_FIGHT_TIP2);
    }

    public void BulletMoveFinish()
    {
        zidan.SetActive(false);
        //显示母舰电子战和抗电子战装备
        if (Singleton<ShipFightModel>.Instance.enemyShipData.ResistEcmShipEquips != null && Singleton<ShipFightModel>.Instance.enemyShipData.ResistEcmShipEquips.Count > 0)
        {
            foreach (MotherShipData.ShipEquipData equipData in Singleton<ShipFightModel>.Instance.enemyShipData.ResistEcmShipEquips)
            {
                if (equipData.resistEcmInfos.resisEcmType == mData.ecmInfo.enemyType)
                {
                        ReadyToCarrierBattleInfo infoPanel;
                        // leftOrRight true means the right card holds the target slot.
                        if (mData.leftOrRight == true)
                        {
                            infoPanel = infoPanelR;
                        }
                        else
                        {
                            infoPanel = infoPanelL;
                        }
                        for (int i = 0; i < infoPanel.carrierEquips.Length; i++)
                        {
                            CarrierEquipSlot carrierSlot = infoPanel.carrierEquips[i];
                            // Slots are matched by `shipEquipId`; `break` stops at the first
                            // match, but the outer loop goes on, so the last matching equipment
                            // decides where the single icon ends up.
                            if (carrierSlot.shipEquipId == equipData.shipEquipId)
                            {
                                ResistPrefab.transform.parent = carrierSlot.transform;
                                ResistPrefab.transform.localPosition = Vector3.zero;
                                // Halves the icon's X and Y scale inside the slot.
                                ResistPrefab.transform.localScale = new Vector3(0.5f, 0.5f, 0);
                                //显示抗电子战图标
                                ResistPrefab.SetActive(true);
                                break;
                            }
                        }
                }
            }
        }

        // When leftOrRight is true the left side attacks, so the right card's animator is reset
        // with `Rebind`, then enabled, and its lightning object is shown; this makes the hit
        // animation start over each round, and `ShipPlayFinish` turns both off 0.5 s later.
        if (this.mData != null)
        {
            //计算攻击方向
            if (mData.leftOrRight == true)//如果为左侧攻击
            {
                //右方受影响
                transform.Find("right/right").GetComponent<Animator>().Rebind();
                transform.Find("right/right").GetComponent<Animator>().enabled = true;
                transform.Find("right/right/shandian").gameObject.SetActive(true);
            }
            else//右侧攻击
            {
                //左方受影响
                transform.Find("left/left").GetComponent<Animator>().Rebind();
                transform.Find("left/left").GetComponent<Animator>().enabled = true;
                transform.Find("left/left/shandian").gameObject.SetActive(true);
            }
            
            
            RealTimeEventManager.Instance.AddTimeEvent(0.5f, ShipPlayFinish);

        }
    }

    private void ShipPlayFinish()
    {
        if (this.mData != null)
        {
            if (mData.leftOrRight == true)
            {
                transform.Find("right/right").GetComponent<Animator>().enabled = false;
                transform.Find("right/right/shandian").gameObject.SetActive(false);
            }
            else
            {
                transform.Find("left/left").GetComponent<Animator>().enabled = false;
                transform.Find("left/left/shandian").gameObject.SetActive(false);
            }
        }
        // The effect's ecmid keys the buff pool; the buff name goes into the win tip or the lose
        // tip.
        cfg_ship_buff buffData =
            Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[mData.ecmInfo.ecmid];
        if (mData.isWin == true)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(
                (int)Error_code.ECM_SHIP_FIGHT_TIP11, buffData.name));
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(
                (int)Error_code.ECM_SHIP_FIGHT_TIP12, buffData.name));
        }
        // `CurLeft` true refreshes the right card with `rightShipData`; otherwise the left card
        // with `letfShipData`. The card gets the data first, then compares it with its stored
        // stats.
        if (Singleton<ShipFightModel>.Instance.CurLeft == true)
        {
            infoPanelR.carrierData = Singleton<ShipFightModel>.Instance.rightShipData;
            infoPanelR.ShowChangeLableNumber(this.mData);
        }
        else
        {
            infoPanelL.carrierData = Singleton<ShipFightModel>.Instance.letfShipData;
            infoPanelL.ShowChangeLableNumber(this.mData);
        }
        // Clears the effect and hides the icon before the next round is scheduled.
        this.mData = null;
        ResistPrefab.SetActive(false);
        RealTimeEventManager.Instance.AddTimeEvent(fRoundTime, this.EndToStartRound);
    }

    private void EndToStartRound()
    {
        // Drops its own timer entry, then calls `OnECMJudgeFinish` before `StartECM`, so the
        // current judgement ends before the next one begins.
        RealTimeEventManager.Instance.ReleaseTimeEvent(EndToStartRound);
            Singleton<ShipFightCtrl>.Instance.OnECMJudgeFinish();
            Singleton<ShipFightCtrl>.Instance.StartECM();
    }


    /// <summary>
    /// 电子战顶开始攻防
    /// </summary>
    public void ShowAtkBattle(ShipFightCtrl.EcmEffectData data)
    {
        zidan.SetActive(true);
        Transform strParentTransform = null;
        Transform enemyParentTransform = null;
        Vector3 strCarrierPos = new Vector3();
        Vector3 enemyCarrierPos = new Vector3();
        float rotatez;
        ReadyToCarrierBattleInfo infoPanel;
        // leftOrRight true makes the left card the attacker and the right card's carrier the
        // target.
        if (data.leftOrRight == true)
        {
            infoPanel = infoPanelL;
            enemyParentTransform = transform.Find("right/right/mujian");
        }
        else
        {
            infoPanel = infoPanelR;
            enemyParentTransform = transform.Find("left/left/mujian");
        }
        //遍历装备并对枚举它具体位置
        for (int i = 0; i < infoPanel.carrierEquips.Length; i++)
        {
            // For the slot whose equipment id equals `data.id`, local positions are added up the
            // parent chain until the parent shares this panel's name, giving a position in panel
            // space. For example, quality (10,0) + slot (100,50) + card (-300,0) = (-190,50). If
            // no slot matches, the last slot's own local position is kept.
            CarrierEquipSlot carrierSlot = infoPanel.carrierEquips[i];
            strParentTransform = carrierSlot.quality.transform;
            strCarrierPos = strParentTransform.transform.localPosition;
            if (carrierSlot.shipEquipId == data.id)
            {
                while (strParentTransform.parent.name != this.gameObject.name)
                {
                    strCarrierPos += strParentTransform.parent.localPosition;
                    strParentTransform = strParentTransform.parent;
                }
                break;
            }
        }
        zidan.transform.localPosition = strCarrierPos;
        enemyCarrierPos = enemyParentTransform.transform.localPosition;
        // The target carrier's panel-space position is found the same way.
        while (enemyParentTransform.parent.name != this.gameObject.name)
        {
            enemyCarrierPos = enemyParentTransform.parent.localPosition + enemyCarrierPos;
            enemyParentTransform = enemyParentTransform.parent;
        }
        // `Vector3.Angle` gives the unsigned angle (0–180) between the two position vectors. A
        // left attacker turns the bullet by 180 − angle and a right attacker by the angle itself;
        // for example, 30 becomes 150 or 30.
        rotatez = Vector3.Angle(strCarrierPos, enemyCarrierPos);
        // The tween is reset before `from` and `to` change, so each round plays from the start.
        tweenPos.ResetToBeginning();
        tweenPos.from = strCarrierPos;
        tweenPos.to = enemyCarrierPos;
        tweenPos.PlayForward();
        if (data.leftOrRight)
        {
            zidan.transform.localRotation = Quaternion.Euler(0, 0, 180 - rotatez);
        }
        else
        {
            zidan.transform.localRotation = Quaternion.Euler(0, 0, rotatez);
        }
    }
   
    public void ShowEcmBattle(ShipFightCtrl.EcmEffectData data)
    {
		// Stored so that `BulletMoveFinish` and `ShipPlayFinish` can read the same effect later.
		this.mData = data;
        ShowAtkBattle(this.mData);
    }
}
