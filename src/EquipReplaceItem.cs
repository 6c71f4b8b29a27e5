/*
 * Row in an equipment replacement list. InitModel receives the hero, an equipment cell and an
 * operation type. InitView shows the equipment's name, count, required level, stat lines, current
 * wearer and button styling. Click asks the server to put the equipment on the hero. The required
 * level is the config item's value1, compared with the hero's soul level both for the lock icon
 * and before sending, so a hero below that level only gets a tip.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;


public class EquipReplaceItem : DragItemPanel
{

    public HeroDetailModel heroModel;
    public GameObject replaceView;

    public EquipCellModel cellModel;
    public GameObject installBtn;
    public UILabel nameLab;
    public UILabel numLabel;
    public UILabel levelLab;
    public UILabel proLab;
    public UILabel userLab;
    public UILabel equipLevelLab;
    public UILabel btnLab;
    public GameObject lockIcon;

    public BoxItemGrid equipGrid;
    public GameObject goAnimate;

    /// <summary>
    /// Defaults to install until InitModel overwrites it.
    /// </summary>
    private EquipInfoView.EquipOperateType equipOperate = EquipInfoView.EquipOperateType.EquipInstall;

    void Start()
    {
        UIEventListener.Get(installBtn).onClick += Click;
    }
    public override void InitModel(object curargs)
    {
        object[] args = curargs as object[];
        heroModel = (HeroDetailModel)args[0];
        cellModel = (EquipCellModel)args[1];
        // The third argument is unboxed as an int and then cast to the operation enum.
        equipOperate = (EquipInfoView.EquipOperateType)(int)args[2];
        InitView();
    }

    public void InitView()
    {
        // The install animation shows only in install mode, and it is hidden again further down
        // when the equipment already has an owner.
        goAnimate.SetActive(equipOperate == EquipInfoView.EquipOperateType.EquipInstall);
        ConfigItemVo vo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cellModel.item.itemId);
        GameTools.showEquipName(nameLab, cellModel.item.itemId);
        // The count shown is the number of entries in the cell's model list.
        numLabel.text = "x" + cellModel.model.Count;
        equipLevelLab.text = vo.value1.ToString();
        levelLab.text = cellModel.item.level > 0 ? "lv."+ cellModel.item.level : String.Empty;
        // The lock icon shows while the soul level is below value1, which is the same rule Click
        // uses.
        lockIcon.SetActive(heroModel.soul.level < vo.value1);
        String str = string.Empty;
        // Each positive stat adds one line. With a level above 0, the value is the base plus level
        // times the per-level gain: hp 100, hp_up_lv 12 and level 3 give 136. Stats at 0 or below
        // add nothing, so proLab can end up empty.
        if (vo.hp > 0)
        {
            if (cellModel.item.level > 0)
            {
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2078), vo.hp + cellModel.item.level * vo.hp_up_lv + string.Empty, string.Empty);
            }
            else
            {
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2078), vo.hp.ToString(), string.Empty);
            }
        }
        if (vo.atk > 0)
        {
            if (cellModel.item.level > 0)
            {
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2079), vo.atk + cellModel.item.level * vo.atk_up_lv + string.Empty, string.Empty);
            }
            else
            {
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2079), vo.atk.ToString(), string.Empty);
            }
        }
        if (vo.def > 0)
        {
            if (cellModel.item.level > 0)
            {
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2080), vo.def + cellModel.item.level * vo.def_up_lv + string.Empty, string.Empty);
            }
            else
            {
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2080), vo.def.ToString(), string.Empty);
            }
        }
        if (vo.light_resist > 0)
        {
            if (cellModel.item.level > 0)
            {
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2081), vo.light_resist + cellModel.item.level * vo.light_resist_up_lv + string.Empty, string.Empty);
            }
            else
            {
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2081), vo.light_resist.ToString(), string.Empty);
            }
        }

        proLab.text = str;
        // A nonzero ownerId means a hero already wears this item. The wearer's name is found
        // through herosDic and the hero config, and every button state colour turns green.
        // Otherwise the colours go back to white.
        if (cellModel.item.ownerId != 0)
        {
            userLab.gameObject.SetActive(true);
            CacheSoul tempSoul = GameMain.Instance.dataPool.herosDic[cellModel.item.ownerId];
            ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(tempSoul.soulId);
            userLab.text = heroVo.name;
            btnLab.text = GameTools.GetErrCodeText(2084);
            goAnimate.SetActive(false);

            installBtn.GetComponent<UISprite>().color = Color.green;
            installBtn.GetComponent<UIButton>().defaultColor = Color.green;
            installBtn.GetComponent<UIButton>().hover = Color.green;
            installBtn.GetComponent<UIButton>().pressed = Color.green;
        }
        else
        {
            userLab.gameObject.SetActive(false);
            btnLab.text = GameTools.GetErrCodeText(2083);

            installBtn.GetComponent<UISprite>().color = Color.white;
            installBtn.GetComponent<UIButton>().defaultColor = Color.white;
            installBtn.GetComponent<UIButton>().hover = Color.white;
            installBtn.GetComponent<UIButton>().pressed = Color.white;
        } 
        // The grid's count field carries the equipment level, not a quantity.
        equipGrid.InitModel(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = cellModel.item.itemId, num = cellModel.item.level } });
    }


    void Click(GameObject goObj)
    {
        ConfigItemVo vo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(cellModel.item.itemId);
        // The level rule matches the lock icon: value1 at or below the soul level allows the
        // request.
        if (vo.value1 <= heroModel.soul.level)
        {
            DressEquipPacket pkt = new DressEquipPacket();
            pkt.data.equipDbId = cellModel.item.id;
            pkt.data.soulDbId = heroModel.soul.id;
            GameMain.Instance.Send(pkt);
            // The replacement view closes right after sending, without waiting for a reply.
            if (replaceView.activeSelf)
            {
                replaceView.SetActive(false);
            }
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1046, vo.value1.ToString()), 0f, false);
        }

    }
}
