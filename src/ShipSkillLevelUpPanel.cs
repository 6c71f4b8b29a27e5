/*
 * Shows a ship skill's current and next level-up stats and costs, and sends an upgrade request
 * when the player confirms. InitData resolves the skill and the two level-up config rows from the
 * skill ID, and InitView reads those fields, so InitData must run first. OnEnable subscribes to
 * the upgrade response and both buttons, and OnDisable removes the same handlers. The confirm path
 * checks max level, role level, gold and material before sending. A server response reruns
 * InitData and InitView so the panel shows the new level.
 */
using System.Linq;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ShipSkillLevelUpPanel : MonoBehaviour
{
    public UI2DSprite spr2DIcon;
    public UI2DSprite spr2DGoidIcon;
    public UI2DSprite spr2DSuiPianIcon;

    public UILabel labDesc;
    public UILabel labName;
    public UILabel labLevelOld;
    public UILabel labLevelNew;

    public UILabel labBaseDamageDesc;
    public UILabel labBaseDamageOld;
    public UILabel labBaseDamageNew;

    public UILabel labDamageMultiplierDesc;
    public UILabel labDamageMultiplierOld;
    public UILabel labDamageMultiplierNew;

    public UILabel labStunDurationDesc;
    public UILabel labStunDurationOld;
    public UILabel labStunDurationNew;

    public UILabel labNeedGold;
    public UILabel labNeedSuiPian;

    public GameObject goArrowBg;
    public GameObject btnSure;
    public GameObject btnCanel;

    /// <summary>
    /// Level-up config rows for the current level and the next one; at max level both refer to the
    /// same row.
    /// </summary>
    private CfgShipSkillLevelUpVo cfgShipSkillLevelUpVoOld;
    private CfgShipSkillLevelUpVo cfgShipSkillLevelUpVoNew;
    private int shipSkillId;
    private ShipSkill shipSkill;

    void OnEnable()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_UPSHIPSKILL, ResponseShipSkillUpFinish);
        UIEventListener.Get(btnSure).onClick += this.BtnOnClick;
        UIEventListener.Get(btnCanel).onClick += this.BtnOnClick;
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_UPSHIPSKILL, ResponseShipSkillUpFinish);
        UIEventListener.Get(btnSure).onClick -= this.BtnOnClick;
        UIEventListener.Get(btnCanel).onClick -= this.BtnOnClick;
    }

    public void InitData(int shipSkillId)
    {
        this.shipSkillId = shipSkillId;
        shipSkill = ShipSkillMgr.Instance.GetBySkillID(this.shipSkillId);
        // Level-up rows are keyed as skill ID plus level minus one: skill 1000 at level 3 reads
        // row 1002 as current and, below max, row 1003 as next.
        cfgShipSkillLevelUpVoOld = StaticDataPool.Instance.cfgShipSkillLevelUpPool.GetShipSkillLevelUpVoById(this.shipSkillId + shipSkill.skillLv - 1);
        cfgShipSkillLevelUpVoNew = StaticDataPool.Instance.cfgShipSkillLevelUpPool.GetShipSkillLevelUpVoById(shipSkill.skillLv < SystemDataContant.maxShipSkillLevel ? this.shipSkillId + shipSkill.skillLv : this.shipSkillId + shipSkill.skillLv - 1);
    }

    public void InitView()
    {
        // First throws if no level-1 row exists for this skill; that row supplies the name and
        // icon.
        CfgShipskillVo vo = StaticDataPool.Instance.configShipSkillPool._datapool.Where(t => t.skillId == shipSkillId && t.skill_level == 1).First();

        labName.text = vo.skillName;
        GameTools.ShowMotherSkillPicIcon(spr2DIcon, vo.skillId);
        labDesc.text = cfgShipSkillLevelUpVoOld.desc;
        // At max level the current level reads "Max", and the next-level label and arrow are
        // hidden further down.
        labLevelOld.text = shipSkill.skillLv < SystemDataContant.maxShipSkillLevel ? cfgShipSkillLevelUpVoOld.level.ToString() : "Max";
        labLevelNew.text = cfgShipSkillLevelUpVoNew.level.ToString();

        labBaseDamageDesc.text = cfgShipSkillLevelUpVoOld.desc1;
        labBaseDamageOld.text = cfgShipSkillLevelUpVoOld.level_num1.ToString();
        labBaseDamageNew.text = cfgShipSkillLevelUpVoNew.level_num1.ToString();

        labDamageMultiplierDesc.text = cfgShipSkillLevelUpVoOld.desc2;
        labDamageMultiplierOld.text = cfgShipSkillLevelUpVoOld.level_num2.ToString();
        labDamageMultiplierNew.text = cfgShipSkillLevelUpVoNew.level_num2.ToString();

        labStunDurationDesc.text = cfgShipSkillLevelUpVoOld.desc3;
        labStunDurationOld.text = cfgShipSkillLevelUpVoOld.level_num3.ToString();
        labStunDurationNew.text = cfgShipSkillLevelUpVoNew.level_num3.ToString();

        labLevelNew.gameObject.SetActive(shipSkill.skillLv < SystemDataContant.maxShipSkillLevel);
        goArrowBg.SetActive(shipSkill.skillLv < SystemDataContant.maxShipSkillLevel);

        // A desc3 of "0" marks a skill without a third stat, so the whole stun row is hidden.
        labStunDurationDesc.gameObject.SetActive(!cfgShipSkillLevelUpVoOld.desc3.Equals("0"));
        labStunDurationOld.gameObject.SetActive(!cfgShipSkillLevelUpVoOld.desc3.Equals("0"));
        labStunDurationNew.gameObject.SetActive(!cfgShipSkillLevelUpVoOld.desc3.Equals("0"));

        #region 升级碎片
        // Offset of the cost row from the skill ID, capped at 19: level 5 looks up skillId + 4,
        // level 25 looks up skillId + 19.
        int shipSkillUpdateLevel = shipSkill.skillLv < 20 ? shipSkill.skillLv - 1 : 19;
        CfgShipskillVo shipSkillNow = StaticDataPool.Instance.configShipSkillPool._datapool.Find(t => t.skillId == vo.skillId + shipSkillUpdateLevel);

        CacheItem cacheItem = null;
        // Keeps the last item of type 15 met while enumerating the bag, so with several such items
        // the choice follows dictionary order.
        foreach (var item in DataPool.Instance.itemsDic.Values)
        {
            if (DataPool.Instance.getItemVo(item).type == 15)
            {
                cacheItem = item;
            }
        }
        int needNum = shipSkillNow.lvup_item_num;

        // With no such item the owned count shows as 0 through the localized text for code 8129.
        if (cacheItem == null)
        {
            labNeedSuiPian.text = GameTools.GetErrCodeText(8129, new string[] { "0", needNum.ToString() });
        }
        else
        {
            // NGUI color tags mark the count red when short and green otherwise, e.g. 3 owned of 5
            // needed gives "[ff0000]3[-] /5".
            labNeedSuiPian.text = (cacheItem.num < needNum ? "[ff0000]" + cacheItem.num + "[-] " : "[00ff00]" + cacheItem.num + "[-] ") + "/" + needNum;
        }

        ConfigItemVo configItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVoByType(ItemType.ShipPapaer);
        string path = GameTools.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, configItemVo.icon.ToString() });
        spr2DSuiPianIcon.sprite2D = GameTools.LoadAssetIconByType(path, CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
        #endregion

        GameTools.ShowMoneyIcon(spr2DGoidIcon, MoneyType.gold);

        int currentGold = DataPool.Instance.roleInfo.gold;
        int needGold = shipSkillNow.lvup_gold;
        // Same coloring for gold: 500 owned against 800 needed gives "[ff0000]500[-]/800".
        labNeedGold.text = (currentGold >= needGold ? "[00ff00]" : "[ff0000]") + currentGold + "[-]/" + needGold;

    }

    /// <summary>
    /// Dispatches on the clicked object's name, so the button objects must be named sureBtn and
    /// quitBtn.
    /// </summary>
    private void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "sureBtn":
                if (shipSkill.skillLv >= SystemDataContant.maxShipSkillLevel)
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3207), 0, false);//已达到最大等级
                    return;
                }
                // Each level needs role level (next level × 5): upgrading a level-3 skill needs
                // role level 20.
                if (GameMain.Instance.dataPool.roleInfo.level < ((shipSkill.skillLv + 1) * 5))
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8128, new string[] { ((shipSkill.skillLv + 1) * 5).ToString() }), 0, false);
                    return;
                }
                int curGold = DataPool.Instance.roleInfo.gold;
                // Gold and material needs for this check are computed by Formula from the current
                // level.
                int needGold = Formula.GetShipSkilUpdateGold(shipSkill.skillLv);
                if (curGold < needGold)
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(15), 0, false);//黄金不足
                    return;
                }
                CacheItem cacheItem = null;
                foreach (var item in DataPool.Instance.itemsDic.Values)
                {                   
                    if (DataPool.Instance.getItemVo(item).type == 15)
                    {
                        cacheItem = item;
                    }
                }
                // A missing material item counts as zero owned.
                int curMaterialNum = cacheItem == null ? 0 : cacheItem.num; 
                int needMaterialNum = Formula.GetShipSkilUpdateMaterialNum(shipSkill.skillLv);
                if (curMaterialNum < needMaterialNum)
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(94), 0, false);
                    return;
                }

                UpShipSkillPacket autoPak = new UpShipSkillPacket();
                // The request carries the skill's database ID rather than the config skill ID, and
                // asks for one level.
                autoPak.data.skillId = shipSkill.shipSkillDbId;
                autoPak.data.num = 1;
                GameMain.Instance.Send(autoPak);
                break;
            case "quitBtn":
                GameTools.ClosePanelID(PANEL_ID.ShipSkillLevelUpPanel);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Rebuilds the panel from refreshed data after the server answers; the object argument is not
    /// read.
    /// </summary>
    private void ResponseShipSkillUpFinish(object obj)
    {
        InitData(shipSkillId);
        InitView();
    }
}
