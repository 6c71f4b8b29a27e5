/*
 * Lists the current soul's skills in a drag grid and keeps the rows up to date. OnEnable registers
 * three server responses, hides the unlock popup and builds the grid. Each response then tells
 * every row's mSoulSkillDescription2 to refresh itself. A delayed call then scrolls so the first
 * row in the canRemoveLock_butNotRevmove state sits at the top.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
/// <summary>
/// <para>文件名：HeroSkillView.cs</para> 
/// <para>文件描述：魂灵技能界面</para> 
/// <para>创建时间：2016年7月18日</para> 
/// </summary>
/// <remarks>版本：V1.0</remarks> 
public class HeroSkillView : MonoBehaviour {
    public UIScrollView scrollView;
    public UIGrid grid;
    public GameObject lockSkillPanel;

    /// <summary>
    /// Looked up in the model map on every access, and soul reads through it, so both follow
    /// whatever model is current.
    /// </summary>
    public HeroDetailModel heroModel
    {
        get
        {
            return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel;
        }
    }
    public com.torlebex.xxjn.proto.CacheSoul soul
    {
        get
        {
            return heroModel.soul;
        }
    }



    void OnEnable()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_USEITEM, resp_upgradeSoul);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SOULSKILLUP, on_soulskill_up);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_UPSOULLV, RESPONSE_UPSOULLV);
        lockSkillPanel.SetActive(false);
        Create();
    }
    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_USEITEM, resp_upgradeSoul);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_SOULSKILLUP, on_soulskill_up);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_UPSOULLV, RESPONSE_UPSOULLV);
    }



    public void Create()
    {
        ConfigHeroVo configHeroVo = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(soul.soulId);
        List<string> skillIds = configHeroVo.skill_ids.Split(',').ToList();
        ArrayList array = new ArrayList();
        // The first entry carries the skill count, and the loop adds 1 to count minus 1, so ids
        // "11,12,13" give entries with 3, 1 and 2. Each entry also carries the soul's database id.
        array.Add(new object[] { soul.id, skillIds.Count });
        //数据里少一个魂技 来补上
        for (int i = 0; i < skillIds.Count-1; i++)
        {
            array.Add(new object[] { soul.id, i+1 });
        }
        JNDebugger.Debugger.Log( array.Count);
        string prePath = UI.DragItem.prePath + "/" + UI.DragItem.mSoulSkillGrid;
        // The scroll view's position is reset after each item spawns.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, array, prePath, 1f, (dragItemPanel) =>
        {
            scrollView.ResetPosition();
        },null,true));

        // Invoked by name after 0.05 seconds, reading whatever rows the grid holds at that moment.
        Invoke("CalcGridChildPosition", 0.05f);
    }

    /// <summary>
    /// 刷新魂技
    /// </summary>
    void on_soulskill_up(object obj)
    {
        // The popup opens once for each time SoulCtrl raises the flag, since the flag is cleared
        // here before the popup is shown.
        if (Singleton<SoulCtrl>.Instance.bViewLockSkill)
        {
            Singleton<SoulCtrl>.Instance.bViewLockSkill = false;
            lockSkillPanel.GetComponent<UnLockSkillPanel>().SetSkillName(Singleton<SoulCtrl>.Instance.bUnLockSkillName);
            lockSkillPanel.SetActive(true);
        }
        foreach (Transform tran in grid.transform)
        {
            tran.GetComponent<mSoulSkillDescription2>().FreshView();
        }
    }
    public void OnUpdate(RoleModel roleModel)
    {
        Create();
    }
    void RESPONSE_UPSOULLV(object obj)
    {
        foreach (Transform tran in grid.transform)
        {
            tran.GetComponent<mSoulSkillDescription2>().FreshView();
        }
    }


    void resp_upgradeSoul(object obj)
    {
        foreach (Transform tran in grid.transform)
        {
            tran.GetComponent<mSoulSkillDescription2>().FreshView();
        }
    }

    /// <summary>
    /// 统计下最近的结构的位置
    /// </summary>
    void CalcGridChildPosition()
    {
        // Stays 0 when no row is in that state, which leaves the scroll where it is.
        int m_IndexLockSkillNotRemove = 0;
        float m_CellHeight = grid.cellHeight;
        for (int i = 0; i < grid.transform.childCount; ++i)
        {
            Transform m_ChildTr = grid.transform.GetChild(i);
            mSoulSkillDescription2.CurState curState = m_ChildTr.GetComponent<mSoulSkillDescription2>().curState;
            if (mSoulSkillDescription2.CurState.canRemoveLock_butNotRevmove == curState)
            {
                m_IndexLockSkillNotRemove = i;
                break;
            }
        }

        float m_PosY = scrollView.transform.localPosition.y;
        float m_PanelY = scrollView.panel.clipOffset.y;
        float m_DraggerOffestHeight = m_IndexLockSkillNotRemove * m_CellHeight;
        // Moving the panel up and its clip offset down by the same amount scrolls the content, so
        // index 2 with cellHeight 120 shifts the view by 240.
        m_PosY += m_DraggerOffestHeight;
        m_PanelY -= m_DraggerOffestHeight;
        scrollView.transform.localPosition = new Vector3(scrollView.transform.localPosition.x, m_PosY, scrollView.transform.localPosition.z);
        scrollView.panel.clipOffset = new Vector2(scrollView.panel.clipOffset.x, m_PanelY);
    }
}
