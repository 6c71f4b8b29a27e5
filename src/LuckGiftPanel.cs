/*
 * Runs a lucky gift activity with two parts. One is a single purchasable entry: with a platform it
 * is paid through platform payment, without one a recharge packet is sent directly. The other is a
 * row of packages that unlock by activity day. Start routes every click to BtnClick and requests
 * the package status. InitView stores the status response in unit and updates the buy button text,
 * the progress slider, each package's state and the day markers. Every handler that reads unit
 * needs InitView to have run first.
 */
using UnityEngine;
using Core;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

public class LuckGiftPanel : MonoBehaviour
{

    public UILabel numLab;

    public UILabel timeLab;

    public UILabel buyBtnLab;

    public UILabel rewardTipTatleLa;

    public UnityEngine.GameObject[] package;

    public UnityEngine.GameObject[] lightspot;

    public UnityEngine.GameObject[] darkSpot;

    public UnityEngine.GameObject rewardTipSureBtn;

    public UIGrid rewardTipGrid;

    public UIButton buyBtn;

    public UISlider slider;

    public CfgActLuckyVo currentVo;

    public CfgActLuckyPackageVo currentPackageVo;

    public UnityEngine.GameObject rewardTipView;

    public GetLuckPackageStatusResponse unit;

    void OnEnable()
    {
       
    }

    // Use this for initialization
    void Start()
    {
        // The background stays hidden until InitView has status data to show.
        transform.Find("BG").gameObject.SetActive(false);
        rewardTipView.SetActive(false);
        // All buttons share BtnClick, which tells them apart by GameObject name.
        UIEventListener.Get(buyBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(rewardTipSureBtn.gameObject).onClick += BtnClick;
        foreach (UnityEngine.GameObject go in package)
        {
            UIEventListener.Get(go).onClick += BtnClick;
        }

        // Requests the package status from the server.
        Core.GGameMsgProcess.GetInstance().SendGetLuckPackageStatusPacket();
    }

    public void OnDisable()
    {
    }

    //刷新界面
    public void InitView(GetLuckPackageStatusResponse res)
    {
        unit = res;
        transform.Find("BG").gameObject.SetActive(true);

        // Each role item is matched to its lucky config entry by id, and only matched pairs update
        // the labels.
        foreach (LuckRoleItem item in res.role_item)
        {
            foreach (CfgActLuckyVo vo in GameMain.Instance.staticDataPool.configActLuckyPool._datapool)
            {
                if (item.entry_id == vo.id)
                {
                    // The count label is filled with (1 - num) and 1. So num 0 gives 1 and num 1
                    // gives 0.
                    timeLab.text =
                        GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2024), 
                        (1-item.num).ToString(), 
                        "1");
                    // These branches mirror BtnClick. With num 0 the button shows the config price
                    // and clicking starts a payment. With buy true the button shows another text
                    // and is disabled. Otherwise it shows a third text and clicking sends
                    // SendGetLuckDiamondPacket.
                    if (item.num == 0)
                    {
                        buyBtnLab.text = GameTools.GetErrCodeText(8102, new string[] { vo.rmb.ToString() });
                    }
                    else if (item.buy)
                    {
                        buyBtnLab.text = GameTools.GetErrCodeText(2007);
                        buyBtn.GetComponent<SetButtonAtate>().SetState(false);
                    }
                    else
                    {
                        buyBtnLab.text = GameTools.GetErrCodeText(2008);
                    }
                }
            }
        }

        List<CfgActLuckyPackageVo> pacList = GameMain.Instance.staticDataPool.configActLuckyPackagePool.GetList();
        // Maps day 1 to 0 and the last package's unlock day to 1. For example, with a last time of
        // 7, day 4 gives 3/6 = 0.5. Days of 0 or less give 0.
        slider.value = res.days <= 0 ? 0 : (res.days - 1) / (float)(pacList[pacList.Count - 1].time - 1);

