/*
 * Runs the guild-creation screen. The player picks an emblem from a paged row of five slots,
 * cycles a preview frame level and enters a name; the create button checks level, gold, diamonds
 * and the name before sending the request. OnEnable fills the slot list, resets paging and frame
 * level, then InitView loads the costs and the first emblem page. Each slot keeps its emblem id
 * and slot index on a GuildGetEmblemId component, and the click handler reads these back to update
 * the preview and highlight. OnDisable releases the asset bundles that InitView recorded and
 * clears the sprite references.
 */
using System.Collections.Generic;
using CyraNia;
using CyraNia.Resource;
using Core;
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;

using com.lorlatra.battlemodule;
using DG.Tweening;

public class CreateGuildPanel : PanelUnit
{
    /// <summary>
    /// The clickable emblem slots, filled from sprite[0..4] on enable. Its count is the page size
    /// used by the paging math.
    /// </summary>
    public List<UI2DSprite> spr2DEmblemList = new List<UI2DSprite>();
    public UI2DSprite spr2DEmblemMyself{get{return basePanel.sprite[5];}}
    public UI2DSprite spr2DFrameMyself{get{return basePanel.sprite[6];}}
    public UI2DSprite spr2DBG{get{return basePanel.sprite[7];}}
    /// <summary>
    /// Assets loaded while the panel is open. OnDisable releases each bundle and clears the list,
    /// so every load added here is released there.
    /// </summary>
    public List<ResourceUnit> listReleaseAssetBundle = new List<ResourceUnit>();
    /// <summary>
    /// The emblem chosen for creation. 0 means none has been picked yet, and the create button
    /// refuses to send.
    /// </summary>
    public int emblemId = 0;
    /// <summary>
    /// Page counter for the emblem row. ResetUnionEmblem advances it and OnEnable resets it to 0,
    /// so each open starts with emblems 1 to 5.
    /// </summary>
    public int emblemClickNums = 0;
    /// <summary>
    /// Level whose frame is previewed. Right_btn and Left_btn cycle it through 1 to the frame pool
    /// count.
    /// </summary>
    public int frameLevel;
    /// <summary>
    /// Slots per page, copied from spr2DEmblemList.Count on enable. A zero value would make the
    /// paging modulo throw.
    /// </summary>
    public int emblemChoseCount = 0;
    public override void OnEnable()
    {
        // Listeners are added on every enable and never removed; the panel is not resident, so
        // each reopen loads new buttons and each holds one handler.
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += BtnClick;
        }
        
