/*
 * Equipment slot on a hero screen, with three states read from mSoulEquipItemModel. An equipped
 * slot shows the item's level, icon and quality. A slot with backpack items but no equipment shows
 * plus markers that describe whether any of them can be used. A slot with neither shows the wuqiT
 * marker. A click raises a tip for that last state and otherwise passes the slot position to
 * chooseEquip.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;


public class mSoulEquipItem : DragItemPanelV2
{

    public HeroDetailModel heroDetailModel;
    public mSoulEquipItemModel equipModel;
    public UI2DSprite itemQuality;

    /// <summary>
    /// When this is null, clicks on a usable slot do nothing.
    /// </summary>
    public Callback<int> chooseEquip;

    GameObject goWuQiT;
    GameObject goNumProperty;
    GameObject goIconProperty;
    GameObject goJiaHaoGreen;
    GameObject goJiaHao;
    GameObject goJiaHaoRed;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += Click;
    }

    public override void InitModel(object curargs)
    {
        object[] args = curargs as object[];

        model = (mSoulEquipItemModel)args[0];
        equipModel = (mSoulEquipItemModel)args[0];
        InitData();
        InitView();

    }



    /// <summary>
    /// The child lookups run on every InitModel and expect all six children to exist.
    /// </summary>
    void InitData()
    {
        goWuQiT = transform.Find("wuqiT").gameObject;
        goNumProperty = transform.Find("num_property").gameObject;
        goIconProperty = transform.Find("icon_property").gameObject;

        goJiaHaoGreen = transform.Find("jiahao_green").gameObject;
        goJiaHao = transform.Find("jiahao").gameObject;
        goJiaHaoRed = transform.Find("jiahao_red").gameObject;
    }

    public void InitView()
    {
        //设置装备位存在
        if (!equipModel.hasEquip && !equipModel.hasBack)
        {
            goWuQiT.SetActive(true);
        }
        else
        {
            goWuQiT.SetActive(false);
        }

        //设置装备等级
        goNumProperty.SetActive(false);

        //设置装备icon
        goIconProperty.SetActive(false);

        //设置装备品质
        GameTools.ShowQualityIcon(gameObject.GetComponent<UI2DSprite>(), 1);

        // Every redraw first hides the level and icon and resets the frame to quality 1, so the
        // branches only need to switch things on.
        if (equipModel.hasEquip)
        {
            //隐藏所有该控件
            goJiaHaoGreen.SetActive(false);
            goJiaHao.SetActive(false);
            goJiaHaoRed.SetActive(false);

            //设置装备等级
            if (equipModel.item.level != 0)
            {
                goNumProperty.SetActive(true);
                goNumProperty.GetComponent<UILabel>().text = equipModel.item.level.ToString();
            }


            //设置装备icon
            goIconProperty.SetActive(true);
            // The icon and quality come from model properties. The quality string goes through
            // int.Parse, so a non-numeric value throws FormatException.
            int icon = equipModel.GetProp<int>("icon").Value;
            GameTools.JustShowItemIcon(goIconProperty.GetComponent<UI2DSprite>(), icon);

            //设置装备品质
            String quality = equipModel.GetProp<string>("iconQuality").Value;
            GameTools.ShowQualityIcon(gameObject.GetComponent<UI2DSprite>(), int.Parse(quality));
        }
        else if (equipModel.hasBack)
        {
            // isNotEnough stays true unless some backpack item's value1 is at or below the soul
            // level. Among those items, one without an owner sets hasReplaceEquip and ends the
            // search, while an owned one with a non-empty model list sets isNotActive.
            bool isNotActive = false;
            bool isNotEnough = true;
            bool hasReplaceEquip = false;  //是否有可替换装备

            goJiaHaoGreen.SetActive(false);
            goJiaHao.SetActive(false);
            goJiaHaoRed.SetActive(true);

            foreach (EquipCellModel tempModel in equipModel.curBackItems)
            {
                ConfigItemVo vo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(tempModel.item.itemId);

                if (vo.value1 <= equipModel.curSoul.level)
                {
                    isNotEnough = false;
                    if (hasReplaceEquip)
                    {
                        break;
                    }
                    for (int i = 0; i < tempModel.model.Count; i++)
                    {
                        if (tempModel.item.ownerId == 0)
                        {
                            hasReplaceEquip = true;
                            break;
                        }
                        isNotActive = true;
                    }
                }
            }
            // The plain plus marks an unowned usable item. The green plus shows only when the
            // usable items found are owned, and the red one stays on when none meets the level.
            goJiaHaoGreen.SetActive(hasReplaceEquip ? false : isNotActive);
            goJiaHao.SetActive(hasReplaceEquip);
            //设置无可用
            goJiaHaoRed.SetActive(isNotEnough);
        }
        else
        {
            //隐藏所有该控件
            goJiaHaoGreen.SetActive(false);
            goJiaHao.SetActive(false);
            goJiaHaoRed.SetActive(false);
        }
    }

    void Click(GameObject goObj)
    {
        if (!equipModel.hasEquip && !equipModel.hasBack)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8134), 0f, false);
        }
        else if (chooseEquip != null)
        {
            chooseEquip(equipModel.pos);
        }
    }

}
