/*
 * One reward row used by the boss HP and rank reward lists. A caller stores a record through
 * SetActHpDetailDataVo or SetActRankAwardDataVo, which also set the labels. Start then builds item
 * icons into uigrid from whichever record is set, so the setter must run before the row's first
 * frame. For an HP record, id 0 shows text 1059 with no morale. Any other id shows text 1058 with
 * id / 10 and a morale of (1 - id / 1000) * 100, so id 500 gives 50 and 50. The rank setter hides
 * the morale labels and shows the caller's text.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class BossAwardItem : MonoBehaviour
    {
        public UIGrid uigrid;                     //格子
        public UILabel labExplain;                //标签，用于显示（xx 层奖励）
        public UILabel labMorale;               //士气
        public UILabel labText;                 //士气加成数

        public StaticWorldBossHPDetailVo dateHPDetailVo;       //血量数据
        public StaticWorldBossRankAwardVo dateRankAwardVo;     //排行数据

        void Start()
        {
            if (dateHPDetailVo != null)
            {
                CommonReward Reward = GameTools.CreateItemData(dateHPDetailVo.listDate);
                NGUITools.ShowCommonReward(uigrid, Reward);
            }
            if (dateRankAwardVo != null)
            {
                CommonReward Reward = GameTools.CreateItemData(dateRankAwardVo.listDate);
                NGUITools.ShowCommonReward(uigrid, Reward);
            }
        }
        //设置血量排行面板数据
        public void SetActHpDetailDataVo(StaticWorldBossHPDetailVo vo)
        {
            dateHPDetailVo = vo;
            labMorale.gameObject.SetActive(true);
            if (vo.id == 0)
            {
                labExplain.text = GameTools.GetErrCodeText(1059);
                labMorale.text = string.Empty;
                labText.gameObject.SetActive(false);
            }
            else
            {
                labExplain.text = GameTools.GetErrCodeText(1058, (vo.id / 10).ToString());
                labText.gameObject.SetActive(true);
                labMorale.text = ((1 - vo.id / 1000f) * 100).ToString();
            }
        }
        //设置排行面板测数据
        public void SetActRankAwardDataVo(StaticWorldBossRankAwardVo vo, string strtop)
        {
            labText.gameObject.SetActive(false);
            labMorale.gameObject.SetActive(false);
            dateRankAwardVo = vo;
            labExplain.text = strtop;
        }
    }
}
