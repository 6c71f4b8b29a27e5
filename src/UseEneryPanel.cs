/*
 * Lets the player use one of three energy-potion items or buy energy with diamonds. On start it
 * copies the potion stacks from the shared item pool into energyItems, shows their counts, and
 * wires every button to BtnsOnClick. A potion click sends a UseEnergyPacket. The server reply
 * arrives through the RESPONSE_USEENERGY listener, which is registered only while the panel is
 * enabled. A successful reply re-reads the counts and broadcasts the restored energy.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class UseEneryPanel : MonoBehaviour {
	public GameObject[] btns;
    [Header("label数组，添加有顺序，规则: 小中大 体力药剂 数量")]
	public UILabel[] labEnerys;
    /// <summary>
    /// Indexed by itemId minus 12501: item 12501 goes to index 0, 12502 to 1 and 12503 to 2, so
    /// this order must match labEnerys.
    /// </summary>
    private CacheItem[] energyItems;
    private int numEveryUseEnergy = 1;//每次使用体力

	void OnEnable(){
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_USEENERGY, this.ResultUseEnergy);
	}

	void OnDisable(){
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_USEENERGY, this.ResultUseEnergy);
    }

	// Use this for initialization
	void Start () {
		this.InitBtnsOnClick ();
        this.InitView();
	}

	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// 初始化按钮onclick
    /// </summary>
	private void InitBtnsOnClick(){
		for(int i=0; i<this.btns.Length; i++){
			UIEventListener.Get(btns[i]).onClick += this.BtnsOnClick;
		}
	}
    /// <summary>
    /// 初始化面板控件
    /// </summary>
    private void InitView() {
        this.InitEnergyItems(); //初始化三个体力丹对象
        this.InitLabEnergyNum();
    }
    /// <summary>
    /// 初始化体力丹对象
    /// </summary>
    private void InitEnergyItems() {
        // Each slot starts as a placeholder with num 0, so a potion the player lacks shows 0 and
        // makes UseEnergyItem report that no item is available.
        this.energyItems = new CacheItem[this.labEnerys.Length];
        for (int i = 0; i < this.energyItems.Length; i++) {
            CacheItem item = new CacheItem();
            item.num = 0;
            this.energyItems[i] = item;
        }
        foreach (var item in GameMain.Instance.dataPool.itemsDic.Values) {
            if (item.itemId == 12503 || item.itemId == 12502 || item.itemId == 12501) {
                if (item.num > 0) {
                    // Example: an item with itemId 12502 and num 4 lands at index 1, and that
                    // label shows 4. Stacks with num 0 keep the placeholder, and if several pool
                    // entries share an itemId, the last one seen wins.
                    this.energyItems[item.itemId - 12501] = item;
                }
            }
        }
    }
    /// <summary>
    /// 初始化显示体力丹的数量
    /// </summary>
    private void InitLabEnergyNum() {
        for (int i = 0; i < this.labEnerys.Length; i++) {
            this.labEnerys[i].text = this.energyItems[i].num.ToString();
        }
    }
    private void BtnsOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "smallEnery": //小体力药剂
                this.UseEnergyItem(EnergyId.SmallEnergy);
                break;
            case "middleEnery": //中体力药剂
                this.UseEnergyItem(EnergyId.MiddleEnergy);
                break;
            case "bigEnery": //大体力药剂
                this.UseEnergyItem(EnergyId.BigEnergy);
                break;
            case "buyBtnBg": //购买
                GameTools.BuyEnergyByDiamond();
                this.CloseThisPanel();
                break;
            case "cancelBtnBg": //取消
                this.CloseThisPanel();
                break;
        }
    }

    private void UseEnergyItem(EnergyId energyId) {
        // The EnergyId value is treated as an item id and shifted by the same 12501 offset that
        // InitEnergyItems uses.
        int index = (int)energyId - 12501;
        if (this.energyItems[index].num > 0) {
            // Sends the stack's own id rather than the item type id, and always uses one potion
            // per click.
            this.SendUseEnergy(this.energyItems[index].id, this.numEveryUseEnergy);
        } else {
            //“暂无相应道具，去闯关获取”
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3042));
        }   
    }

    /// <summary>
    /// 使用体力包
    /// </summary>
    /// <param name="dbId">背包中的ID</param>
    /// <param name="num">数量</param>
    public void SendUseEnergy(long dbId, int num)
    {
		UseEnergyPacket packet = new UseEnergyPacket ();
		packet.data.id = dbId;
		packet.data.num = num;
		GameMain.Instance.Send (packet);
    }
    /// <summary>
    /// 返回使用体力包结果
    /// </summary>
    /// <param name="obj"></param>
    private void ResultUseEnergy(object obj)
    {
        byte[] buffer = (byte[])obj;
        System.IO.Stream stream = new System.IO.MemoryStream(buffer);
        UseEnergyDrugResponse response = ProtoBuf.Serializer.Deserialize<UseEnergyDrugResponse>(stream);
        // A nonzero result shows no message and leaves the view unchanged.
        if (response.result == 0)
        {
            // 恢复{0}体力
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3043, response.reward.energy.ToString()));
            // Counts are re-read from the shared item pool rather than decremented here.
            this.InitView();
            Messenger.Broadcast<int>(NotiConst.gameModel_BuyEnergy, response.reward.energy);
            Messenger.Broadcast(NotiConst.gameModel_energy_change_ruby_signal);
        }
    }
    /// <summary>
    /// 关闭这个面板
    /// </summary>
    private void CloseThisPanel()
    {
        GameObject.Destroy(this.gameObject);
    }
}
