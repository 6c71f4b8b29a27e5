/*
 * Shows one arena opponent in a panel: avatar, head frame, name, level and a grid of unit frames,
 * all read from arenaUnit, plus a close button and a fight button. InitWidget wires the two
 * buttons once. Each OnEnable rebuilds the view, so arenaUnit has to be assigned before the panel
 * is enabled. The fight button only raises fightSignal with this panel and leaves the fight itself
 * to the subscriber.
 */
using System.Collections;
using System.Timers;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using UnityEngine;

public class BatteleScene_AreanUnitReport : PanelUnit
{
	public TowerNodeModel nodeModel;

	public Callback<BatteleScene_AreanUnitReport> fightSignal;

	public GameObject exit;

	public GameObject StarFight;

	public com.torlebex.xxjn.proto.ArenaUnit arenaUnit { get; set; }

	public override void InitWidget()
	{
		// Children are looked up by fixed paths under mRoot, so renaming or moving them in the
		// prefab breaks this lookup.
		exit = mRoot.transform.Find("bg/exit").gameObject;
		StarFight = mRoot.transform.Find("bg/StarFight").gameObject;
		UIEventListener.Get(exit).onClick += OnexitClick;
		UIEventListener.Get(StarFight).onClick += OnStarFightClick;
	}

	public override void OnEnable()
	{
		InitView();
	}

	public void OnexitClick(GameObject btn)
	{
		Hide();
	}

	public void OnStarFightClick(GameObject btn)
	{
		// With no subscriber, the fight button does nothing.
		if (fightSignal != null)
		{
			fightSignal(this);
		}
	}

	public void InitView()
	{
		GameTools.ShowSoulQIcon(mRoot.transform.Find("bg/RoleheadK/icon").GetComponent<UI2DSprite>(), arenaUnit.avatarId);
		GameTools.ShowHeadFrame(mRoot.transform.Find("bg/RoleheadK/kuang").GetComponent<UI2DSprite>(), arenaUnit.headframe);
		mRoot.transform.Find("bg/name").GetComponent<UILabel>().text = arenaUnit.name;
		mRoot.transform.Find("bg/level").GetComponent<UILabel>().text = "LV." + arenaUnit.level;
		UIGrid component = mRoot.transform.Find("bg/Grid").GetComponent<UIGrid>();
		ArrayList arrayList = new ArrayList();
		// One placeholder entry is added per unit, so the grid gets as many frames as
		// arenaUnit.unit has entries.
		for (int i = 0; i < arenaUnit.unit.Count; i++)
		{
			arrayList.Add(new object[1] { new PropertyMgr() });
		}
		string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
		// j is shared with the callback below and advances once per call, so the n-th callback
		// shows arenaUnit.unit[n]; with three units the calls read unit[0], unit[1], unit[2].
		int j = 0;
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(component, arrayList, path, 1.0f, delegate(DragItemPanel dragItemPanel)
		{
			dragItemPanel.GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Default);
			dragItemPanel.GetComponent<HeroFramePanel>().SetViewDate(arenaUnit.unit[j]);
			j++;
		}));
	}
}
