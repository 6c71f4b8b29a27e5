/*
 * Fills one row of the war rank table from a CfgWarRankVo entry. The row shows the rank range it
 * covers, the rank-change text, a highlight or gap text for the current player, and the win and
 * lose rewards. The range is derived from the previous config row's ranking and kept in interval.
 * The player-position checks then combine interval with the rank list in the manager's mainData.
 * Awake hides the player markers, and SetShowData only ever turns them on.
 */
using UnityEngine;

public class MilitaryRankItemPanel : MonoBehaviour 
{
	public UILabel labRankNum;//第几名UI
	public UILabel labAdvanceNum;//晋升第N名UI
	public UISprite sprSelect;//选择背景
	public GameObject labMyTextGreen;
	public UILabel labTopNum;
	public UILabel labRankTotalNum;
	public UILabel labMyTextRed;
	public GameObject goWinPrpoPos;
	public GameObject goLosePrpoPos;

	/// <summary>
	/// Holds the first and last rank of this row. SetShowData fills it before the player checks
	/// read it.
	/// </summary>
	int[] interval = new int[2];

	private void Awake()
	{
		labMyTextGreen.SetActive(false);
		labMyTextRed.gameObject.SetActive(false);
		sprSelect.gameObject.SetActive(false);

	}

	///<summary>
	///设置显示UI数据
	///</summary>
	///<param name="vo">主数据</param>
	///<param name="ranking">当前玩家的排名</param>
	///<param name="total">排名达到该连胜数的玩家数量</param>
	public void SetShowData(CfgWarRankVo vo,int ranking,int total)
	{
		CfgWarRankVo ca;//记录前一个数据
		int rankId = 0;
		// Row 1 has no previous row, so it is compared with itself; the ranking difference is then
		// 0 and the range collapses to a single rank.
		if (vo.id == 1) {
			rankId = 1;
		} else {
			rankId = vo.id - 1;
		}


		//显示数据
		if (rankId > 0) {
			string strIndex = GameTools.GetErrCodeText(1012);//"{0}第"
			string rank = strIndex;
			ca = GameMain.Instance.staticDataPool.staticCfgWarRankVoPool.GetStaticDataVo(rankId);
			// For example, a previous row ranking of 5 and this row's ranking of 10 give interval
			// 6 to 10 and the range text "6-10".
			if(vo.ranking - ca.ranking >= 1)
			{//对比区间
				interval[0] = ca.ranking + 1;
				interval[1] = vo.ranking;
				string arrStr = GameTools.GetArrStringToString(new string[] {interval[0].ToString() + "-" + interval[1].ToString()});
				rank = GameTools.GetReplaceStriing(rank, new string[] {arrStr});
			}
			else
			{//没有对比，独立区间
				interval[0] = interval[1] = vo.ranking;
				rank = GameTools.GetReplaceStriing(rank, new string[] {interval[0].ToString()});
			}
			labRankNum.text = rank;
		}
		
		//显示晋升第N名
		string strBeat = GameTools.GetErrCodeText(1013);//战胜第{0}名的玩家自动晋升第{1}名
		string beat = strBeat;
		// A positive rank_change is shown as is in green. A negative one is negated for the drop
		// text in red. Zero shows a fixed text in gray.
		if (vo.rank_change > 0) 
		{
			beat = GameTools.GetReplaceStriing(beat, new string[]{vo.rank_change.ToString()});
			labAdvanceNum.color = Color.green; 
		}
		else if (vo.rank_change < 0) 
		{
			string str = GameTools.GetErrCodeText(1015);//挑战第{0}名的玩家全部获胜，自动掉落{1}名
			beat = str;
			beat = GameTools.GetReplaceStriing(beat, new string[]{( -vo.rank_change).ToString()});
			labAdvanceNum.color = Color.red;
		}
		else 
		{
			string str = GameTools.GetErrCodeText(1014);//战胜第13名的玩家排名不变
			beat = str;
			labAdvanceNum.color = Color.gray;
		}
		labAdvanceNum.text = beat;
		
		//高亮显示当前玩家在排行区间中的位置
		//判断玩家的排名是否在该区间
		if (ranking >= interval[0] && ranking <= interval[1]) 
		{//玩家在这里
			// Inside the range, the row is highlighted only when its level equals the player's
			// group_rank. Otherwise it shows the red gap text with total.
			if(vo.level == Singleton<DataPool>.Instance.mMilitaryManager.mainData.group_rank)
			{//当前玩家的积分区间，该区间背景高亮
				sprSelect.gameObject.SetActive(true);
				labMyTextGreen.SetActive(true);
				labTopNum.text = ranking.ToString();
				labRankTotalNum.text = total.ToString();
			}
			else
			{
				labMyTextRed.gameObject.SetActive(true);
				labMyTextRed.text = GameTools.GetErrCodeText(1017);//距离最高排名还差X
				labRankTotalNum.text = total.ToString();
			}
		}
		else if (ranking < interval[0])
		{
			labMyTextRed.gameObject.SetActive(true);
			labMyTextRed.text = GameTools.GetErrCodeText(1017);//距离最高排名还差X
			int dex = interval[0];
			// interval[0] is a 1-based rank, so dex - 1 indexes rank_lst, and the check keeps that
			// index below Count; otherwise total is shown. For example, interval[0] of 6 with 10
			// entries reads rank_lst[5].score.
			if( dex < Singleton<DataPool>.Instance.mMilitaryManager.mainData.rank_lst.Count + 1)
			{
				labRankTotalNum.text = (total - Singleton<DataPool>.Instance.mMilitaryManager.mainData.rank_lst[dex - 1].score).ToString();
			}
			else
			{
				labRankTotalNum.text = total.ToString();
			}
		}
		else if (ranking > interval[1])
		{
			labMyTextRed.gameObject.SetActive(true);
			labMyTextRed.text = GameTools.GetErrCodeText(1016);//距离当前排名还差X
			int dex = interval[1];
			// This check is stricter than the one above, so the last entry of rank_lst is never
			// read here. When the check fails, this branch does not set labRankTotalNum.
			if(dex < Singleton<DataPool>.Instance.mMilitaryManager.mainData.rank_lst.Count )
			{
				labRankTotalNum.text = (Singleton<DataPool>.Instance.mMilitaryManager.mainData.rank_lst[dex - 1].score - total).ToString();
			}
		}

		//显示奖励
		BoxItemGrid itemWin = NGUITools.SpawnItemGrid(goWinPrpoPos).GetComponent<BoxItemGrid>();
		itemWin.gameObject.collider.enabled = true;
		switch (vo.win_1_type) {
		case 1:
			itemWin.InitModel(new object[] {BoxRewardType.gold,  vo.win_1_number});
			break;
		case 2:
			itemWin.InitModel(new object[] {BoxRewardType.diamond, vo.win_1_number});
			break;
		case 3:
			itemWin.InitModel(new object[] {BoxRewardType.item,  new com.torlebex.xxjn.proto.ItemDrop{ type = 0, itemId = vo.win_1_id, num = vo.win_1_number}});
			break;
		case 4:
			itemWin.InitModel(new object[] {BoxRewardType.item,  new com.torlebex.xxjn.proto.ItemDrop{ type = 3, itemId = vo.win_1_id, num = vo.win_1_number}});
			break;
		default:
			break;
		}
		// Uses the same type mapping as the win reward, applied to the lose fields.
		BoxItemGrid itemLose = NGUITools.SpawnItemGrid(goLosePrpoPos).GetComponent<BoxItemGrid>();
		itemLose.gameObject.collider.enabled = true;
		switch (vo.lose_1_type) {
		case 1:
			itemLose.InitModel(new object[] {BoxRewardType.gold,   vo.lose_1_number});
			break;
		case 2:
			itemLose.InitModel(new object[] {BoxRewardType.diamond,  vo.lose_1_number});
			break;
		case 3:
			itemLose.InitModel(new object[] {BoxRewardType.item,   new com.torlebex.xxjn.proto.ItemDrop{ type = 0, itemId = vo.lose_1_id, num = vo.lose_1_number}});
			break;
		case 4:
			itemLose.InitModel(new object[] {BoxRewardType.item,   new com.torlebex.xxjn.proto.ItemDrop{ type = 3, itemId = vo.lose_1_id, num = vo.lose_1_number}});
			break;
		default:
			break;
		}
	}
}
