/*
 * Shows a guild's defending heroes in the resource war and lets the player start an attack.
 * OnEnable only requests the defender list. It uses the selected guild's id, or the ready battle's
 * guild id when nothing is selected. initView draws from the public defSouls list, so that list
 * must be filled before it runs. The background switches between a smaller empty size and a larger
 * filled size.
 */
using UnityEngine;
using System.Collections;

public class GuildResWarDefPanel : MonoBehaviour
{
    /// <summary>
    /// The smaller size goes with no defenders and the empty notice; the larger one goes with the
    /// hero grid.
    /// </summary>
    private static readonly UnityEngine.Vector2 minPanelVec = new UnityEngine.Vector2(500f,530f);
    private static readonly UnityEngine.Vector2 maxPanelVec = new UnityEngine.Vector2(680f,640f);
    private const int maxNumARow = 4;
    public GameObject bg;
    public GameObject startBtn;
    public GameObject backBtn;
    public GameObject noDefSoul;
    public System.Collections.Generic.List<com.torlebex.xxjn.proto.DefenceSoul> defSouls;
    public UIGrid heroGrid;
    void Awake() 
    {
        UIEventListener.Get(startBtn).onClick += BtnClick;
        UIEventListener.Get(backBtn).onClick += BtnClick;
    }

    void OnEnable() 
    {
        if (Singleton<GuildModel>.Instance.curSelectmodel == null)
        {
            if (Singleton<GuildModel>.Instance.readyBattleInfo != null && Singleton<GuildModel>.Instance.readyBattleInfo.guild_id > 0L)
            {
                Core.GGameMsgProcess.GetInstance().SendGetDefenceSoulMessage(Singleton<GuildModel>.Instance.readyBattleInfo.guild_id);
            }
        }
        else if (Singleton<GuildModel>.Instance.curSelectmodel.id > 0L)
        {
            Core.GGameMsgProcess.GetInstance().SendGetDefenceSoulMessage(Singleton<GuildModel>.Instance.curSelectmodel.id);
        }
    }
    
    public void initView() 
    {
        // The start button is hidden when no guild with a positive id is selected.
        if (Singleton<GuildModel>.Instance.curSelectmodel == null || Singleton<GuildModel>.Instance.curSelectmodel.id <= 0L)
        {
            startBtn.SetActive(false);
        }
        if (defSouls == null || defSouls.Count <= 0)
        {
            bg.GetComponent<UIWidget>().width = (int)minPanelVec.x;
            bg.GetComponent<UIWidget>().height = (int)minPanelVec.y;
            noDefSoul.SetActive(true);
            return;
        }

        bg.GetComponent<UIWidget>().width = (int)maxPanelVec.x;
        bg.GetComponent<UIWidget>().height = (int)maxPanelVec.y;
        noDefSoul.SetActive(false);
        string resPath = UI.DragItem.prePath+"/"+ UI.DragItem.GuildResWarDefItem;
        // defSouls is split into arrays using maxNumARow, and each array is copied into its own
        // list, so every spawned grid item receives one list.
        com.torlebex.xxjn.proto.DefenceSoul[][] sharedHeroInfo = com.lorlatra.battlemodule.Util.SpliteToArrays_CertainCols<com.torlebex.xxjn.proto.DefenceSoul>(defSouls.ToArray(), maxNumARow);
        System.Collections.Generic.List<com.torlebex.xxjn.proto.DefenceSoul>[] shareCacheSouls = null;
        System.Collections.ArrayList aList = new System.Collections.ArrayList();
        if (sharedHeroInfo != null)
        {
            shareCacheSouls = new System.Collections.Generic.List<com.torlebex.xxjn.proto.DefenceSoul>[sharedHeroInfo.Length];
            for (int i = 0; i < shareCacheSouls.Length; i++)
            {
                shareCacheSouls[i] = new System.Collections.Generic.List<com.torlebex.xxjn.proto.DefenceSoul>();
                for (int index = 0; index < sharedHeroInfo[i].Length; index++)
                {
                    shareCacheSouls[i].Add(sharedHeroInfo[i][index]);
                }
            }
            foreach (System.Collections.Generic.List<com.torlebex.xxjn.proto.DefenceSoul> listSounds in shareCacheSouls)
            {
                aList.Add(listSounds);
            }
        }
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(heroGrid, aList, resPath, 1, null, null, true));
    }

    public void BtnClick(GameObject obj) 
    {
        switch (obj.name)
        {
            case "backBtn":
                Singleton<GuildManager>.Instance.closeResWarDefPanel();
                break;
            case "sponsorAttBtn":
                // An attack needs can_attack on the main resource war info and a selected guild id
                // above 0. isCaptain is set before the ready battle message is sent. Without
                // can_attack, the tip for text 2169 appears.
                if(GameMain.Instance.dataPool.mGuildManager.mGuildModel.mainResWarInfo.can_attack)
                {
                    if (Singleton<GuildModel>.Instance.curSelectmodel.id > 0L)
                    {
                        Singleton<GuildModel>.Instance.isCaptain = true;
                        Core.GGameMsgProcess.GetInstance().SendReadyBattleMessage(Singleton<GuildModel>.Instance.curSelectmodel.id);
                    }
                }else
                {
                    GameTools.CreateTip(2169);
                }
                break;
        }
    }
}
