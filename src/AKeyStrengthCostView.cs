/*
 * Previews the gold and materials a one-key strengthen would spend on the current hero's equipped
 * items by simulating upgrades one level at a time against owned stock and gold. On enable, and
 * after each stone-exchange response, it resets the running totals, restores the last chosen
 * exchange tab, copies the equipped items and runs the recursive simulation, which ends by filling
 * the gold label and material slots. Confirm stores each slot's current level in SoulCtrl, sends
 * the strengthen request and hides the view; cancel only hides it. The four exchange tabs store a
 * chosen item and exchange type in the shared package model, and the exchange button reads them to
 * open the exchange panel.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn;
using com.torlebex.xxjn.proto;
using System.Linq;
using Core;

/// <summary>
/// Working copy of one equipped item's id and level. strengthCost raises equipLevel on these copies
/// as it simulates, so the hero's own equipment data is left untouched.
/// </summary>
public class EquipStrengthData
{
	public bool hasEquip = false;
	public int equipId = 0;
	public int equipLevel = 0;
}

public class AKeyStrengthCostView : MonoBehaviour {

	public UILabel goldLab;
	public GameObject[] materialViews;
	public GameObject sureBtn;
	public GameObject cancleBtn;
    public UIGrid grid;
	
	/// <summary>
	/// Running count of each material, keyed by item id, that the simulated upgrades have used so
	/// far; costGold is the matching gold total. Both must be cleared before each run, because
	/// strengthCost only adds to them.
	/// </summary>
	Dictionary<int, int> costDic = new Dictionary<int, int>();
	int costGold = 0;

    public GameObject goExchangeBtn;
    public GameObject goExchange1;
    public GameObject goExchange2;
    public GameObject goExchange3;
    public GameObject goExchange4;
    public UISprite sprExchange1;
    public UISprite sprExchange2;
    public UISprite sprExchange3;
    public UISprite sprExchange4;
    public ExchangeType echangeType;

    /// <summary>
    /// Looked up from the facade's model map on every access; the as cast yields null if the entry
    /// is not a HeroDetailModel.
    /// </summary>
    public HeroDetailModel heroModel { get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; } }
	// Use this for initialization
	void Start () {
		// Handlers are attached in Start, which Unity runs once per object, so re-enabling the
		// view does not add them a second time.
		UIEventListener.Get (sureBtn).onClick += BtnClick;
		UIEventListener.Get (cancleBtn).onClick += BtnClick;
        UIEventListener.Get(goExchangeBtn).onClick += BtnExchange;
        UIEventListener.Get(goExchange1).onClick += BtnExchange1;
        UIEventListener.Get(goExchange2).onClick += BtnExchange2;
        UIEventListener.Get(goExchange3).onClick += BtnExchange3;
        UIEventListener.Get(goExchange4).onClick += BtnExchange4;


	}

    void OnEnable()
    {
        // Added here and removed in OnDisable, so a stone exchange response recomputes the preview
        // only while the view is shown.
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_EQUIPSTONEEXCHAGE, RefreshInitView);
        costGold = 0;
		costDic.Clear ();
		initView ();
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_EQUIPSTONEEXCHAGE, RefreshInitView);
    }

    /// <summary>
    /// A stone exchange changes the owned materials, so the totals are reset and the whole preview
    /// is computed again.
    /// </summary>
    void RefreshInitView(object param)
    {
        costGold = 0;
        costDic.Clear();
        initView();
    }
    // Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// 初始化
	/// </summary>
	public void initView()
	{
        // Restores the tab index stored in the package model by the last tab click. Any index
        // other than 1 to 4 leaves the tab sprites and the stored exchange item as they were.
        switch (GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex)
        {
            case 1:
                BtnExchange1(null);
                break;
            case 2:
                BtnExchange2(null);
                break;
            case 3:
                BtnExchange3(null);
                break;
            case 4:
                BtnExchange4(null);
                break;
            default:
                break;
        }
        // Only slots that hold an item are simulated; empty slots add nothing to the cost.
        List<EquipStrengthData> equipDataItms = new List<EquipStrengthData>();
        foreach (mSoulEquipItemModel item in heroModel.equipDetails)
        {
            if (item.hasEquip)
            {
                equipDataItms.Add(new EquipStrengthData() { hasEquip = item.hasEquip, equipId = item.item.itemId, equipLevel = item.item.level });
            }
        }
		strengthCost (equipDataItms);
	}

    /// <summary>
    /// Each tab button stores its index and a cached item looked up by a fixed id in the shared
    /// package model, sets the exchange type, and shows only its own highlight sprite. Tab 2 uses
    /// the same item id as tab 3, but with Resolve instead of Compose.
    /// </summary>
    private void BtnExchange4(GameObject go)
    {
        GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex = 4;
        GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId(23503);
        echangeType = ExchangeType.Resolve;
        sprExchange1.gameObject.SetActive(false);
        sprExchange2.gameObject.SetActive(false);
        sprExchange3.gameObject.SetActive(false);
        sprExchange4.gameObject.SetActive(true);

    }
    private void BtnExchange3(GameObject go)
    {
        GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex = 3;
        GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId(23302);
        echangeType = ExchangeType.Compose;
        sprExchange1.gameObject.SetActive(false);
        sprExchange2.gameObject.SetActive(false);
        sprExchange3.gameObject.SetActive(true);
        sprExchange4.gameObject.SetActive(false);


    }
    private void BtnExchange2(GameObject go)
    {
        GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex = 2;
        GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId(23302);
        echangeType = ExchangeType.Resolve;
        sprExchange1.gameObject.SetActive(false);
        sprExchange2.gameObject.SetActive(true);
        sprExchange3.gameObject.SetActive(false);
        sprExchange4.gameObject.SetActive(false);

    }
    private void BtnExchange1(GameObject go)
    {
        GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex = 1;
        GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId(23101);
        echangeType = ExchangeType.Compose;
        sprExchange1.gameObject.SetActive(true);
        sprExchange2.gameObject.SetActive(false);
        sprExchange3.gameObject.SetActive(false);
        sprExchange4.gameObject.SetActive(false);

    }
    private void BtnExchange(GameObject go)
    {
        // When no tab has stored an item, a tip is shown instead of opening the panel.
        if (GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul == null)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3236), 0f, false);
            return;
        }
        GameTools.OpenPanelID(PANEL_ID.MainScene_StrongFossilExchangePanel, null);
        // The panel component is fetched after the panel is opened. type must be set before
        // InitDataBySoul so the panel starts in the chosen Compose or Resolve mode.
        StrongFossilExchangePanel fabctl = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_StrongFossilExchangePanel].mRoot.GetComponent<StrongFossilExchangePanel>();
        fabctl.type = echangeType;
        fabctl.InitDataBySoul();
    }
	/// <summary>
	/// 计算一键强化的消耗
	/// </summary>
	/// <returns>The cost.</returns>
	public void strengthCost(List<EquipStrengthData> equipList)
	{
		// Picks the item with the lowest level. Scanning backwards, an earlier item replaces the
		// pick only when it is strictly lower, so ties keep the later one: levels [5, 3, 3] pick
		// index 2. An empty list leaves index at -1.
		int index = -1;
		for(int i=equipList.Count-1;i>=0;i--)
		{
			index = index > -1 && equipList[i].equipLevel >= equipList[index].equipLevel ? index : i;
		}

		if(index != -1)
		{
			//计算当前玩家强化装备能达到的级别
			CfgConstVo cfgVoLimit = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo( ConstForClient.EQUIP_MAX_LEVEL );
			ConfigItemVo itemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(equipList[index].equipId);
			
			//未达强化等级上限  && 未达装备品质等级上限
			if( equipList[index].equipLevel < cfgVoLimit.value && equipList[index].equipLevel < SystemDataContant.curEquipLevelLimit)
			{
				// Config for the next level, keyed by the item's quality, its type and the target
				// level.
				CfgEquipStrenthVo cfgVo = 
					GameMain.Instance.staticDataPool.configEquipStrenthPool.GetEquipStrenthVo(itemVo.quality, itemVo.type, ( equipList[index].equipLevel + 1));

				//取出包裹中物品升级材料数量
				CacheItem item =  GameMain.Instance.dataPool.packageModel.GetItemByItemId(cfgVo.costId);
				int costNum = item != null ? item.num : 0 ;
				// itemNum and goldCost are running totals that include earlier steps, so ownership
				// is checked against everything the plan has used. Example: with 10 stones owned
				// at 4 per step, the first two steps need 4 and 8 and pass; the third needs 12 and
				// removes the item.
				int itemNum = !costDic.ContainsKey(cfgVo.costId) ? cfgVo.costNum : costDic[cfgVo.costId] + cfgVo.costNum;
				int goldCost = costGold + cfgVo.singleCost;

				//进一阶强化扣除材料 金币够多且升级原材料不超过玩家拥有数
				if( costNum >= itemNum && Singleton<DataPool>.Instance.roleInfo.gold >=  goldCost )
				{
					costDic[cfgVo.costId] = itemNum;
					costGold = goldCost;
					// Raising the copy's level lets the next call pick whichever item is now
					// lowest, so upgrades spread evenly across the equipment.
					equipList[index].equipLevel++;
				}
				else
				{
					//金币 或者 升级物品不足 清除引用
					equipList.RemoveAt(index);
				}
			}
			else
			{
				//装备强化至最强化等级 且无法获得提升 清除引用
				equipList.RemoveAt(index);
			}

			//重复计算  
			if(equipList.Count > 0)
			{
				// Each call settles one step, so recursion depth equals the number of upgrade
				// steps plus removed items. The cost is shown once the list is empty.
				strengthCost(equipList);
			}
			else
			{
				//显示装备强化所需 看需求比如强化石占位  强化主材料占位   金币占位
				showCostData();
			}

			// Without this return, showCostData would run again in every call as the recursion
			// unwinds.
			return;
		}

		//显示装备强化所需 看需求比如强化石占位  强化主材料占位   金币占位
		showCostData();
	}

	/// <summary>
	/// 更新UI
	/// </summary>
	public void showCostData()
	{
		goldLab.text = costGold.ToString ();
		// Materials fill materialViews in dictionary order. More distinct materials than views
		// would overrun the array. Views left over from an earlier run are hidden.
		List<int> itemIds = costDic.Keys.ToList();
		for(int i = 0 ; i < itemIds.Count ; i ++)
		{
			ConfigItemVo itemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(itemIds[i]);
			CacheItem itemp =  GameMain.Instance.dataPool.packageModel.GetItemByItemId(itemIds[i]);
			materialViews[i].transform.Find("name").GetComponent<UILabel>().text = itemVo.name;
			
			UILabel numLab = materialViews[i].transform.Find("num").GetComponent<UILabel>();
			// The num label shows the planned total need. The item cell gets the owned count, or 0
			// when the package lacks the item.
			int curNum = costDic[itemIds[i]];
			numLab.text = curNum.ToString();
            materialViews[i].transform.Find("DropItemGridTiny").GetComponent<BoxItemGrid>().InitModel(new object[] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = itemIds[i], num = ( itemp != null ? itemp.num : 0 ) } });
			materialViews[i].SetActive(true);
		}
		for(int i = itemIds.Count ; i < materialViews.Length ; i ++)
		{
			materialViews[i].SetActive(false);
		}
        // Lays out the slots now active; repositionNow also asks the grid to lay out again on its
        // next update.
        grid.Reposition();
        grid.repositionNow = true;
	}

    /// <summary>
    /// Maps a button object's name to an action. It is built once and shared by all instances;
    /// clicks from objects with other names do nothing.
    /// </summary>
    static Dictionary<string,int> arb;
    private void BtnClick( GameObject goObj )
    {
        if ( arb == null )
        {
            arb = new Dictionary<string,int>(2);
            arb.Add("OkB",0);
            arb.Add("CancelB",1);
        }
        int num;
        if( arb.TryGetValue( goObj.name, out num ) == true )
        {
            switch( num )
            {
                case 0:
                    // Records each slot's current level before the request is sent, using 0 for an
                    // empty slot, so there is one entry per equip slot in slot order.
                    Singleton<SoulCtrl>.Instance.oldEquipDetails.Clear();
                    for(int i = 0; i< heroModel.equipDetails.Length; i++)
                    {
                        if(heroModel.equipDetails[i].hasEquip)
                            Singleton<SoulCtrl>.Instance.oldEquipDetails.Add(heroModel.equipDetails[i].item.level);
                        else
                            Singleton<SoulCtrl>.Instance.oldEquipDetails.Add(0);
                    }
                    // Only the hero id is sent; the view hides at once without waiting for a
                    // reply.
                    Core.GGameMsgProcess.GetInstance().SendOneKeyStrengthenPacket(heroModel.soul.id);
					
                    this.gameObject.SetActive( false );
                    break;
                case 1:
                    this.gameObject.SetActive( false );
                    break;
                default:
                    break;
            }
        }
    }
}
