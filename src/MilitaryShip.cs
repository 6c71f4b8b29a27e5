/*
 * Draws one ship on the military battle map: its team icon, health bar, shield, smoke and hit
 * explosion. Setting Group picks the icon, and ShipDat must be set before setHp or Update read it.
 * setHp derives the bar and effects from the ship's count against its configured count and from
 * whether the ships it relies on are all at zero. Update keeps the explosion showing for a
 * configured number of minutes after the last hit.
 */
using UnityEngine;
using System.Collections.Generic;

public class MilitaryShip : MonoBehaviour
{
	const string blueid = "19502";
	const string redid = "19505";
	public UI2DSprite Ship;
	public GameObject goHp;
	public UISlider slider;
	public GameObject baozha;
	public GameObject yanwu;
	public GameObject baohuzhao;
	
	private MilitaryManager.EnumMilitaryGroup group;
	/// <summary>
	/// Write-only; each assignment re-applies the blue or red mothership icon when Ship is
	/// assigned, and any other group leaves it unchanged.
	/// </summary>
	public MilitaryManager.EnumMilitaryGroup Group
	{
		set{
			group = value;

			switch (group) {
			case MilitaryManager.EnumMilitaryGroup.BLUE:
			{
				if(Ship != null)
				{
					GameTools.ShowMotherShipPicIcon(Ship, int.Parse(blueid) );
				}
			}break;
			case MilitaryManager.EnumMilitaryGroup.RED:
			{
				if(Ship != null)
				{
					GameTools.ShowMotherShipPicIcon(Ship, int.Parse(redid));
				}
			}break;
			default:
				break;
			}

		}
	}
	private MilitaryManager.ShipDat shipDat;
	public MilitaryManager.ShipDat ShipDat
	{
		get{return shipDat;}
		set{
			shipDat = value;
		}
	}
	
	/// <summary>
	/// The shield shows while any ship this one relies on still has a non-zero count in its team's
	/// array (team_1_ships for RED, team_2_ships for BLUE, indexed by ship_id - 1). An opposing
	/// ship behind a shield hides its bar and stops there; an own ship keeps going, and one at or
	/// above its configured count also hides the bar.
	/// </summary>
	public void setHp()
	{
		///防护罩显示
		baohuzhao.SetActive(false);
		if (shipDat.bOpposite) {
			List<CfgMilitaryForcesWarShipVo> list = GameMain.Instance.staticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetRelyOnShip(shipDat.team_id , shipDat.ship_id);
			int count  = 0;
			if(list.Count > 0)
			{
				if(shipDat.team_id == MilitaryManager.EnumMilitaryGroup.RED)
				{
					for (int i = 0; i < list.Count; i++) {
						if (Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_1_ships[list[i].ship_id-1].count == 0 ) {
							count += 1;
						}
					}
				}
				
				if(shipDat.team_id == MilitaryManager.EnumMilitaryGroup.BLUE)
				{
					for (int i = 0; i < list.Count; i++) {
						if (Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_2_ships[list[i].ship_id-1].count == 0 ) {
							count += 1;
						}
					}
				}
				if(list.Count != count)
				{
					goHp.SetActive(false);
					baohuzhao.SetActive(true);
					return;
				}
			}
		} else {
			///防护罩显示
			List<CfgMilitaryForcesWarShipVo> list = GameMain.Instance.staticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetRelyOnShip(shipDat.team_id , shipDat.ship_id);
			int count  = 0;
			if(list.Count > 0)
			{
				if(shipDat.team_id == MilitaryManager.EnumMilitaryGroup.RED)
				{
					for (int i = 0; i < list.Count; i++) {
						if (Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_1_ships[list[i].ship_id-1].count == 0 ) {
							count += 1;
						}
					}
				}
				
				if(shipDat.team_id == MilitaryManager.EnumMilitaryGroup.BLUE)
				{
					for (int i = 0; i < list.Count; i++) {
						if (Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_2_ships[list[i].ship_id-1].count == 0 ) {
							count += 1;
						}
					}
				}
				
				if(list.Count != count)
				{
					baohuzhao.SetActive(true);
				}
			}
			
			CfgMilitaryForcesWarShipVo staticDataVo = GameMain.Instance.staticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetStaticDataVo(shipDat.ship_id);

			if(shipDat.count >= staticDataVo.count)
			{
				goHp.SetActive(false);
				return;
			}
		}
			
		
		CfgMilitaryForcesWarShipVo vo = GameMain.Instance.staticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetStaticDataVo(shipDat.ship_id);
		// Health fraction is count over the configured count: 30 of 120 gives 0.25, so the ship
		// stays white with its bar shown and smoke on; 0 gives a black ship, no bar and no fill.
		slider.value = (float)shipDat.count / (float)vo.count;
		if (shipDat.count == 0) {
			slider.foregroundWidget.enabled = false;
		}else {
			slider.foregroundWidget.enabled = true;
		}
		///根据是否死亡显示已经损失的血量黑色
		if (slider.value <= 0) {
			Ship.color = Color.black;
			goHp.SetActive(false);
		}else {
			Ship.color = Color.white;
			goHp.SetActive(true);
		}
		///船只血量 进度条显示 小于50%就会被火烧
		if (slider.value <= 0.5f) {
			if (!yanwu.activeSelf) {
				yanwu.SetActive(true);
			}
		} else {
			if (yanwu.activeSelf) {
				yanwu.SetActive(false);
			}
		}
	}

	void Update()
	{
		if (shipDat != null) {
			// Only ships that were hit and still have health are checked; otherwise the explosion
			// keeps whatever state it already has.
			if (shipDat.last_hit_time != 0 && slider.value > 0) { 
				CfgConstVo vo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.MILITARY_ATTACK_TIME);
					
				System.DateTime dateTime = GameTools.GetDateTimeFromServerTime();
				long ticks = dateTime.Ticks;
				System.DateTime dateTime2 = GameTools.GetDateTimeFromNeedServerTime(shipDat.last_hit_time);
				long ticks2 = dateTime2.Ticks;
				// vo.value is minutes turned into ticks: with value 5, 5 × 60 × 10,000,000 =
				// 3,000,000,000 ticks, so the explosion stays on until five minutes after
				// last_hit_time.
				long num = (long)vo.value * 60L * 10000000L;
				ticks2 += num;
				long delta = ticks2-ticks;
				if (delta<0){
					baozha.SetActive(false);
				} else {
					if (!baozha.activeSelf) {
						baozha.SetActive(true);
					}
				}
			}
		}
	}
}
