/*
 * Shows the fitting screen for the ship chosen in ShipModel: its equipment slots, used space
 * against capacity, energy recovery and name. InitView refreshes these and, 0.1 seconds later, the
 * warning effects for negative recovery. Those effects are a blinking tip, a colour tween on the
 * ship's entry in the equipment panel, and colour tweens on the recovery labels. A dress response
 * received while the panel is enabled runs InitView again.
 */
using System.Collections.Generic;
using UnityEngine;

public class ship_zhuangpei_panel : MonoBehaviour
{
    public shipEquipSlotGrid[] equipIcons;
    public UILabel space_compare, lab_recover;
    public GameObject goEnergyTips;
    public List<TweenColor> recoverTweenColors;
    public UILabel labShipName;
    public UISprite sprShipNameBg;
    Color colorLabel;

    void OnEnable()
    {
        GameMain.Instance.evt.AddListener(Opcodes.Response_DressShipEquip, Response_DressShipEquip);
    }
    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_DressShipEquip, Response_DressShipEquip);
    }
    public void Awake()
    {
        // The start colour of the first recovery tween is kept as the normal label colour that
        // ShowShipRecoverEnergyShipRecoverTips restores. This needs recoverTweenColors to have at
        // least one entry.
        colorLabel = recoverTweenColors[0].from;
    }
    void Response_DressShipEquip(object obj)
    {
        InitView(true);
    }


    public void InitView(bool needShow)
    {
        ShowShipEquips();
        ShowShipSpace();
        // Invoke finds the method by its name string, so the string must match the method name
        // ShowShipRecoverEnergyTips.
        Invoke("ShowShipRecoverEnergyTips", 0.1f);
    }

    private void ShowShipEquips()
    {
        for (int i = 0; i < equipIcons.Length; i++)
        {
            shipEquipSlotGrid panel = equipIcons[i];
            // Each slot view receives its index as its only argument.
            panel.InitModel(new object[] { i });
        }
    }

    private void ShowShipSpace()
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
        // When there is no Ship for the id, the space and recovery rows are hidden, the name comes
        // from the ship config, and the name background turns black.
        if (ship == null)
        {
            space_compare.parent.gameObject.SetActive(false);
            lab_recover.parent.gameObject.SetActive(false);
            var vo = Singleton<StaticDataPool>.Instance.configShipPool.GetConfigShipVo(Singleton<ShipModel>.Instance.zhuangPei_shipId);
            labShipName.text = vo.name;
            sprShipNameBg.color = Color.black;
        }
        else
        {
            space_compare.parent.gameObject.SetActive(true);
            lab_recover.parent.gameObject.SetActive(true);
            int AllEquip_SlotSpace = ship.AllEquip_SlotSpace;
            int capacity = ship.AllCanUseSpace;
            // Shown as used space over usable space, for example "12/20".
            space_compare.text = AllEquip_SlotSpace + "/" + capacity;
            lab_recover.text = ship.Recover.ToString();
            labShipName.text = ship.vo.name;
            sprShipNameBg.color = Color.white;
        }
    }

    void ShowShipRecoverEnergyTips()
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
        // The warnings play only for an existing ship whose Recover is below zero.
        bool isPlayTweenAlpha = ship != null && ship.Recover < 0;
        ShowShipRecoverEnergyLabelTips(isPlayTweenAlpha);
        ShowShipRecoverEnergyShipTips(isPlayTweenAlpha);
        ShowShipRecoverEnergyShipRecoverTips(isPlayTweenAlpha);
    }
    void ShowShipRecoverEnergyLabelTips(bool isPlayTweenAlpha)
    {
        goEnergyTips.SetActive(isPlayTweenAlpha);
        UILabel labelH = goEnergyTips.GetComponent<UILabel>();
        if (labelH)
        {
            labelH.color = Color.red;
        }
        TweenAlpha tweenAlpha = goEnergyTips.GetComponent<TweenAlpha>();
        if (tweenAlpha)
        {
            // Each tween is reset before it is enabled, so every refresh plays it from the start.
            tweenAlpha.ResetToBeginning();
            tweenAlpha.enabled = isPlayTweenAlpha;
            if (isPlayTweenAlpha)
            {
                tweenAlpha.PlayForward();
            }
        }
        TweenPosition tweenPos = goEnergyTips.GetComponent<TweenPosition>();
        if (tweenPos)
        {
            tweenPos.ResetToBeginning();
            tweenPos.enabled = isPlayTweenAlpha;
            if (isPlayTweenAlpha)
            {
                tweenPos.PlayForward();
            }
        }
    }
    void ShowShipRecoverEnergyShipTips(bool isPlayTweenAlphaColor)
    {
        mMotherShipZhuangBeiPanel zhuangbeiPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_zhuangBeiPanel] as mMotherShipZhuangBeiPanel;
        // Needs the equipment panel to be visible and a warning to play.
        if (zhuangbeiPanel == null || zhuangbeiPanel.isVisable == false || isPlayTweenAlphaColor == false)
        {
            return;
        }
        for (int i = 0; i < zhuangbeiPanel.shipGrids.Count; i++)
        {
            ShipGrid item = zhuangbeiPanel.shipGrids[i];
            // Tweens on grids up to the matching ship are stopped and reset. The matching one
            // plays and the loop ends, so grids after it keep their current state.
            item.tweenColor.enabled = false;
            item.tweenColor.ResetToBeginning();
            if (item != null && item.shipId == Singleton<ShipModel>.Instance.zhuangPei_shipId)
            {
                item.tweenColor.enabled = true;
                item.tweenColor.PlayForward();
                break;
            }
        }
    }
    void ShowShipRecoverEnergyShipRecoverTips(bool isPlayTweenColor)
    {
        for (int i = 0; i < recoverTweenColors.Count; i++)
        {
            // Every recovery label is stopped and given its normal colour before the warning, if
            // any, is replayed.
            recoverTweenColors[i].enabled = false;
            recoverTweenColors[i].ResetToBeginning();
            UILabel label = recoverTweenColors[i].GetComponent<UILabel>();
            if (label)
            {
                label.color = colorLabel;
            }
        }
        if (isPlayTweenColor == false)
        {
            return;
        }

        for (int i = 0; i < recoverTweenColors.Count; i++)
        {
            recoverTweenColors[i].enabled = true;
            recoverTweenColors[i].PlayForward();
        }
    }
}
