/*
 * Lets the player compose strong fossils into a higher item or break them down into a lower one.
 * InitData or InitDataBySoul reads the selected stack, picks the target item by quality and
 * exchange type, and derives a step and a ratio from the two sell prices. Buttons and the slider
 * then move currUseNum, which scrollChange snaps to a multiple of the step, clamps to the owned
 * count, and shows in the cost and result labels. The exchange button sends an
 * EquipStoneTransformPacket. The response listener, live only while the panel is enabled, shows a
 * tip and closes the panel on result 0. One of the two Init methods has to run before any input,
 * since they fill every field the rest reads.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
using System;
using com.torlebex.xxjn.proto;


public class StrongFossilExchangePanel: MonoBehaviour {
    /// <summary>
    /// Compose takes the compose branch everywhere in this panel; any other value takes the
    /// breakdown branch.
    /// </summary>
    public ExchangeType type;

    /// <summary>
    /// BtnOnClick chooses its action by each button's GameObject name, so a renamed button in the
    /// scene matches no case and does nothing.
    /// </summary>
    public GameObject[] btns;
    public UISlider slider;
    public UILabel labExchangeRatio;
    public UILabel labCostDrawNum;
    public UILabel labTotalItemNum;
    public GameObject exchangeItemL;
    public GameObject exchangeItemR;

    /// <summary>
    /// Upper bound for currUseNum, set from the owned count of the selected stack.
    /// </summary>
    private int currMaxUseNum;
    /// <summary>
    /// Both the lower bound and the step for currUseNum: the exchange ratio when composing, 1 when
    /// breaking down.
    /// </summary>
    private int currMinUseNum;
    private int currUseNum;

    private CacheItem curSelectItem;
    private ConfigItemVo curSelectItemVo;
    private ConfigItemVo exchangeItemVo;
    /// <summary>
    /// Integer quotient of the higher sell price over the lower, so composing turns this many
    /// source items into one and breaking down turns one into this many.
    /// </summary>
    private int exchangeRatio;

    /// <summary>
    /// Click and slider hooks are added once per component lifetime, while the network listener
    /// follows OnEnable/OnDisable so responses are handled only while the panel is shown.
    /// </summary>
    void Awake() {
        for (int i = 0; i < btns.Length; i++) {
            UIEventListener.Get(btns[i]).onClick += BtnOnClick;
        }

        EventDelegate.Add(slider.onChange, SliderScrollChange);
    }

    void OnEnable() {
        OnAddListener();
    }

    void OnDisable() {
        OnRemoveListener();
    }

    void OnAddListener() {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_EQUIPSTONEEXCHAGE, OnResponseUseDrawItem);
    }

    void OnRemoveListener() {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_EQUIPSTONEEXCHAGE, OnResponseUseDrawItem);
    }

    /// <summary>
    /// Reads strongFossilTabSelect from the package model; when it is null nothing is reset and the
    /// previous fields stay as they were.
    /// </summary>
    public void InitData() {
        curSelectItem = GameMain.Instance.dataPool.packageModel.strongFossilTabSelect;
        if (curSelectItem != null) {
            curSelectItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(curSelectItem.itemId);
            // Compose accepts quality 1 or 3 and breakdown accepts 5 or 3; any other quality logs
            // an error and closes the panel before the step, ratio or view are set.
            if (type == ExchangeType.Compose) {
                //合成
                if (curSelectItemVo.quality == 1) {
					exchangeItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(88));
				} else if (curSelectItemVo.quality == 3) {
					exchangeItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(89));
				} else {
					Debug.LogError("advance strong gossil donnot compose.");
					CloseThisPanel();
					return;
				}
                // Example: target price 30 over source price 10 gives a minimum and step of 3, so
                // only 3, 6, 9 and so on can be spent; a price of 35 over 10 also gives 3 because
                // the remainder is dropped.
                currMinUseNum = exchangeItemVo.sell_price / curSelectItemVo.sell_price;
                exchangeRatio = exchangeItemVo.sell_price / curSelectItemVo.sell_price;
            } else {
                //分解
                if (curSelectItemVo.quality == 5) {
					exchangeItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(88));
                }else if (curSelectItemVo.quality == 3) {
					exchangeItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(87));
                } else {
                    Debug.LogError("primary strong gossil donnot resolve.");
                    CloseThisPanel();
                    return;
                }
                currMinUseNum = 1;
                // Breakdown spends single items; source price 30 over target price 10 gives a
                // ratio of 3, so spending 2 yields 6.
                exchangeRatio = curSelectItemVo.sell_price / exchangeItemVo.sell_price;
            }
            // The owned count becomes the cap, and currUseNum starts at the minimum step.
            currMaxUseNum = curSelectItem.num;
            currUseNum = currMinUseNum;
            this.slider.value = currMinUseNum / currMaxUseNum;

            InitView();
        }
    }

    /// <summary>
    /// Same derivation as InitData, but reads strongFossilTabSelectBySoul, so the two entry points
    /// differ only in which selection they exchange.
    /// </summary>
    public void InitDataBySoul() {
        curSelectItem = GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul;
        if (curSelectItem != null) {
            curSelectItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(curSelectItem.itemId);
            if (type == ExchangeType.Compose) {
                //合成
                if (curSelectItemVo.quality == 1) {
					exchangeItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(88));
                } else if (curSelectItemVo.quality == 3) {
					exchangeItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(89));
                } else {
                    Debug.LogError("advance strong gossil donnot compose.");
                    CloseThisPanel();
                    return;
                }
                currMinUseNum = exchangeItemVo.sell_price / curSelectItemVo.sell_price;
                exchangeRatio = exchangeItemVo.sell_price / curSelectItemVo.sell_price;
            } else {
                //分解
                if (curSelectItemVo.quality == 5) {
					exchangeItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(88));
                } else if (curSelectItemVo.quality == 3) {
					exchangeItemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(87));
                } else {
                    Debug.LogError("primary strong gossil donnot resolve.");
                    CloseThisPanel();
                    return;
                }
                currMinUseNum = 1;
                exchangeRatio = curSelectItemVo.sell_price / exchangeItemVo.sell_price;
            }
            currMaxUseNum = curSelectItem.num;
            currUseNum = currMinUseNum;
            this.slider.value = currMinUseNum / currMaxUseNum;

            InitView();
        }
    }

    /// <summary>
    /// Left slot shows the selected stack with its full count; right slot shows the target item
    /// with the number already owned, or 0 when the package has none.
    /// </summary>
    void InitView() {
        InitLabel();
        InitItem(exchangeItemL,curSelectItem.itemId ,curSelectItem.num);
        InitItem(exchangeItemR, exchangeItemVo.id, Singleton<PackageModel>.Instance.GetItemByItemId(exchangeItemVo.id) == null ? 0 : Singleton<PackageModel>.Instance.GetItemByItemId(exchangeItemVo.id).num);
    }

    /// <summary>
    /// Compose shows "ratio:1" and the result currUseNum / ratio (9 used at ratio 3 shows 3);
    /// breakdown shows "1:ratio" and currUseNum * ratio.
    /// </summary>
    void InitLabel() {
        if (type == ExchangeType.Compose) {
            //合成
            labExchangeRatio.text = GameTools.GetArrStringToString(new string[] { exchangeRatio+"", ":1" });
            labTotalItemNum.text = (currUseNum / exchangeRatio).ToString();
        } else {
            //分解
            labExchangeRatio.text = GameTools.GetArrStringToString(new string[] { "1:", exchangeRatio + "" });
            labTotalItemNum.text = (currUseNum * (exchangeRatio)).ToString();
        }
        labCostDrawNum.text = GameTools.GetArrStringToString(new string[] { currUseNum.ToString(), "/", currMaxUseNum.ToString() });
    }

    /// <summary>
    /// BoxItemGrid.InitModel receives a two-element array: the reward kind BoxRewardType.item and
    /// an ItemDrop of type 0 with the given id and count.
    /// </summary>
    void InitItem(GameObject go,int currItemId,int currItemNum) {
        BoxItemGrid grid = go.GetComponent<BoxItemGrid>();
        object[] data = new object[2];
            data[0]= BoxRewardType.item;
            data[1] = new ItemDrop() {type = 0, itemId = currItemId, num = currItemNum};
            grid.InitModel(data);
    }

    void BtnOnClick(GameObject go) {
        string goName = go.name;
        switch (goName) {
            case "cancelBtn":
                CloseThisPanel();
                break;
            case "exchangeBtn":
                SendUseDrawItem();
                break;
            case "addNumBtn":
                // Add and reduce move by one step; scrollChange then snaps, clamps and refreshes,
                // so reducing below the minimum stays at the minimum.
                currUseNum +=  this.currMinUseNum;
                scrollChange();
                break;
            case "reduceNumBtn":
                currUseNum -= this.currMinUseNum;
                scrollChange();
                break;
        }
    }

    void SliderScrollChange() {
        // Maps the slider's 0..1 range onto 0..currMaxUseNum; for example 0.5 with 20 owned gives
        // 10, which scrollChange then snaps to the step.
        currUseNum = Mathf.RoundToInt(currMaxUseNum * slider.value);
        scrollChange();
    }

    void scrollChange() {
        // Integer divide then multiply rounds down to a multiple of the step, then the clamp
        // applies. Example with step 3 and max 20: 10 becomes 9; 22 becomes 21 and then 20.
        currUseNum = currUseNum / this.currMinUseNum * this.currMinUseNum;
        currUseNum = Mathf.Clamp(currUseNum, currMinUseNum, currMaxUseNum);
        slider.value = (float)currUseNum / currMaxUseNum;
        if (slider.value <= 0) {
            slider.value = this.currMinUseNum;
            currUseNum = currMinUseNum;
        }
        // Uses the same formulas as InitLabel, so the result label stays consistent after every
        // change.
        if (type == ExchangeType.Compose) {
            //合成
            labTotalItemNum.text = (currUseNum / exchangeRatio).ToString();
        } else {
            //分解
            labTotalItemNum.text = (currUseNum * exchangeRatio).ToString();
        }
        labCostDrawNum.text = GameTools.GetArrStringToString(new string[] { currUseNum.ToString(), "/", currMaxUseNum.ToString() });
    }


    #region 网络请求
    //发送使用材料碎片的网络请求
    void SendUseDrawItem() {
        // Sends the stack's own id (curSelectItem.id, not itemId), the target item id and the
        // chosen count; the panel stays open until the response arrives.
        EquipStoneTransformPacket packet = new EquipStoneTransformPacket();        
		packet.data.bid_before = curSelectItem.id;
		packet.data.id_after = exchangeItemVo.id;
		packet.data.num = currUseNum;
		GameMain.Instance.Send(packet);
    }

    //使用材料碎片后返回响应
    void OnResponseUseDrawItem(System.Object obj) {
        // The payload is a protobuf-encoded UseItemResponse; only result 0 is acted on, and any
        // other result leaves the panel open with no tip.
        byte[] data = (byte[])obj;
        Stream stream = new MemoryStream(data);
        UseItemResponse itemInfo = Serializer.Deserialize<UseItemResponse>(stream);
        if ((int)itemInfo.result == 0) {
            // Recomputes the gained count with the label formula and joins it with the target item
            // name as the argument to error-code text 2210.
            string itemName = GameTools.GetArrStringToString(new string[] { type == ExchangeType.Compose ? (currUseNum / exchangeRatio) + "" : (currUseNum * exchangeRatio) + "", exchangeItemVo.name});
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2210, new string[] { itemName}));
            CloseThisPanel();
        }
    }

    #endregion

    //关闭当前界面
    void CloseThisPanel() {
        GameTools.ClosePanelID(PANEL_ID.MainScene_StrongFossilExchangePanel);
    }
}