        // show emblem list
        spr2DEmblemList.Clear();
        // Only sprite[0..4] are emblem slots. Sprites 5 to 7 are the preview emblem, the preview
        // frame and the background.
        var length = 5;
        for (var i = 0; i < length; i++)
        {
            spr2DEmblemList.Add(basePanel.sprite[i]);
            UIEventListener.Get(basePanel.sprite[i].gameObject).onClick += BtnClickEmblem;
        }
        emblemClickNums = 0;
        // Set after the list is filled and before InitView, because ShowUnionLevelFrame divides by
        // this count and indexes the list.
        emblemChoseCount = spr2DEmblemList.Count;
        // The frame preview must be reset to level 1 before ShowFrameMyself reads it.
        frameLevel = 1;
        ShowFrameMyself();
        InitView();
        // No slot starts highlighted; a highlight appears only after a slot is clicked.
        HidePressSprite();
    }

    public override void OnDisable()
    {
        spr2DBG.sprite2D = null;
        for (var i = 0; i < listReleaseAssetBundle.Count; i++)
        {
            // Releases, by bundle name, each asset that InitView loaded. The list is then cleared
            // so a later enable starts empty.
            var result = UnitySingleton<ResourcesManager>.Instance.ReleaseAssetBundle(listReleaseAssetBundle[i].AssetBundleName);
            Debugger.Log("-- silent -- release assetbundleName  expedition   ===== " + listReleaseAssetBundle[i].AssetBundleName);
            Debugger.Log("-- silent -- release assetbundleName is expedition ===== " + result + "");
        }
        listReleaseAssetBundle.Clear();
        
        // clear emblem sprites
        
        for (var i = 0; i < spr2DEmblemList.Count; i++)
        {
            spr2DEmblemList[i].sprite2D = null;
        }
        spr2DEmblemList.Clear();
        spr2DEmblemMyself.sprite2D = null;
        spr2DFrameMyself.sprite2D = null;
    }
    
    public void InitView()
    {
        // The same three limits are read again in BtnClick. Here they only fill labels 0 to 2, and
        // the reset cost is substituted into text 3176.
        CfgConstVo level_cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_CREATE_LIMIT_LEVEL);
        CfgConstVo gold_cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_CREATE_LIMIT_GOLD);
        CfgConstVo cost_cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_CREATE_LIMIT_DIAMOND);
        CfgConstVo reset_emblem_cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.RESET_UNION_EMBLEM_COST_DIAMOND);
        basePanel.label[0].text = level_cfg.value.ToString();
        basePanel.label[1].text = gold_cfg.value.ToString();
        basePanel.label[2].text = cost_cfg.value.ToString();
        basePanel.label[3].text = GameTools.GetErrCodeText(3176, new string[] { reset_emblem_cfg.value.ToString() });

	    // The loaded unit is kept in listReleaseAssetBundle so OnDisable can release its bundle.
	    ResourceUnit iconResource = UnitySingleton<ResourcesManager>.Instance.loadIcon(ResourcePath.Icon.chapterBgPicprePath, "map7");
		spr2DBG.sprite2D = iconResource.Asset as Sprite;
		listReleaseAssetBundle.Add(iconResource);
        
        //show emblem list
        ShowUnionLevelFrame();
    }

    // show emblem list
    private void ShowUnionLevelFrame()
    {
        // Shows page emblemClickNums of the emblem pool in the slots and wraps to emblem 1 when
        // the page runs past the end. startIndex is the first zero-based emblem, endIndex is how
        // many emblems remain from there, and sumNums is how many slots must be filled from the
        // start of the pool. An empty pool makes the modulo throw.
        var emblemNums = GameMain.Instance.staticDataPool.configUnionEmblemPool.GetList().Count;
        var startIndex = (emblemClickNums * emblemChoseCount) % emblemNums;
        var endIndex = emblemNums - startIndex;
        //show sprite2D from startIndex to endIndex
        var realEndIndex = (endIndex < emblemChoseCount) ? emblemNums : startIndex + emblemChoseCount;
        // Zero or negative when the page fits before the end of the pool, which skips the second
        // loop.
        var sumNums = emblemChoseCount - endIndex;
        for (var i = startIndex; i < realEndIndex; i++)
        {
            // Emblem ids are 1-based, so zero-based position i shows id i+1. The slot is i modulo
            // the page size.
            ShowEmblemSprite(i+1, spr2DEmblemList[i % emblemChoseCount], i % emblemChoseCount);
        }
        for (var i = 0; i < sumNums; i++)
        {
            // The wrapped part restarts at id 1 and continues in the slots after the last one the
            // first loop filled.
            ShowEmblemSprite(i+1, spr2DEmblemList[(endIndex + i) % emblemChoseCount], (endIndex + i) % emblemChoseCount);
        }
    }

    // show emblem sprite
    private void ShowEmblemSprite(int id, UI2DSprite emblemSprite2D, int index = -1)
    {
        // Looks up the emblem config by id, draws its icon on the given sprite, and writes the id
        // and slot index to that sprite's GuildGetEmblemId, so the component must be present.
        // Index -1 marks a sprite that is not a selectable slot, such as the preview.
        CfgUnionEmblemVo emblemvo = GameMain.Instance.staticDataPool.configUnionEmblemPool.GetStaticDataVo(id);
        GameTools.ShowGuildEmblemIcon(emblemSprite2D, emblemvo.icon.ToString());
        GuildGetEmblemId ngD = emblemSprite2D.GetComponent<GuildGetEmblemId>();
        ngD.emblemId = id;
        ngD.emblemIndex = index;
    }

    private void BtnClickEmblem(GameObject go)
    {
        // Reads back the id and slot index that ShowEmblemSprite stored. The preview is redrawn
        // with index -1.
        GuildGetEmblemId ngD = go.GetComponent<GuildGetEmblemId>();
        emblemId = ngD.emblemId;
        ShowEmblemSprite(emblemId, spr2DEmblemMyself);
        // All highlights are hidden before the clicked slot's highlight is shown, so at most one
        // stays on.
        HidePressSprite();
        basePanel.normal_sprite[ngD.emblemIndex].gameObject.SetActive(true);
    }
    
    private void HidePressSprite()
    {
        for (int i = 0; i < basePanel.normal_sprite.Length; i++)
        {
            basePanel.normal_sprite[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Moves to the next emblem page and clears the highlights. emblemId and the preview keep the
    /// earlier pick. The reset button in BtnClick only sends a request and does not call this
    /// method.
    /// </summary>
    public void ResetUnionEmblem()
    {
        emblemClickNums += 1;
        ShowUnionLevelFrame();
        HidePressSprite();
    }
    
    private void ShowFrameMyself()
    {
        // frameLevel is used directly as the config id. The previewed frame is not sent with the
        // create request.
        CfgUnionLevelFrameVo framevo = GameMain.Instance.staticDataPool.configUnionLevelFramePool.GetStaticDataVo(frameLevel);
        GameTools.ShowGuildEmblemIcon(spr2DFrameMyself, framevo.icon);
        basePanel.label[4].text = GameTools.GetErrCodeText(3179, new string[] { framevo.level.ToString() });
    }

    public void BtnClick(GameObject obj)
    {
        string name = obj.name;
        switch (name)
        {
            case "chuangjian":
                // Checks run in this order: emblem, level, gold, diamonds, name, banned words. The
                // first failure shows its own message and nothing is sent.
                if (emblemId == 0) {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3180), 0f, false);
                    return;
                }
                var level_cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_CREATE_LIMIT_LEVEL);
                var gold_cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_CREATE_LIMIT_GOLD);
                var cost_cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_CREATE_LIMIT_DIAMOND);
                if (GameMain.Instance.dataPool.roleInfo.level >= level_cfg.value)
                {
                    if (GameMain.Instance.dataPool.roleInfo.gold >= gold_cfg.value)
                    {
                        if (GameMain.Instance.dataPool.roleInfo.diamond >= cost_cfg.value)
                        {
                            if (basePanel.inputs[0].value != string.Empty)
                            {
                                if (!Singleton<StaticDataPool>.Instance.configMaskWordPool.GetInMaskWordBeing(basePanel.inputs[0].value))
                                {
                                   // Only the name and emblemId go to the server.
                                   GGameMsgProcess.GetInstance().SendCreateGuildMessage(basePanel.inputs[0].value,emblemId);
                                }
                                else
                                {
                                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2046), 0f, false);
                                }
                            }
                            else
                            {
                                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2047), 0f, false);
                            }
                        }
                        else
                        {
                            // A diamond shortage opens a confirm panel wired to
                            // GameTools.buyDiamond instead of a plain tip.
                            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), new CallBackFunctionWithObject(GameTools.buyDiamond));
                        }
                    }
                    else
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(15), 0f, false);
                    }
                }
                else
                {
                    // The required level is substituted into text 2048.
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2048), new string[] { level_cfg.value.ToString() }), 0f, false);
                }
                break;
            case "quxiao":
                GameTools.ClosePanelID(PANEL_ID.Guild_Create_Panel);
                break;
            case "btn_reset_emblem":
                var reset_emblem_cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.RESET_UNION_EMBLEM_COST_DIAMOND);
                // Only diamonds are checked here. The request is sent, and paging is left to
                // ResetUnionEmblem.
                if (GameMain.Instance.dataPool.roleInfo.diamond >= reset_emblem_cfg.value)
                {
                    GGameMsgProcess.GetInstance().SendResetUnionEmblem();
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), new CallBackFunctionWithObject(GameTools.buyDiamond));
                }
                break;
            case "Right_btn":
                // Wraps at both ends: with 4 frame levels, Right from 4 goes to 1 and Left from 1
                // goes to 4.
                frameLevel = frameLevel < GameMain.Instance.staticDataPool.configUnionLevelFramePool._datapool.Count
                     ? frameLevel + 1 : 1;
                ShowFrameMyself();
                break;
            case "Left_btn":
                frameLevel = frameLevel > 1 ? frameLevel - 1 : GameMain.Instance.staticDataPool.configUnionLevelFramePool._datapool.Count;
                ShowFrameMyself();
                break;
           
        }
    }
}
