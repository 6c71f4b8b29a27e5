/*
 * Shows one box reward in a grid cell. InitModel takes an array whose first entry is a
 * BoxRewardType and whose second is one of two things: a plain int amount for types up to
 * BOX_TABLE_DECORATION, which are treated as MoneyType, or an ItemDrop for every type above.
 * InitModel clears the labels with Reset, stores the array in args, picks the icon, quality frame
 * and count by the drop's own type field, then calls ShowQualityFx. OnClick reads the stored args
 * again to build tip text. ShowName fills nameLabel from the same kind of array without storing
 * it. Child widgets are found by path under this transform.
 */
using System;
using UnityEngine;
using com.lorlatra.battlemodule;

/// <summary>
/// 宝箱物品
/// </summary>
public class BoxItemGrid : DragItemPanel
{
    /// <summary>
    /// Backing fields for the lazily resolved child widgets below. Each stays null until its
    /// property is first read, unless a setter assigns it first.
    /// </summary>
    UI2DSprite icon;
    UILabel numText;
    UILabel level;
    UILabel ship_or_soul_LvText;
    /// <summary>
    /// Reward array from the last InitModel call: [0] is a BoxRewardType, and [1] is an int amount
    /// for currency types or an ItemDrop otherwise. OnClick and ShowQualityFx read it, so OnClick
    /// does nothing until InitModel has run.
    /// </summary>
    public object[] args;
    /// <summary>
    /// Quality frame, assigned as a public field rather than looked up, and passed to the quality
    /// icon helpers.
    /// </summary>
    public UI2DSprite iconQuality;

    /// <summary>
    /// Resolves the child "num_property" on first read and caches it. If that child is missing,
    /// Find returns null and the GetComponent call throws a NullReferenceException.
    /// </summary>
    public UILabel NumText
    {
        get
        {
            if (numText == null)
            {
                numText = transform.Find("num_property").GetComponent<UILabel>();
            }
            return numText;
        }
        set { numText = value; }
    }

    /// <summary>
    /// Second level label, the child "Level2", used for whole heroes and whole ships. It is cached
    /// the same way as NumText.
    /// </summary>
    public UILabel ShipOrSoulLvText
    {
        get
        {
            if (ship_or_soul_LvText == null)
            {
                ship_or_soul_LvText = transform.Find("Level2").GetComponent<UILabel>();
            }
            return ship_or_soul_LvText;
        }
        set { ship_or_soul_LvText = value; }
    }
    public UILabel Level
    {
        get
        {
            if (level == null)
            {
                level = transform.Find("Level").GetComponent<UILabel>();
            }
            return level;
        }
        set { level = value; }
    }

    public UI2DSprite Icon
    {
        get { 
            if (icon == null)
            {
                icon = transform.Find("icon_property").GetComponent<UI2DSprite>();
            }
            return icon; 
        }
        set { icon = value; }
    }

    /// <summary>
    /// 紫色品质
    /// </summary>
    GameObject pinzhiViolet;

    /// <summary>
    /// 橙色品质
    /// </summary>
    GameObject pinzhiOrange;

    /// <summary>
    /// Unlike the cached widgets above, this searches "pinzhi/pinzhi_zise" on every read and
    /// refreshes the field when the child is found. When the child is absent it returns whatever
    /// the field held, which is null unless the setter assigned something. ShowQualityFx treats a
    /// null result as a grid without quality effects.
    /// </summary>
    public GameObject PinzhiViolet
    {
        get
        {
            if (transform.Find("pinzhi/pinzhi_zise") != null)
            {
                pinzhiViolet = transform.Find("pinzhi/pinzhi_zise").gameObject;
            }
            return pinzhiViolet;
        }
        set { pinzhiViolet = value; }
    }

    /// <summary>
    /// Same lookup rule as PinzhiViolet, for the orange node.
    /// </summary>
    public GameObject PinzhiOrange
    {
        get
        {
            if (transform.Find("pinzhi/pinzhi_chengse") != null)
            {
                pinzhiOrange = transform.Find("pinzhi/pinzhi_chengse").gameObject;
            }
            return pinzhiOrange;
        }
        set { pinzhiOrange = value; }
    }

    public UILabel nameLabel;

    /// <summary>
    /// When false, InitModel leaves the count label hidden for every reward type; the level labels
    /// are not affected.
    /// </summary>
    public bool needShowNum = true;

