/*
 * Drives the soul level-up and reform panel. OnEnable reads the current tab from SoulCtrl. On the
 * level-up tab it decides whether feeding is still possible, then either shows a tip or fills four
 * potion slots from the player's package; on any other tab it wires the reform buttons. Create
 * then draws the label and progress bar for the active tab. It runs again whenever an upgrade or
 * reform response arrives, through listeners added in OnEnable and removed in OnDisable.
 */
using System;
using UnityEngine;

public class LevelUpReformView : MonoBehaviour
{
    public GameObject reformBtn;    //改造
    public GameObject reformGoBtn;  //前往改造
    public UILabel desLab;
    public UILabel sliderLab;
    public UISlider slider;
    public UILabel tip;
    public UIGrid gird;

    /// <summary>
    /// 是否能继续喂食道具
    /// </summary>
    private bool canUp;

    public JingYanYaoShuiItem[] items;

    #region 逻辑

    /// <summary>
    /// Looked up in the facade's model map on every access, so it returns whatever HeroDetailModel
    /// is registered at that moment.
    /// </summary>
    public HeroDetailModel heroModel
    {
        get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; }
    }

    public com.torlebex.xxjn.proto.CacheSoul soul
    {
        get { return heroModel.soul; }
    }

    void OnEnable()     //levelUp改造
    {
        if (Singleton<SoulCtrl>.Instance.curTab == CurTab.LevelUp)
        {
            // Feeding is blocked only when the soul is at or above the level cap and its exp
            // already reaches the requirement for that level; below the cap it is allowed.
            if (soul.level >= SystemDataContant.curSoulLevelLimit)
            {
                if (soul.exp >= Formula.GetSoulExp(soul.level))
                {
                    canUp = false;
                }
                else
                {
                    canUp = true;
                }
            }
            else
            {
                canUp = true;
            }

            if (!canUp)
            {
                tip.gameObject.SetActive(true);
                tip.GetComponent<UILabel>().text = GameTools.GetErrCodeText(1077);
                gird.gameObject.SetActive(false);
            }
            else
            {
                tip.gameObject.SetActive(false);
                gird.gameObject.SetActive(true);
                // Each slot gets one fixed item id. When the player does not hold that item, its
                // instance id and count are passed as 0, while quality, name and value1 still come
                // from the item's static data.
                items[0].InitModel(new object[] { new JingYanYaoShuiModel(GameMain.Instance.dataPool.packageModel.GetItemByItemId(20201) == null ? 0 : GameMain.Instance.dataPool.packageModel.GetItemByItemId(20201).id, 20201, GameMain.Instance.dataPool.packageModel.getItemVo(20201).quality, GameMain.Instance.dataPool.packageModel.GetItemByItemId(20201) == null ? 0 : GameMain.Instance.dataPool.packageModel.GetItemByItemId(20201).num, GameMain.Instance.dataPool.packageModel.getItemVo(20201).name, GameMain.Instance.dataPool.packageModel.getItemVo(20201).value1) });
                items[1].InitModel(new object[] { new JingYanYaoShuiModel(GameMain.Instance.dataPool.packageModel.GetItemByItemId(20301) == null ? 0 : GameMain.Instance.dataPool.packageModel.GetItemByItemId(20301).id, 20301, GameMain.Instance.dataPool.packageModel.getItemVo(20301).quality, GameMain.Instance.dataPool.packageModel.GetItemByItemId(20301) == null ? 0 : GameMain.Instance.dataPool.packageModel.GetItemByItemId(20301).num, GameMain.Instance.dataPool.packageModel.getItemVo(20301).name, GameMain.Instance.dataPool.packageModel.getItemVo(20301).value1) });
                items[2].InitModel(new object[] { new JingYanYaoShuiModel(GameMain.Instance.dataPool.packageModel.GetItemByItemId(20401) == null ? 0 : GameMain.Instance.dataPool.packageModel.GetItemByItemId(20401).id, 20401, GameMain.Instance.dataPool.packageModel.getItemVo(20401).quality, GameMain.Instance.dataPool.packageModel.GetItemByItemId(20401) == null ? 0 : GameMain.Instance.dataPool.packageModel.GetItemByItemId(20401).num, GameMain.Instance.dataPool.packageModel.getItemVo(20401).name, GameMain.Instance.dataPool.packageModel.getItemVo(20401).value1) });
                items[3].InitModel(new object[] { new JingYanYaoShuiModel(GameMain.Instance.dataPool.packageModel.GetItemByItemId(20501) == null ? 0 : GameMain.Instance.dataPool.packageModel.GetItemByItemId(20501).id, 20501, GameMain.Instance.dataPool.packageModel.getItemVo(20501).quality, GameMain.Instance.dataPool.packageModel.GetItemByItemId(20501) == null ? 0 : GameMain.Instance.dataPool.packageModel.GetItemByItemId(20501).num, GameMain.Instance.dataPool.packageModel.getItemVo(20501).name, GameMain.Instance.dataPool.packageModel.getItemVo(20501).value1) });
            }
        }
        else
        {
            // Both buttons share BtnClick, which tells them apart by GameObject name.
            UIEventListener.Get(reformBtn.gameObject).onClick = BtnClick;
            UIEventListener.Get(reformGoBtn.gameObject).onClick = BtnClick;
        }

        // Drawn before the listeners are added, so the panel shows current data even if no
        // response arrives.
        Create();

        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_STRENGSOUL, resp_upgradeSoul);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_REMOULDSOUL, resp_reformSoul);
    }

    public void updataIcon()
    {
        
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_STRENGSOUL, resp_upgradeSoul);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_REMOULDSOUL, resp_reformSoul);
    }

    private void Update()
    {
    }

    void resp_upgradeSoul(System.Object obj)
    {
        Create();
    }

    void resp_reformSoul(System.Object obj)
    {
        Create();
    }

    private void UpdataPanel()
    {
    }

    public void Create()
    {
        if (Singleton<SoulCtrl>.Instance.curTab == CurTab.LevelUp)
        {

            desLab.text = GameTools.GetArrStringToString(GameTools.GetErrCodeText(2103), heroModel.soul.level.ToString());

            // The bar shows exp over the exp needed for the current level; for example, 300 of
            // 1200 gives a value of 0.25.
            sliderLab.text = GameTools.GetArrStringToString(GameTools.GetErrCodeText(2104), heroModel.soul.exp.ToString(), "/", Formula.GetSoulExp(heroModel.soul.level).ToString().ToString());

            slider.value = (float)heroModel.soul.exp / (float)Formula.GetSoulExp(heroModel.soul.level);

        }
        else
        {
            // At maximum quality the count label is hidden and the bar is pinned full.
            if (heroModel.soul.quality == SystemDataContant.soulMaxQuality)
            {
                desLab.text = GameTools.GetErrCodeText(2105);

                sliderLab.gameObject.SetActive(false);
                slider.value = 1;
            }
            else
            {
                desLab.text = GameTools.GetArrStringToString(heroModel.heroVo.name, GameTools.GetErrCodeText(2106));

                // remould_num is a comma list indexed by quality minus one: with "10,20,40" and
                // quality 2, the cost is 20 fragments.
                int conNum = int.Parse(heroModel.heroVo.remould_num.Split(',')[heroModel.soul.quality - 1]);
                int curNum = GameMain.Instance.dataPool.GetHeroFragMentNum(heroModel.soul.soulId);
                sliderLab.gameObject.SetActive(true);
                sliderLab.text = curNum + " / " + conNum;
                // Clamped so that owning more fragments than needed, such as 30 of 20, still shows
                // a full bar.
                slider.value = curNum <= conNum ? (float)curNum / (float)conNum : 1;
            }
        }

        UpdataPanel();
    }

    private void BtnClick(GameObject goObj)
    {
        string btnName = goObj.name;
        // Dispatch is by GameObject name, so renaming the buttons in the scene silently disables
        // their action.
        switch (btnName)
        {
            //灵魂改造
            case "reformB":
                Singleton<SoulCtrl>.Instance.AskGaiZao();
                break;
            //前往改造
            case "fromB":

                // The hero config is read before opening the panel; the callback then sets the
                // opened OriginPanel's itemId to that hero's fragment id.
                ConfigHeroVo staticHeroVo = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(heroModel.soul.soulId);
                GameTools.OpenPanelID(PANEL_ID.OriginPanel, panelUnit =>
                {
                    OriginPanel panel= panelUnit as OriginPanel;
                    panel.itemId = staticHeroVo.frag_id;
                    
                });
                break;
        }
    }

    #endregion
}
