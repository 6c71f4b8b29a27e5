/*
 * Builds the carrier catalogue. On enable it spawns one ShipGrid per level-1 ship config into a
 * centre-on-child scroll grid. Whenever centring finishes, it fills the attribute labels for the
 * centred ship and moves the selection frame over the CarrierBookBtn with the same shipId. Button
 * clicks come back through CarrierBookBtnOnClickCallBack, which centres the child at the button's
 * index, so button indexes and spawned child order must agree. The scroll bar handler also moves
 * the frame, scaling the bar value along a marker object's x.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using JNDebugger;
using System.Linq;
using static UI;

/// <summary>
/// 航母图鉴
/// </summary>
public class CarrierIllustrated : MonoBehaviour
{
    public UIGrid gridShip;
    public GameObject goShipInfoView;
    public UICenterOnChild shipCenterOnChild;

    /// <summary>
    /// 航母属性
    /// </summary>
    public UILabel labCarrierAttInfo;

    /// <summary>
    /// 舰船基本属性
    /// </summary>
    public UILabel labShipName;
    public UILabel labShipDesc;
    public UILabel labShipAtkShipPower;
    public UILabel labShipAtkPower;
    public UILabel labShipEcm;
    public UILabel labShipResistEcm;
    public UILabel labShipRecover;

    //选择框
    public GameObject goSelectFrame;

    //航母图鉴btn
    public UIGrid gridHbShip;

    //滚动条
    public UIScrollBar scrollBarShip;
    public GameObject goHBShipMaxPos;

    //创建的所有ShipGrid
    private List<ShipGrid> listShipGrid = new List<ShipGrid>();



    void OnEnable()
    {
        // The handler is added on enable and removed on disable, so repeated enable cycles keep
        // only one subscription.
        shipCenterOnChild.onFinished += OnDragCenterStart;
        InitView();
    }
    void OnDisable()
    {
        shipCenterOnChild.onFinished -= OnDragCenterStart;
    }

    void InitView()
    {
        InitShips();
    }

    /// <summary>
    /// 初始化星舰
    /// </summary>
    void InitShips()
    {
        // Only config rows whose level is 1 are listed in the catalogue.
        var allCarrierShips = Singleton<StaticDataPool>.Instance.configShipPool._datapool.Where(t => t.level == 1).ToList();

        ArrayList shipIdsArray = new ArrayList();
        for (int i = 0; i < allCarrierShips.Count; i++)
        {
            // Each ship id is wrapped in its own object array, giving one argument set per item to
            // spawn.
            shipIdsArray.Add(new object[] { allCarrierShips[i].id });
        }
        // The spawn callback captures this counter and names each grid by spawn order, so the
        // third spawned grid is named "2". The list is cleared before spawning so a later enable
        // does not keep grids from the previous run.
        int index = 0;

        //动态生成ShipGrid
        listShipGrid.Clear();
        var prefabPath = DragItem.prePath + '/' + DragItem.ShipGrid;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(gridShip, shipIdsArray, prefabPath, 1, (dragItemPanel) =>
        {
            var item = dragItemPanel as ShipGrid;
            listShipGrid.Add(item);
            item.transform.name = index.ToString();
            index++;
        }, () =>
        {
            // Runs once spawning completes, so the centring view snaps onto one of the new
            // children.
            shipCenterOnChild.Recenter();//矫正
        }, true));
    }

    /// <summary>
    /// 显示舰船属性信息
    /// </summary>
    /// <param name="shipId"></param>
    void ShowShipAttributeInfo(int shipId)
    {
        var shipInfo = GameMain.Instance.staticDataPool.configShipPool.GetConfigShipVo(shipId);
        labShipName.text = shipInfo.name;
        labShipDesc.text = shipInfo.desc;
        labShipAtkShipPower.text = shipInfo.ship_skill.ToString();
        labShipAtkPower.text = shipInfo.lan_skill.ToString();
        labShipEcm.text = shipInfo.ecm_skill.ToString();
        labShipResistEcm.text = shipInfo.combat_ecm_skill.ToString();
        labShipRecover.text = shipInfo.charge_skill.ToString();
        labCarrierAttInfo.text = shipInfo.ship_info;
    }

    private void OnDragCenterStart()
    {
        // Centring can finish with no centred child. In that case the handler logs and leaves the
        // labels and frame unchanged.
        if (shipCenterOnChild.mCenteredObject == null)
        {
            JNDebugger.Debugger.Log(" this  shipCenterOnChild.mCenteredObject == null ??? ");
            return;
        }
        ShipGrid shipGrid = shipCenterOnChild.mCenteredObject.GetComponent<ShipGrid>();

        ShowShipAttributeInfo(shipGrid.shipId);
        // Every button whose shipId matches the centred ship moves the frame to its x, keeping the
        // frame's own y and z. If no button matches, the frame stays where it was.
        for (int i = 0; i < gridHbShip.transform.childCount; i++)
        {
            Transform btn = gridHbShip.transform.GetChild(i);
            var carrierBookBtn = btn.GetComponent<CarrierBookBtn>();
            if (carrierBookBtn && carrierBookBtn.shipId == shipGrid.shipId)
            {
                goSelectFrame.transform.localPosition = new Vector3(btn.localPosition.x, goSelectFrame.transform.localPosition.y, goSelectFrame.transform.localPosition.z);
            }
        }
    }

    /// <summary>
    /// UI滚动条值改变
    /// </summary>
    public void OnScrollBarChangeValue()
    {
        // Frame x is linear in the bar value. Value 0 puts it at 0, value 1 at the marker's x, and
        // 0.5 halfway, so a marker at x 800 gives 400.
        float tempPosx = scrollBarShip.value * goHBShipMaxPos.transform.localPosition.x;
        goSelectFrame.transform.localPosition = new Vector3(tempPosx, goSelectFrame.transform.localPosition.y, goSelectFrame.transform.localPosition.z);
    }

    public void CarrierBookBtnOnClickCallBack(int indexShip)
    {
        // indexShip selects a child of the centring object's own transform by position, so it must
        // be below that transform's child count.
        shipCenterOnChild.CenterOn(shipCenterOnChild.transform.GetChild(indexShip));
    }
}
