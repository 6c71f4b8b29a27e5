/*
 * Drives the expedition setup panel: it shows the selected expedition's requirements and rewards,
 * lets the player fill hero boxes and pick or rent a ship, and sends the start request. OnEnable
 * clears the shared expeditionModel hero list, then restores the last request stored in
 * ExpeditionReadyModel for this expedition, then draws the view. Edits made on other panels come
 * back through expeditionModel events, which updataHeroData and updataShipData handle.
 * sendAttackMessage saves the request before sending it, so reopening the panel shows the same
 * choices. Cancel deletes the saved request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;
using CyraNia.Resource;


/// <summary>
/// Most panel state lives in GameMain's expeditionModel rather than in this class, so other panels
/// see the same hero list, ship and rent flag.
/// </summary>
public class ExpeditionReadyPanel : PanelUnit
{
    /// <summary>
    /// Reassigned on every OnEnable from expeditionModel.curSelectExpedition; every view and
    /// request method reads its vo.
    /// </summary>
    public ExpeditionInfo expeditionInfo;

    #region 组件

    /// <summary>
    /// Each widget property reads basePanel's prefab arrays by a fixed index. Reordering those
    /// arrays changes which widget each property returns. energyRecoveryLab uses label 13, out of
    /// sequence with the rest.
    /// </summary>
    public UILabel shitNameLab
    {
        get
        {
            return this.basePanel.label[0];
        }
    }

    public UILabel shipFireLab
    {
        get
        {
            return this.basePanel.label[1];
        }
    }

    public UILabel landFireLab
    {
        get
        {
            return this.basePanel.label[2];
        }
    }

    public UILabel electronicLab
    {
        get
        {
            return this.basePanel.label[3];
        }
    }

    public UILabel antiInterferenceLab
    {
        get
        {
            return this.basePanel.label[4];
        }
    }

    public UILabel shipSkillLab
    {
        get
        {
            return this.basePanel.label[5];
        }
    }

    public UILabel energyRecoveryLab
    {
        get
        {
            return this.basePanel.label[13];
        }
    }

    public UILabel currentPowerLab
    {
        get
        {
            return this.basePanel.label[6];
        }
    }

    public UILabel chooseShitLab
    {
        get
        {
            return this.basePanel.label[7];
        }
    }

    public UILabel costNumLab
    {
        get
        {
            return this.basePanel.label[8];
        }
    }

    public UILabel expeditionNameLab
    {
        get
        {
            return this.basePanel.label[9];
        }
    }

    public UILabel timeLab
    {
        get
        {
            return this.basePanel.label[10];
        }
    }

    public UILabel needLevelLab
    {
        get
        {
            return this.basePanel.label[11];
        }
    }

    public UILabel needPowerLab
    {
        get
        {
            return this.basePanel.label[12];
        }
    }

    public UI2DSprite shitImg
    {
        get
        {
            return this.basePanel.sprite[0];
        }
    }

    public UI2DSprite mustGetReward
    {
        get
        {
            return this.basePanel.sprite[1];
        }
    }

    public UI2DSprite randomReward1
    {
        get
        {
            return this.basePanel.sprite[2];
        }
    }

    public UI2DSprite randomReward2
    {
        get
        {
            return this.basePanel.sprite[3];
        }
    }

    public UIGrid shipEquipBuffGrid
    {
        get
        {
            return this.basePanel.grid[1];
        }
    }

    public GameObject shit
    {
        get
        {
            return this.basePanel.view[0];
        }
    }

    public GameObject rentShitAbout
    {
        get
        {
            return this.basePanel.view[1];
        }
    }

    public GameObject shitMask
    {
        get
        {
            return this.basePanel.view[2];
        }
    }

    #endregion

    /// <summary>
    /// Every button and the three reward sprites share OnBtnClick, which tells them apart only by
    /// GameObject name.
    /// </summary>
    public override void InitWidget()
    {
        int length = this.basePanel.btns.Length;

        for (int i=0; i<length;i++ )
        {
            UIEventListener.Get(this.basePanel.btns[i]).onClick += this.OnBtnClick;
        }

        UIEventListener.Get(this.mustGetReward.gameObject).onClick += this.OnBtnClick;
        UIEventListener.Get(this.randomReward1.gameObject).onClick += this.OnBtnClick;
        UIEventListener.Get(this.randomReward2.gameObject).onClick += this.OnBtnClick;
    }


    /// <summary>
    /// Order matters: the hero list must be empty before InitLastLeaveData, because restored souls
    /// are numbered from the list count. initView must run after the restore so the power label and
    /// hero boxes show the restored entries.
    /// </summary>
    public override void OnEnable()
    {
        shitMask.SetActive(false);
        shit.SetActive(false);
        this.shitImg.gameObject.SetActive(false);
        GameMain.Instance.dataPool.expeditionModel.clearExpeditionHeroList();
        this.expeditionInfo = GameMain.Instance.dataPool.expeditionModel.curSelectExpedition;
        this.InitLastLeaveData();
        this.initView();
    }

    /// <summary>
    /// Resets the rent flag and the selected ship, so the next opening starts without a ship unless
    /// InitLastLeaveData restores one.
    /// </summary>
    public override void OnDisable()
    {
        GameMain.Instance.dataPool.expeditionModel.isRentShip = false;
        GameMain.Instance.dataPool.expeditionModel.curSelectShip = null;
        this.shitImg.sprite2D = null;
        this.mustGetReward.sprite2D = null;
    }

    /// <summary>
    /// 初始化上次离开时的数据
    /// </summary>
    public void InitLastLeaveData()
    {
        // A null entry means no request was saved for this expedition, for example after Cancel
        // removed it. A shipDbId of -1 also skips the restore.
        StartExpeditionRequest vo = UnitySingleton<ExpeditionReadyModel>.Instance.GetDicStartExpedition(this.expeditionInfo.vo.id);
        if(vo == null || vo.shipDbId == -1L)
        {
            return;
        }

        // Listeners are attached only for the restore and detached at the end. Any hero-list or
        // ship change events raised while restoring then update the boxes and ship display.
        this.OnAddListener();

        // A saved shipDbId of 0 is the value GetStartExpeditionRequest writes for a rented ship,
        // so 0 restores rent mode and any other id looks up the owned ship.
        if (vo.shipDbId != 0L)
        {
            GameMain.Instance.dataPool.expeditionModel.curSelectShip = Singleton<ShipMgr>.Instance.GetByDBID(vo.shipDbId);
        }
        else
        {
            GameMain.Instance.dataPool.expeditionModel.isRentShip = true;
            this.updataShipData();
        }

        // Souls are restored in slot order. Zero ids and ids missing from herosDic are skipped, so
        // later souls fill the earlier boxes.
        this.InitSoulExpedition(vo.soulDbId1);
        this.InitSoulExpedition(vo.soulDbId2);
        this.InitSoulExpedition(vo.soulDbId3);
        this.InitSoulExpedition(vo.soulDbId4);
        this.InitSoulExpedition(vo.soulDbId5);
        this.InitSoulExpedition(vo.soulDbId6);

        this.OnRemoveListener();
    }


    /// <summary>
    /// The box number is one past the current hero-list count. With two heroes already listed, the
    /// next soul goes to box 3 and heroBoxIndex becomes 3.
    /// </summary>
    private void InitSoulExpedition(long soulDbId)
    {
        if (soulDbId == 0L ||
            !GameMain.Instance.dataPool.herosDic.ContainsKey(soulDbId))
        {
            return;
        }

        int box = GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.Count;
        box++;
        GameMain.Instance.dataPool.expeditionModel.heroBoxIndex = box;
        CacheSoul cache = GameMain.Instance.dataPool.herosDic[soulDbId];

        GameMain.Instance.dataPool.expeditionModel.setExpeditionHeroList(box, cache);
    }

	public void initView () 
    {
        // With a free ship available, only the choose prompt shows. Otherwise the rent block
        // shows, with its cost taken from the RENT_SHIT_COST config constant.
        if (Singleton<ShipMgr>.Instance.isHasFreeShip())
        {
            rentShitAbout.SetActive(false);
            chooseShitLab.text = GameTools.GetErrCodeText(8097);
        }
        else
        {
            rentShitAbout.SetActive(true);
            chooseShitLab.text = GameTools.GetErrCodeText(8098);
            CfgConstVo constVo = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.RENT_SHIT_COST);
            costNumLab.text = constVo.value.ToString();
        }

        currentPowerLab.text = GameMain.Instance.dataPool.expeditionModel.getExpeditionHeroPower().ToString();
        expeditionNameLab.text = expeditionInfo.vo.name;
        needLevelLab.text = GameTools.GetArrStringToString(new string[]{expeditionInfo.vo.level.ToString(),"+"});
        // Splits the duration in seconds into hours, minutes and seconds. For 3725: hour 3725/3600
        // = 1, minute 125/60 = 2, second 125%60 = 5, shown as "01:02:05". D2 pads to at least two
        // digits, so 100 or more hours show in full.
        int second = expeditionInfo.vo.time % 3600 % 60;
        int minute = expeditionInfo.vo.time % 3600 / 60;
        int hour = expeditionInfo.vo.time / 3600;
        timeLab.text = GameTools.GetArrStringToString(new string[] { hour.ToString("D2"), ":", minute.ToString("D2"), ":", second.ToString("D2") });
        needPowerLab.text =GameTools.GetArrStringToString(new string[]{expeditionInfo.vo.power.ToString(),"+"});

        //设置奖励图标
        string picPath = string.Empty;

        // must_type 1 and 2 show currency icons, and 3 loads an item icon named by must_id. Any
        // other value leaves the sprite unchanged, and OnDisable last set it to null.
        switch (expeditionInfo.vo.must_type)
        {
            case 1:
                GameTools.ShowMoneyIcon(mustGetReward, MoneyType.gold);
                break;
            case 2:
                GameTools.ShowMoneyIcon(mustGetReward, MoneyType.diamond);
                break;
            case 3:
                string path = GameTools.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, expeditionInfo.vo.must_id.ToString() });
                this.mustGetReward.sprite2D = GameTools.LoadAssetIconByType(path, ResourceCommon.MainDirectType.IconItem);
                break;

        }

        picPath = GameTools.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, expeditionInfo.vo.random_id_1.ToString() });
        var resItem = UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.LoadCombineAssetBundle(picPath, ResourceCommon.MainDirectType.IconItem);
        // The as-cast yields null when the loaded asset is not a Sprite, which leaves the slot
        // blank.
        this.randomReward1.sprite2D = resItem.Asset as Sprite;

        picPath = GameTools.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, expeditionInfo.vo.random_id_2.ToString() });
        var resItem2 = UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.LoadCombineAssetBundle(picPath, ResourceCommon.MainDirectType.IconItem);
        this.randomReward2.sprite2D = resItem2.Asset as Sprite;

        this.initHeroBox();
    }

    /// <summary>
    /// Cell i shows box i + 1. Boxes up to vo.number are required. Once the hero list holds at
    /// least that many, all cells show; otherwise only the required ones do. Example: number 3, six
    /// cells, one hero: cells 1–3 show and 4–6 are hidden.
    /// </summary>
    public void initHeroBox()
    {
        if (GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.Count >= expeditionInfo.vo.number)
        {
            for (int i = 0; i < basePanel.cell.Length; i++)
            {
                basePanel.cell[i].SetActive(true);
                basePanel.cell[i].GetComponent<ExpeditionHeroBoxItem>().InitModel(i + 1);
            }
        }
        else
        {
            for (int i = 0; i < basePanel.cell.Length; i++)
            {
                if (i + 1 <= expeditionInfo.vo.number)
                {
                    basePanel.cell[i].SetActive(true);
                    basePanel.cell[i].GetComponent<ExpeditionHeroBoxItem>().InitModel(i + 1);
                }
                else
                {
                    basePanel.cell[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Subscribed only inside InitLastLeaveData. OnRemoveListener must be paired with each call, or
    /// the handlers would be added twice.
    /// </summary>
    protected override void OnAddListener()
    {
        GameMain.Instance.dataPool.expeditionModel.onExpeditionHeroListChange += updataHeroData;
        GameMain.Instance.dataPool.expeditionModel.onCurSelectShipChange += updataShipData;
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.dataPool.expeditionModel.onExpeditionHeroListChange -= updataHeroData;
        GameMain.Instance.dataPool.expeditionModel.onCurSelectShipChange -= updataShipData;
    }

    /// <summary>
    /// index is 1-based, so box 1 is cell[0]. When the list reaches the required count, hidden
    /// cells after vo.number are shown. With number 3 and six cells, i runs 4 to 6 and touches
    /// cell[3] to cell[5]. The power label is recomputed on every change.
    /// </summary>
    public void updataHeroData(int index)
    {
        basePanel.cell[index - 1].GetComponent<ExpeditionHeroBoxItem>().InitModel(index);

        if (GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.Count >= expeditionInfo.vo.number)
        {
            //设置剩余的格子
            for (int i = expeditionInfo.vo.number + 1; i <= this.basePanel.cell.Length; i++)
            {
                if (!basePanel.cell[i - 1].activeSelf)
                {
                    basePanel.cell[i - 1].SetActive(true);
                    basePanel.cell[i - 1].GetComponent<ExpeditionHeroBoxItem>().InitModel(i);
                }
            }
        }
        currentPowerLab.text = GameMain.Instance.dataPool.expeditionModel.getExpeditionHeroPower().ToString();
    }

    public void updataShipData()
    {
        // Rent mode shows the ship configured by the RENT_SHIT_ID constant with its base config
        // stats. The owned-ship branch instead uses the live Ship model's computed values.
        if (GameMain.Instance.dataPool.expeditionModel.isRentShip)
        {
            shit.SetActive(true);
            CfgConstVo constVo = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.RENT_SHIT_ID);
            CfgShipVo shipVo = GameMain.Instance.staticDataPool.configShipPool.GetConfigShipVo(constVo.value);
            this.shitImg.gameObject.SetActive(true);
            GameTools.ShowMotherShipPicIcon(shitImg, constVo.value);
            shitNameLab.text = GameTools.GetErrCodeText(2120);
            shipFireLab.text = shipVo.ship_skill.ToString();
            landFireLab.text = shipVo.lan_skill.ToString();
            electronicLab.text = shipVo.ecm_skill.ToString();
            antiInterferenceLab.text = shipVo.combat_ecm_skill.ToString();
            energyRecoveryLab.text = shipVo.charge_skill.ToString();

            // special_skill 0 hides the skill line. Any other value is used as a key into the ship
            // buff pool to get the description.
            if (shipVo.special_skill != 0)
            {
                shipSkillLab.gameObject.SetActive(true);
                cfg_ship_buff shipBuffVo = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[shipVo.special_skill];
                shipSkillLab.text = shipBuffVo.des;
            }
            else
            {
                shipSkillLab.gameObject.SetActive(false);
            }
            ShowShipEquipBuff(true);
        }
        else
        {
            // Hides the mask shown while the mother-ship list was open. If no owned ship is
            // selected, the rest of the display stays as it was.
            shitMask.SetActive(false);
            if (GameMain.Instance.dataPool.expeditionModel.curSelectShip != null && GameMain.Instance.dataPool.expeditionModel.curSelectShip.dbId > 0)
            {
                shit.SetActive(true);

                Ship shipModel = Singleton<ShipMgr>.Instance.GetByDBID(GameMain.Instance.dataPool.expeditionModel.curSelectShip.dbId);
                this.shitImg.gameObject.SetActive(true);
                GameTools.ShowMotherShipPicIcon(shitImg, shipModel.shipId);
                shitNameLab.text = shipModel.vo.name;
                shipFireLab.text = shipModel.AtkShipPower.ToString();
                landFireLab.text = shipModel.AtkPower.ToString();
                electronicLab.text = shipModel.ECM.ToString();
                antiInterferenceLab.text = shipModel.ResistECM.ToString();
                energyRecoveryLab.text = shipModel.Recover.ToString();
                if (shipModel.vo.special_skill != 0)
                {
                    shipSkillLab.gameObject.SetActive(true);
                    cfg_ship_buff shipBuffVo = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[shipModel.vo.special_skill];
                    shipSkillLab.text = shipBuffVo.des;
                }
                else
                {
                    shipSkillLab.gameObject.SetActive(false);
                }
                this.ShowShipEquipBuff(false);
            }
        }
    }

    /// <summary>
    /// Grid children are found by the names "1", "2", … matching slot positions. A rented ship has
    /// no equipment, so buffEquipList stays empty and shipDbId stays 0.
    /// </summary>
    public void ShowShipEquipBuff(bool isRent)
    {
        List<ShipEquipSlot> buffEquipList = new List<ShipEquipSlot>();
        long shipDbId = 0;
        if (!isRent)
        {
            shipDbId = GameMain.Instance.dataPool.expeditionModel.curSelectShip.dbId;
            Ship curShip = Singleton<ShipMgr>.Instance.GetByDBID(shipDbId);
            for (int i = 0; i < curShip.equip_slots.Length; i++)
            {                
                // Only equipped slots whose equipment has effect1_type 40 are listed.
                if (curShip.equip_slots[i].shipEquip != null && curShip.equip_slots[i].shipEquip.vo.effect1_type == 40)
                {
                    buffEquipList.Add(curShip.equip_slots[i]);
                }
            }
        }
        for (int i = 0; i < buffEquipList.Count; i++)
        {
            Transform trans = shipEquipBuffGrid.transform.Find((i + 1).ToString());
            trans.gameObject.SetActive(true);
            ShipEquipBuffGrid buffGrid = trans.GetComponent<ShipEquipBuffGrid>();
            buffGrid.InitModel(new object[]{ shipDbId, buffEquipList[i] });
        }

        // Remaining positions up to curMotherShipEquipSlotNum show as empty slots until
        // minShipBuff, then are hidden. Example: one listed slot, slot count 4, minShipBuff 2:
        // child "1" filled, "2" empty, "3" and "4" hidden.
        for (int i = buffEquipList.Count; i < SystemDataContant.curMotherShipEquipSlotNum; i++)
        {

            if (i < SystemDataContant.minShipBuff)
            {
                Transform trans = shipEquipBuffGrid.transform.Find((i + 1).ToString());
                trans.gameObject.SetActive(true);
                ShipEquipBuffGrid buffGrid = trans.GetComponent<ShipEquipBuffGrid>();
                buffGrid.InitModel(new object[] { shipDbId, null });
            }
            else
            {
                shipEquipBuffGrid.transform.Find((i + 1).ToString()).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 是否所有必选的位置都被选中了
    /// </summary>
    public bool isAllMustChoose()
    {
        // Only keys 1 to vo.number are checked. Extra boxes beyond the required count may stay
        // empty.
        for (int i = 1; i <= expeditionInfo.vo.number; i++)
        {
            if (!GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.ContainsKey(i))
            {
                return false;
            }
        }
        return true;
    }

    #region

    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "cancleBtn":
                {
                    GameMain.Instance.dataPool.expeditionModel.clearExpeditionHeroList();
                    // Removing the saved request means the next opening restores nothing.
                    UnitySingleton<ExpeditionReadyModel>.Instance.RemoveDicStartExpedition(expeditionInfo.vo.id);
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel].mRoot.SetActive(true);
                    GameTools.ClosePanelID(PANEL_ID.ExpeditionReadyPanel);
                }
                break;
            case "attackBtn":
                {
                    // Checks run in order: every required box filled, total hero power at least
                    // vo.power, then a ship chosen or rented. The first failure shows its tip and
                    // stops the send.
                    if (!isAllMustChoose())
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8099), 0f, false);
                        return;
                    }
                    if (GameMain.Instance.dataPool.expeditionModel.getExpeditionHeroPower() < expeditionInfo.vo.power)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8100), 0f, false);
                        return;
                    }
                    if (!GameMain.Instance.dataPool.expeditionModel.isRentShip && GameMain.Instance.dataPool.expeditionModel.curSelectShip == null)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8101), 0f, false);
                        return;
                    }
                    this.sendAttackMessage();
                }
                break;
            case "chooseShip":
                {
                    // With a free ship, the mask and the mother-ship list open with the
                    // isExpedition flag set. The choice comes back through onCurSelectShipChange.
                    // Without one, the panel switches straight to the rented ship.
                    if (Singleton<ShipMgr>.Instance.isHasFreeShip())
                    {
                        shitMask.SetActive(true);    //出战可用母舰列表
                        Singleton<ShipModel>.Instance.isExpedition = true;
                        GameTools.OpenPanelID(PANEL_ID.MainScene_mCurMotherShipPanel);
                    }
                    else
                    {
                        GameMain.Instance.dataPool.expeditionModel.isRentShip = true;
                        this.updataShipData();
                    }
                    break;
                }
            case "mustReward":
                {
                    // Only an item-type guaranteed reward (must_type 3) has an item id to show;
                    // currency rewards give no tip.
                    if (expeditionInfo.vo.must_type == 3)
                    {
                        showItemTip(expeditionInfo.vo.must_id);
                    }
                }
                break;
            case "randomReward1":
                {
                    showItemTip(expeditionInfo.vo.random_id_1);
                }
                break;
            case "randomReward2":
                {
                    showItemTip(expeditionInfo.vo.random_id_2);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 发送外出命令
    /// </summary>
    public void sendAttackMessage()
    {
        int expeditionId = expeditionInfo.vo.id;
        StartExpeditionRequest req = this.GetStartExpeditionRequest();
        // The request is saved before sending, so InitLastLeaveData can rebuild these choices the
        // next time the panel opens.
        UnitySingleton<ExpeditionReadyModel>.Instance.SetDicStartExpedition(expeditionId, req);
        GGameMsgProcess.GetInstance().SendMessageStartExpedition(expeditionId, req.shipDbId, req.soulDbId1, req.soulDbId2, req.soulDbId3,req.soulDbId4, req.soulDbId5, req.soulDbId6);
    }

    /// <summary>
    /// 出征消息
    /// </summary>
    /// <returns></returns>
    private StartExpeditionRequest GetStartExpeditionRequest()
    {
        StartExpeditionRequest vo = new StartExpeditionRequest();
        vo.expeditionId = expeditionInfo.vo.id;
        // 0 marks a rented ship. When not renting, curSelectShip must be non-null; the attack
        // check ensures this.
        vo.shipDbId = GameMain.Instance.dataPool.expeditionModel.isRentShip ? 0L : GameMain.Instance.dataPool.expeditionModel.curSelectShip.dbId;

        // Empty boxes are sent as 0, which InitSoulExpedition skips when the request is restored.
        vo.soulDbId1 = GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.ContainsKey(1) ? GameMain.Instance.dataPool.expeditionModel.expeditionHeroList[1].id : 0L;
        vo.soulDbId2 = GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.ContainsKey(2) ? GameMain.Instance.dataPool.expeditionModel.expeditionHeroList[2].id : 0L;
        vo.soulDbId3 = GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.ContainsKey(3) ? GameMain.Instance.dataPool.expeditionModel.expeditionHeroList[3].id : 0L;
        vo.soulDbId4 = GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.ContainsKey(4) ? GameMain.Instance.dataPool.expeditionModel.expeditionHeroList[4].id : 0L;
        vo.soulDbId5 = GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.ContainsKey(5) ? GameMain.Instance.dataPool.expeditionModel.expeditionHeroList[5].id : 0L;
        vo.soulDbId6 = GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.ContainsKey(6) ? GameMain.Instance.dataPool.expeditionModel.expeditionHeroList[6].id : 0L;

        return vo;
    }  
    #endregion



    /// <summary>
    /// 点击弹出Item提示
    /// </summary>
    public void showItemTip(int itemId)
    {
        string itemName = null;
        string itemType = null;
        string item_des = null;
        string itemBingZhong = null;
        string itemEffectDes = null;
        string itemSkillDes = null;
        int rank = -1;
        // Equipment builds its effect text by appending to strings that start as null; C#
        // concatenation treats null as empty. Other items use their desc as the effect text and
        // leave the type text empty.
        if (GameMain.Instance.dataPool.isEquipType(itemId))
        {
            ConfigItemVo equipVo = Singleton<DataPool>.Instance.getItemVo(itemId);
            itemType = GameMain.Instance.dataPool.getTypeName((ItemType)equipVo.type);
            itemName =equipVo.name;

            if (equipVo.hp > 0)
            {
                itemEffectDes += GameTools.GetErrCodeText(8043, new string[]{equipVo.hp.ToString()});
            }
            if (equipVo.atk > 0)
            {
                itemEffectDes += GameTools.GetErrCodeText(8043, new string[] { equipVo.atk.ToString() });
            }
            if (equipVo.def > 0)
            {
                itemEffectDes += GameTools.GetErrCodeText(8043, new string[] { equipVo.def.ToString() });
            }
            if (equipVo.light_resist > 0)
            {
                itemEffectDes += GameTools.GetErrCodeText(8043, new string[] { equipVo.light_resist.ToString() });
            }
            if (equipVo.skill_id != 0)
            {
                cfg_skill_value skillConfig = Singleton<StaticDataPool>.Instance.configSkillPoolV2._datapoolv2[equipVo.skill_id];
                itemSkillDes += skillConfig.skillDescription;
            }
            rank = equipVo.quality;
            item_des = equipVo.value1.ToString();
            string tempBingZhongType = string.Empty;
            // value2 must be a comma-separated list of integers, since int.Parse throws on any
            // other entry. Each name is followed by a comma and TrimEnd removes the last one, so
            // two ids give "A,B".
            string[] bingzhongType = equipVo.value2.Split(new char[]{','});

            foreach (var type in bingzhongType)
            {
                tempBingZhongType = GameTools.GetArrStringToString(new string[] { tempBingZhongType, GameMain.Instance.dataPool.getBingZhongName(int.Parse(type)), "," });
            }
            itemBingZhong = tempBingZhongType.TrimEnd(new char[] { ',' });
        }
        else
        {
            ConfigItemVo itemVo = Singleton<DataPool>.Instance.getItemVo(itemId);
            itemName = itemVo.name;
            item_des = string.Empty;
            itemType = string.Empty;
            itemBingZhong = string.Empty;
            itemEffectDes = itemVo.desc;
            rank = itemVo.quality;
        }
        Singleton<SceneMgr>.Instance.CreateItemTipPanel(itemName, itemType, itemEffectDes, itemSkillDes, itemId, rank, TipsType.item, item_des, itemBingZhong);
    }
}
