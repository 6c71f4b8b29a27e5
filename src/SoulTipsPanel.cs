/*
 * Shows a soul's details in a tip and, on confirm, assigns the soul either to the current
 * expedition hero box or to guild resource defence, depending on type. cacheSoul must be set
 * before the panel is enabled, because OnEnable draws it at once.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using Core;

public class SoulTipsPanel : PanelUnit
{
    /// <summary>
    /// Defaults to EXPEDITION. Callers opening the tip for guild defence set GUILDRESDEF.
    /// </summary>
    public SoulListType type = SoulListType.EXPEDITION;
    public CacheSoul cacheSoul;

    #region 组件

    public starManager starMgr
    {
        get
        {
            return this.basePanel.grid[0].GetComponent<starManager>();
        }
    }

    public UILabel nameLab
    {
        get
        {
            return this.basePanel.label[0];
        }
    }

    public UILabel level
    {
        get
        {
            return this.basePanel.label[2];
        }
    }

    public UILabel heroName
    {
        get
        {
            return this.basePanel.label[1];
        }
    }

    public UILabel strengthLv
    {
        get
        {
            return this.basePanel.label[3];
        }
    }

    public UISprite bingzhongType
    {
        get
        {
            return this.basePanel.normal_sprite[0];
        }
    }

    public UISprite bingzhongName
    {
        get
        {
            return this.basePanel.normal_sprite[1];
        }
    }

    public UI2DSprite heroImg
    {
        get
        {
            return this.basePanel.sprite[0];
        }
    }

    public UI2DSprite qualityImg
    {
        get
        {
            return this.basePanel.sprite[1];
        }
    }
    #endregion

    public override void InitWidget()
    {
        for (int i = 0; i < this.basePanel.btns.Length; i++)
        {
            UIEventListener.Get(this.basePanel.btns[i]).onClick += this.BtnClick;
        }
    }

    public override void OnEnable()
    {
        this.initView();
    }

    private void BtnClick(GameObject goObj)
    {
        string btnName = goObj.name;
        switch (btnName)
        {
            case "cancleBtn":
                {
                    GameTools.ClosePanelID(PANEL_ID.SoulTipPanel);
                }
                break;
            case "sureBtn":
                {
                    //判断出战灵魂数量是否大于1
                    int num = 0;
                    // Counts souls whose battleState is 1 and proceeds only when there are at
                    // least two; otherwise a tip is shown and nothing is sent.
                    foreach (var soul in GameMain.Instance.dataPool.herosDic.Values)
                    {
                        if (soul.battleState == 1)
                        {
                            num++;
                        }
                    }

                    if (num > 1)
                    {
                        // The state-change message is sent for any type. Only the two listed cases
                        // also assign the soul and close panels.
                        GGameMsgProcess.GetInstance().SendMessageChangeSoulBattleState(this.cacheSoul.id);
                        switch (type)
                        {
                            case SoulListType.EXPEDITION:
                                {
                                    // Writes the soul into the box recorded in heroBoxIndex, whose
                                    // change event lets ExpeditionReadyPanel refresh that box.
                                    // Both the tip and the hero chooser are then closed.
                                    GameMain.Instance.dataPool.expeditionModel.setExpeditionHeroList(GameMain.Instance.dataPool.expeditionModel.heroBoxIndex, cacheSoul);
                                    GameTools.removeFromAllPersistent(cacheSoul.id);                                 
                                    GameTools.ClosePanelID(PANEL_ID.SoulTipPanel);
                                    GameTools.ClosePanelID(PANEL_ID.ExpeditionChooseHeroPanel); 
                                }break;
                            case SoulListType.GUILDRESDEF:
                                {
                                    Singleton<GuildModel>.Instance.curAddSoulDbId = cacheSoul.id;
                                    GGameMsgProcess.GetInstance().SendAddDefenceSoulMessage(cacheSoul.id);
                                    GameTools.removeFromAllPersistent(cacheSoul.id);                                    
                                    GameTools.ClosePanelID(PANEL_ID.SoulTipPanel);
                                    GameTools.ClosePanelID(PANEL_ID.Guild_ResDef_Choose_Hero_Panel);
                                }break;
                        }
                    }
                    else
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8104), 0f, false);
                    }
                }
                break;
            default:
                break;
        }
    }

    private void initView()
    {
        ConfigHeroVo configHero = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(cacheSoul.soulId);            

        nameLab.text = GameTools.GetErrCodeText(2145);
        starMgr.SetStar(cacheSoul.quality);
        level.text = GameTools.GetErrCodeText(8105, new string[]{cacheSoul.level.ToString()});
        heroName.text = configHero.name.ToString();
        NGUITools.ShowSoulIcon(this.heroImg,cacheSoul.soulId);
        GameTools.ShowQualityIcon(this.qualityImg, cacheSoul.quality);
        // Both sprite names come from the same BingZhongType enum name, the second with "1"
        // appended: a member named X gives "X" and "X1".
        this.bingzhongName.spriteName = ((BingZhongType)configHero.type).ToString();
        this.bingzhongType.spriteName = (BingZhongType)configHero.type + "1";
    }
}