    /// <summary>
    /// Builds tip text from the stored args and opens an item tip panel. The switch is on the
    /// drop's type field, not on args[0]. Only items, hero fragments and ship equipment open a tip;
    /// any other type does nothing.
    /// </summary>
    public void OnClick()
    {
        if (args == null)
        {
            return;
        }

        BoxRewardType boxRewardType = (BoxRewardType)args[0];

        int quality;
        com.torlebex.xxjn.proto.ItemDrop itemDrop;
        ConfigItemVo itemvo;

        // Currency rewards carry a bare int in args[1], so there is no ItemDrop to cast and no tip
        // opens.
        if (boxRewardType <= BoxRewardType.BOX_TABLE_DECORATION)
        {
            return;
        }
        else
        {
            // Tip slots in the order CreateItemTipPanel receives them: str1 name, str3 type name,
            // str5 stat or description text, str6 skill description, plus str2 and str4 as extra
            // fields. str5 and str6 start null and grow with +=, which in C# treats null as an
            // empty string.
            string str1 = null, str2 = null, str3 = null, str4 = null, str5 = null, str6 = null;
            itemDrop = (com.torlebex.xxjn.proto.ItemDrop)args[1];
            switch (itemDrop.type)
            {
                case (int)BoxRewardType.BOX_TYPE_ITEM:
                    // Equipment gets a full stat breakdown; other items get only a name and
                    // description.
                    if (GameMain.Instance.dataPool.isEquipType(itemDrop.itemId))
                    {
                        ConfigItemVo itemvo2 = Singleton<DataPool>.Instance.getItemVo(itemDrop.itemId);
                        str3 = GameMain.Instance.dataPool.getTypeName((ItemType)itemvo2.type);
                        str1 = itemvo2.name;
                        // Each stat above zero adds one line. With a positive drop count, the
                        // bonus is (int)(num * per-level growth): hp 100, num 3 and hp_up_lv 12.5
                        // give base 100 and bonus +37, since 37.5 is truncated. A count of zero or
                        // less uses a second text entry that shows the base value only.
                        if (itemvo2.hp > 0)
                        {
                            if(itemDrop.num > 0)
                            {
                                str5 += GameTools.GetErrCodeText(2078, ((int)itemvo2.hp).ToString(), 
                                    GameTools.GetArrStringToString("+", ((int)(itemDrop.num * itemvo2.hp_up_lv)).ToString()), "\n");
                            }
                            else
                            {
                                str5 += GameTools.GetErrCodeText(2086, ((int)itemvo2.hp).ToString(), "\n");
                            }
                        }
                        if (itemvo2.atk > 0)
                        {
                            if (itemDrop.num > 0)
                            {
                                str5 += GameTools.GetErrCodeText(2079, ((int)itemvo2.atk).ToString(),
                                    GameTools.GetArrStringToString("+", ((int)(itemDrop.num * itemvo2.atk_up_lv)).ToString()), "\n");
                            }
                            else
                            {
                                str5 += GameTools.GetErrCodeText(2087, ((int)itemvo2.atk).ToString(), "\n");
                            }
                        }
                        if (itemvo2.def > 0)
                        {
                            if (itemDrop.num > 0)
                            {
                                str5 += GameTools.GetErrCodeText(2080, ((int)itemvo2.def).ToString(),
                                    GameTools.GetArrStringToString("+", ((int)(itemDrop.num * itemvo2.def_up_lv)).ToString()), "\n");
                            }
                            else
                            {
                                str5 += GameTools.GetErrCodeText(2088, ((int)itemvo2.def).ToString(), "\n");
                            }
                        }
                        if (itemvo2.light_resist > 0)
                        {
                            if (itemDrop.num > 0)
                            {
                                str5 += GameTools.GetErrCodeText(2081, ((int)itemvo2.light_resist).ToString(),
                                    GameTools.GetArrStringToString("+", ((int)(itemDrop.num * itemvo2.light_resist_up_lv)).ToString()), "\n");
                            }
                            else
                            {
                                str5 += GameTools.GetErrCodeText(2089, ((int)itemvo2.light_resist).ToString(), "\n");
                            }
                        }
                        // A skill id of 0 means no skill; any other id is read directly from the
                        // skill pool.
                        if (itemvo2.skill_id != 0)
                        {
                            cfg_skill_value skillVo = Singleton<StaticDataPool>.Instance.configSkillPoolV2._datapoolv2[itemvo2.skill_id];
                            str6 += skillVo.skillDescription;
                        }
                        //初始等级
                        quality = itemvo2.quality;
                        // value1 fills the second slot as plain text.
                        str2 = itemvo2.value1.ToString();
                        string _str = string.Empty;
                        // value2 is a comma list of troop type ids. Each id is mapped to a name,
                        // the names are joined with commas, and TrimEnd drops the trailing
                        // separator. Every entry must parse as an int, so int.Parse throws on an
                        // empty value2 or a blank entry.
                        string[] strArr = (itemvo2.value2).Split(',');
                        foreach (string s in strArr)
                        {
                            _str = GameTools.GetArrStringToString(_str, GameMain.Instance.dataPool.getBingZhongName(int.Parse(s)), ",");      //兵种
                        }
                        str4 = _str.TrimEnd(',');
                    }
                    else
                    {
                        // Non-equipment items leave the type slot and both extra slots empty.
                        itemvo = Singleton<DataPool>.Instance.getItemVo(itemDrop.itemId);
                        str1 = itemvo.name;
                        str2 = String.Empty;
                        str3 = String.Empty;
                        str4 = String.Empty;
                        str5 = itemvo.desc;
                        quality = itemvo.quality;
                    }

                    Singleton<SceneMgr>.Instance.CreateItemTipPanel(str1, str3, str5, str6, itemDrop.itemId, quality, TipsType.item, str2, str4);
                    break;
                case (int)BoxRewardType.BOX_TYPE_HERO:
                    // Only fragments open a tip. The hero id is mapped to its fragment item
                    // through frag_id, and that item's id, not the hero id, goes to the panel. A
                    // whole hero opens nothing. Find returns null for an unknown hero id, which
                    // then throws on frag_id.
                    if (itemDrop.frag == 1)
                    {
                        ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t)
                        {
                            return t.id == itemDrop.itemId;
                        });
                        itemvo = Singleton<DataPool>.Instance.getItemVo(heroVo.frag_id);
                        str1 = itemvo.name;
                        str2 = string.Empty;
                        str3 = string.Empty;
                        str4 = string.Empty;
                        str5 = itemvo.desc;
                        quality = itemvo.quality;
                        Singleton<SceneMgr>.Instance.CreateItemTipPanel(str1, str3, str5, str6, itemvo.id, quality, TipsType.item, str2, str4);
                    }
                    break;
                case (int)BoxRewardType.BOX_TABLE_SHIP_EQUIP:
                    // Ship equipment is looked up by item id directly and opened with
                    // TipsType.ship_equip. Its effect description fills the stat slot.
                    CfgShipEquipVo equipVo = GameMain.Instance.staticDataPool.configShipEquipPool._datapool[itemDrop.itemId];
                    str1 = equipVo.name;
                    str2 = String.Empty; //等级
                    str3 = String.Empty; //类型
                    str4 = String.Empty;
                    str5 = GameTools.GetArrStringToString(equipVo.effect1_type_desc);
                    quality = equipVo.quality;

                    Singleton<SceneMgr>.Instance.CreateItemTipPanel(str1, str3, str5, str6, itemDrop.itemId, quality, TipsType.ship_equip, str2, str4);
                    break;
            }
        }
    }
    /// <summary>
    /// Hides the count, both level labels and the "suipian" child so nothing from a previous reward
    /// stays visible, since InitModel only switches on what the new reward needs. All four children
    /// must exist.
    /// </summary>
    void Reset()
    {
        NumText.gameObject.SetActive(false);
        ShipOrSoulLvText.gameObject.SetActive(false);
        Transform suipian = transform.Find("suipian");
        suipian.gameObject.SetActive(false);
        Level.gameObject.SetActive(false);
    }

    /// <summary>As InitModel with the args { type, value }.</summary>
    public void InitModel(BoxRewardType type, object value)
    {
        // Packs the pair into the two-slot array the main overload expects. value must be an int
        // for currency types and an ItemDrop otherwise.
        InitModel(new object[] { type, value });
    }

    public override void InitModel(object curargs)
    {
        // Reset runs before args is replaced, so labels turned on for the old reward are cleared
        // even when the new reward shows fewer.
        Reset();
        args = (object[])curargs;
        BoxRewardType boxRewardType = (BoxRewardType)args[0];
        // Reward types up to BOX_TABLE_DECORATION are cast straight to MoneyType, so the cast
        // relies on both enums sharing numeric values in that range.
        if (boxRewardType <= BoxRewardType.BOX_TABLE_DECORATION)
        {
            MoneyType moneyType = (MoneyType)boxRewardType;
            GameTools.ShowMoneyIcon(Icon, moneyType);
            if (needShowNum)
            {
                NumText.gameObject.SetActive(true);
                // Amounts above 99999 are shown in units of ten thousand with a "w" suffix, using
                // integer division. For example, 123456 shows "12w" and 99999 shows "99999".
                // args[1] must be a boxed int, or the unboxing cast throws.
                NumText.text = ((int)args[1] > 99999) ? GameTools.GetArrStringToString(((int)args[1] / 10000).ToString(), "w") : ((int)args[1]).ToString();
            }
        }
        else
        {
            com.torlebex.xxjn.proto.ItemDrop itemDrop = (com.torlebex.xxjn.proto.ItemDrop)args[1];
            switch (itemDrop.type)
            {
                case (int)BoxRewardType.BOX_TYPE_ITEM:
                    GameTools.ShowItemIcon(Icon, itemDrop.itemId);
                    // Equipment keeps Level hidden and shows no count; other items show their drop
                    // count.
                    if (GameMain.Instance.dataPool.isEquipType(itemDrop.itemId))
                    {
                        Level.gameObject.SetActive(false);
                    }
                    GameTools.ShowItemQualityIcon(iconQuality, itemDrop.itemId);
                    if (!GameMain.Instance.dataPool.isEquipType(itemDrop.itemId))
                    {
                        if (needShowNum)
                        {
                            NumText.gameObject.SetActive(true);
                            NumText.text = itemDrop.num.ToString();
                        }
                    }
                    break;
                case (int)BoxRewardType.BOX_TYPE_HERO:
                    // Hero fragments show the fragment item's icon and quality. The count shown is
                    // num times frag_num, so num 2 with frag_num 10 shows 20.
                    if (itemDrop.frag == 1)
                    {
                        ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t)
                        {
                            return t.id == itemDrop.itemId;
                        });
                        GameTools.ShowItemIcon(Icon, heroVo.frag_id);
                        GameTools.ShowItemQualityIcon(iconQuality, heroVo.frag_id);
                        if(needShowNum)
                        {
                            NumText.gameObject.SetActive(true);
                            NumText.text = (itemDrop.num * heroVo.frag_num).ToString();
                        }
                    }
                    else
                    {
                        // A whole hero shows the hero portrait and the hero's configured quality.
                        // Instead of a count, num is formatted with text 501 on the second level
                        // label.
                        GameTools.ShowSoulQIcon(this.Icon, itemDrop.itemId);
                        GameTools.ShowQualityIcon(iconQuality, GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t)
                        {
                            return t.id == itemDrop.itemId;
                        }).quality);
                        ShipOrSoulLvText.gameObject.SetActive(true);
                        ShipOrSoulLvText.text = GameTools.GetErrCodeText(501, itemDrop.num.ToString());
                    }
                    break;
                case (int)BoxRewardType.BOX_TYPE_SHIP:
                    // Ship fragments use itemId as the item id directly, unlike hero fragments,
                    // which go through frag_id. Whole ships show the ship portrait and use num the
                    // same way a whole hero does.
                    if (itemDrop.frag == 1)
                    {
                        GameTools.ShowItemIcon(Icon, itemDrop.itemId);
                        GameTools.ShowItemQualityIcon(iconQuality, itemDrop.itemId);
                        if (needShowNum)
                        {
                            NumText.gameObject.SetActive(true);
                            NumText.text = itemDrop.num.ToString();
                        }
                    }
                    else 
                    {
                        GameTools.ShowMotherShipQPicIcon(this.Icon, itemDrop.itemId);
                        GameTools.ShowQualityIcon(iconQuality, GameMain.Instance.staticDataPool.configShipPool._datapool.Find(delegate(CfgShipVo t)
                        {
                            return t.id == itemDrop.itemId;
                        }).quality);
                        ShipOrSoulLvText.gameObject.SetActive(true);
                        ShipOrSoulLvText.text = GameTools.GetErrCodeText(501, itemDrop.num.ToString());
                    }
                    break;
                case (int)BoxRewardType.BOX_TABLE_SHIP_EQUIP:

                    GameTools.ShowShipEquipIcon(Icon, itemDrop.itemId);
                    GameTools.ShowShipEquipQualityIcon(iconQuality, itemDrop.itemId);
                    if (needShowNum)
                    {
                        NumText.gameObject.SetActive(true);
                        NumText.text = itemDrop.num.ToString();
                    }
                    break;
            }
        }
        // Runs on every path, including currency rewards, where it does nothing.
        ShowQualityFx();
    }

    /// <summary>
    /// Fills nameLabel from an array shaped like InitModel's, using a local copy that leaves the
    /// stored args untouched. Money types without a case leave the label as it was. Lookups use
    /// Find over the config lists, so an id missing from its list throws on .name.
    /// </summary>
    public void ShowName(object curargs)
    {
        object[] args = (object[])curargs;
        BoxRewardType boxRewardType = (BoxRewardType)args[0];
        MoneyType moneyType;
        if (boxRewardType <= BoxRewardType.BOX_TABLE_DECORATION)
        {
            moneyType = (MoneyType)boxRewardType;
            MoneyType _moneyType = moneyType;
            switch (_moneyType)
            {
                case MoneyType.energy:
                    nameLabel.text = GameTools.GetErrCodeText(506);
                    break;
                case MoneyType.gold:
                    nameLabel.text = GameTools.GetErrCodeText(507);
                    break;
                case MoneyType.diamond:
                    nameLabel.text = GameTools.GetErrCodeText(508);
                    break;
                case MoneyType.jade:
                    nameLabel.text = GameTools.GetErrCodeText(509);
                    break;
                case MoneyType.arenaScore:
                    nameLabel.text = GameTools.GetErrCodeText(510);
                    break;
            }
        }
        else
        {
            com.torlebex.xxjn.proto.ItemDrop itemDrop = (com.torlebex.xxjn.proto.ItemDrop)args[1];
            switch (itemDrop.type)
            {
                case (int)BoxRewardType.BOX_TYPE_ITEM:
                    ConfigItemVo vo = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(delegate(ConfigItemVo t)
                    {
                        return t.id == itemDrop.itemId;
                    });
                    nameLabel.text = vo.name;
                    break;
                case (int)BoxRewardType.BOX_TYPE_HERO:
                    // Fragment names come from the fragment item reached through the hero's
                    // frag_id.
                    if (itemDrop.frag == 1)
                    {
                        ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t)
                            {
                                return t.id == itemDrop.itemId;
                            });
                        ConfigItemVo itemvo = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(delegate(ConfigItemVo t)
                        {
                            return t.id == heroVo.frag_id;
                        });
                        nameLabel.text = itemvo.name;
                    }
                    else
                    {
                        ConfigHeroVo vv = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t)
                        {
                            return t.id == itemDrop.itemId;
                        });
                        nameLabel.text = vv.name;
                    }
                    break;
                case (int)BoxRewardType.BOX_TYPE_SHIP:
                    // Ship fragments are named by treating itemId as an item id; whole ships are
                    // named from the ship config.
                    if (itemDrop.frag == 1)
                    {
                        ConfigItemVo itemvo = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(delegate(ConfigItemVo t)
                        {
                            return t.id == itemDrop.itemId;
                        });
                        nameLabel.text = itemvo.name;
                    }
                    else
                    {
                        CfgShipVo shipvo = GameMain.Instance.staticDataPool.configShipPool._datapool.Find(delegate(CfgShipVo t)
                        {
                            return t.id == itemDrop.itemId;
                        });
                        nameLabel.text = shipvo.name;
                    }
                    break;
                case (int)BoxRewardType.BOX_TABLE_SHIP_EQUIP:
                    CfgShipEquipVo shipEquipVo = GameMain.Instance.staticDataPool.configShipEquipPool._datapool[itemDrop.itemId];
                    nameLabel.text = shipEquipVo.name;
                    break;
            }
        }
    }

    /// <summary>
    /// Switches the violet or orange quality effect, for item rewards only. It reads the stored
    /// args, so it must run after InitModel has set them.
    /// </summary>
    public void ShowQualityFx()
    {
        BoxRewardType boxRewardType = (BoxRewardType)args[0];
        if (boxRewardType > BoxRewardType.BOX_TABLE_DECORATION)
        {
            com.torlebex.xxjn.proto.ItemDrop itemDrop = (com.torlebex.xxjn.proto.ItemDrop)args[1];
            if (itemDrop.type == (int)BoxRewardType.BOX_TYPE_ITEM)
            {
                // A grid without the violet node has no quality effects, so the method returns
                // before touching either node.
                if (PinzhiViolet == null)
                { return; }
                // Both effects are hidden first so the effect from a previous item does not
                // remain.
                PinzhiViolet.SetActive(false);
                PinzhiOrange.SetActive(false);
                ConfigItemVo vo = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(delegate(ConfigItemVo t)
                {
                    return t.id == itemDrop.itemId;
                });
                // Quality below 4 shows no effect. At 4 or above, only the violet and orange
                // values light a node, and any other value leaves both hidden.
                if (vo.quality >= 4)
                {
                    switch ((ItemQuality)vo.quality)
                    {
                        case ItemQuality.violet:
                            PinzhiViolet.SetActive(true);
                            break;
                        case ItemQuality.orange:
                            PinzhiOrange.SetActive(true);
                            break;
                    }
                }
            }
        }
    }
}