        // package[i] is paired with pacList[i] by position, so the package array order must match
        // the config list order.
        for (int i = 0; i < pacList.Count; i++)
        {
            // An unlocked package with a matching role_buy record goes grey with Sprite shown if
            // buy is true. Otherwise it stays full color with kelingqu shown. A locked package
            // goes grey with Sprite hidden, and kelingqu is left as it was.
            if (res.days >= pacList[i].time)
            {
                foreach (RoleBuy buy in res.role_buy)
                {
                    if (buy.entry_id == pacList[i].id)
                    {
                        if (buy.buy)
                        {
                            package[i].GetComponent<UIWidget>().color = new Color(0.5f, 0.5f, 0.5f);
                            package[i].transform.Find("Sprite").gameObject.SetActive(true);
                            package[i].transform.Find("kelingqu").gameObject.SetActive(false);
                        }
                        else
                        {
                            package[i].GetComponent<UIWidget>().color = new Color(1f, 1f, 1f);
                            package[i].transform.Find("Sprite").gameObject.SetActive(false);
                            package[i].transform.Find("kelingqu").gameObject.SetActive(true);
                        }
                    }
                }
            }
            else
            {
                package[i].GetComponent<UIWidget>().color = new Color(0.5f, 0.5f, 0.5f);
                package[i].transform.Find("Sprite").gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < lightspot.Length; i++)
        {
            if (res.days > 0)
            {
                // Marker i lights when days reach 2*(i+1), so markers stand for days 2, 4, 6 and
                // so on. For example, day 5 lights markers 0 and 1.
                if (res.days >= (i + 1) * 2)
                {
                    lightspot[i].SetActive(true);
                    darkSpot[i].SetActive(false);
                }
                else
                {
                    lightspot[i].SetActive(false);
                    darkSpot[i].SetActive(true);
                }
            }
            else
            {
                lightspot[i].SetActive(false);
                darkSpot[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Builds a reward from currentPackageVo, so clickGift must set that field first. Item slots
    /// with id 0 are skipped, and negative counts are clamped to 0. With true it opens the reward
    /// panel; with false it fills the preview grid inside rewardTipView.
    /// </summary>
    public void showRewardTip(bool isGetReward = true)
    {
        CommonReward cr = new CommonReward();
        cr.gold = currentPackageVo.gold;
        cr.diamond = currentPackageVo.diamond;

        if (currentPackageVo.item_id_1 != 0)
        {
            cr.item.Add(new ItemDrop
            {
                type = 0,
                itemId = currentPackageVo.item_id_1,
                num = currentPackageVo.item_num_1 >= 0 ? currentPackageVo.item_num_1 : 0
            });
        }

        if (currentPackageVo.item_id_2 != 0)
        {
            cr.item.Add(new ItemDrop
            {
                type = 0,
                itemId = currentPackageVo.item_id_2,
                num = currentPackageVo.item_num_2 >= 0 ? currentPackageVo.item_num_2 : 0
            });
        }

        if (currentPackageVo.item_id_3 != 0)
        {
            cr.item.Add(new ItemDrop
            {
                type = 0,
                itemId = currentPackageVo.item_id_3,
                num = currentPackageVo.item_num_3 >= 0 ? currentPackageVo.item_num_3 : 0
            });
        }

        if (currentPackageVo.item_id_4 != 0)
        {
            cr.item.Add(new ItemDrop
            {
                type = 0,
                itemId = currentPackageVo.item_id_4,
                num = currentPackageVo.item_num_4 >= 0 ? currentPackageVo.item_num_4 : 0
            });
        }

        if (isGetReward)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(cr, null);
        }
        else
        {
            NGUITools.ShowCommonReward(rewardTipGrid, cr, true, 4);
        }

    }

    public void clickGift(int id)
    {
        currentPackageVo = GameMain.Instance.staticDataPool.configActLuckyPackagePool.GetStaticDataVo(id);
        // An unlocked package is claimed unless its role_buy record says it was already bought, in
        // which case a tip is shown. If no record matches, nothing happens. A locked package opens
        // the preview with its required day.
        if (unit.days >= currentPackageVo.time)
        {
            foreach (RoleBuy buy in unit.role_buy)
            {
                if (buy.entry_id == currentPackageVo.id)
                {
                    if (buy.buy)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2026));
                    }
                    else
                    {
                        GGameMsgProcess.GetInstance().SendGetLuckPackagePacket(currentPackageVo.id);
                    }
                }
            }
        }
        else
        {
            rewardTipView.SetActive(true);
            rewardTipTatleLa.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2107), currentPackageVo.time.ToString());
            showRewardTip(false);
        }
    }

    private void BtnClick(UnityEngine.GameObject goObj)
    {
        // Cases match GameObject names, so renaming prefab objects silently disables their branch.
        switch (goObj.name)
        {
            case "buyBtn":
                // Only role_item[0] is checked, so this branch needs at least one role item in the
                // last status.
                if (unit.role_item[0].num == 0)
                {
                    // Payment details are all taken from the first lucky config entry, plus the
                    // current role's id, name and level.
                    if (PlatformManager.platform_type != PLATFORM_TYPE.NONE)
                    {
                        PlatformManager.pay_info.type = PAY_TYPE.PAY_ACT_LUCKYGIFT;
                        PlatformManager.pay_info.amount = GameMain.Instance.staticDataPool.configActLuckyPool._datapool[0].rmb;
                        PlatformManager.pay_info.roleId = GameMain.Instance.dataPool.acountInfo.rolerId;
                        PlatformManager.pay_info.roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
                        PlatformManager.pay_info.grade = Singleton<DataPool>.Instance.roleInfo.level;
                        PlatformManager.pay_info.rechargeId = 1;
                        PlatformManager.pay_info.productName = GameTools.GetErrCodeText(2194);
                        PlatformManager.pay_info.productDesc = GameTools.GetErrCodeText(2195);
                        PlatformManager.pay_info.googleId = GameMain.Instance.staticDataPool.configActLuckyPool._datapool[0].googleId;
						PlatformManager.pay_info.adjustTrackToken = GameMain.Instance.staticDataPool.configActLuckyPool._datapool[0].adjustTrackToken;
						PlatformManager.pay_info.ios_id = GameMain.Instance.staticDataPool.configActLuckyPool._datapool[0].ios_id;
                        PlatformManager.pay_info.samsung_id = GameMain.Instance.staticDataPool.configActLuckyPool._datapool[0].samsung_id;

						// On this platform a pay panel is opened instead of calling
						// PlatformManager.pay directly.
						if(PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI)
						{
							(PlatformManager.platform as XinMaTaiPlatform).payType = XinMaTaiPlatform.PayType.wallet;
							GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, "UI/VIPPanel/RENLEVELPay");
						}
						else
							PlatformManager.pay();
					}

					// Without a platform, a recharge packet with fixed ids is sent directly. The
					// status is requested again right away.
					if (PlatformManager.platform_type == PLATFORM_TYPE.NONE)
                    {
                        BuyRechargePacket brp = new BuyRechargePacket();
                        brp.data.id = 1;
                        brp.data.orderId = "1";
                        brp.data.payment_act_id = 52;
                        GameMain.Instance.Send(brp);
                        Core.GGameMsgProcess.GetInstance().SendGetLuckPackageStatusPacket();
                    }
                }
                else if (unit.role_item[0].buy)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2026));
                }
                else
                {
                    // Claiming uses the lucky config entry with id 1.
                    currentVo = GameMain.Instance.staticDataPool.configActLuckyPool.GetStaticDataVo(1);
                    Core.GGameMsgProcess.GetInstance().SendGetLuckDiamondPacket(currentVo.id);
                }
                break;
            case "giftPackage1":
                clickGift(1);
                break;
            case "giftPackage2":
                clickGift(2);
                break;
            case "giftPackage3":
                clickGift(3);
                break;
            case "giftPackage4":
                clickGift(4);
                break;
            case "qurenB":
                // Closes the preview that clickGift opens for a locked package.
                rewardTipView.SetActive(false);
                break;
        }
    }

    

}
