/*
 * Shows one hero's battle experience after a fight: an exp bar, the gained amount, a dead marker
 * and, during the fight-start state, that hero's total damage. InitModel takes the BattleExp and
 * an optional dead flag. InitView then fills everything and stores the damage total.
 * PositionFinish is called later to count the damage label up from zero through NumberAnimation.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;


public class ArenaScene_Fomation_LevelUnit : DragItemPanel
{
    public UILabel exp;

    /// <summary>
    /// 记录当前战斗经验信息
    /// </summary>
    public BattleExp battelExp;

    /// <summary>
    /// 记录当前武将是否阵亡
    /// </summary>
    public bool isDead;

    public UILabel lableTab;

    public UILabel lableName;

    public UISlider slider;

    public GameObject deadIcon;

    public GameObject goDamageStatisticsNum;

    public UILabel LabDamageStatisticsNum;

    public GameObject view;

    /// <summary>
    /// Total damage cached by InitView from the shared fight data; it is animated only when
    /// PositionFinish runs.
    /// </summary>
    private int Damage;

    public override void InitModel(object curargs)
    {
        object[] parame = curargs as object[];
        battelExp = parame[0] as BattleExp;
        // The dead flag is optional; a one-element array leaves the hero marked alive.
        if (parame.Length > 1)
        {
            isDead = (bool)parame[1];
        }
        else
        {
            isDead = false;
        }

        deadIcon.SetActive(false);
        InitView();
    }

    private void InitView()
    {
        bool flag = false;
        /// 等级大于最大战血等级
        if (GameMain.Instance.dataPool.roleInfo.level >= SystemDataContant.curSoulLevelLimit)
        {
            if (battelExp.exp >= Formula.GetSoulExp(GameMain.Instance.dataPool.roleInfo.level))
            {
                /// 满血
                flag = false;
            }
            else
            {
                flag = true;
            }
        }
        else
        {
            flag = true;
        }

        if (!flag)
        {
            ///设置滑动条
            slider.value = (float)battelExp.exp / (float)battelExp.expMax;
            ///设置数值
            lableTab.text = GameTools.GetErrCodeText(512);
            exp.gameObject.SetActive(false);
        }
        else
        {
            slider.value = (float)battelExp.exp / (float)battelExp.expMax;
            // Builds text such as "120/500" from the current exp and its maximum.
            lableTab.text = GameTools.GetArrStringToString(new string[] { battelExp.exp.ToString(), "/", battelExp.expMax.ToString() });
            // A gain of zero or less hides the gain label, though its text is still set below.
            if (battelExp.addExp <= 0)
            {
                exp.gameObject.SetActive(false);
            }

            exp.text = GameTools.GetErrCodeText(513, new string[] { battelExp.addExp.ToString() });
        }
        showIsDead();

        ConfigHeroVo configHeroVo = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(battelExp.avatarId);
        lableName.text = configHeroVo.name;

        SoulModel _model = new SoulModel(configHeroVo, null, SoulModel.State.has, SoulListType.NORMAL);
        // The cache entry carries the level and quality taken from the battle result, so the
        // half-body grid shows those values.
        _model.cacheSoul = new CacheSoul { level = battelExp.level, quality = battelExp.quality, soulId = battelExp.avatarId };
        HalfBodySoulGrid halfBodySoulGrid = this.GetComponent<HalfBodySoulGrid>();
        if (halfBodySoulGrid != null)
            halfBodySoulGrid.InitModel(_model);

        var dataDic = GameMain.Instance.dataPool.shareFightData.leftHeros;
        if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.fightStart.ToString())
        {
            ///进入战斗状态
            goDamageStatisticsNum.SetActive(true);
            foreach (var item in dataDic.Values)
            {
                // Matches the left-side hero by config id and keeps its TotalDamage truncated to
                // int; the label shows 0 until PositionFinish animates it.
                if (item.heroId == configHeroVo.id)
                {
                    LabDamageStatisticsNum.text = "0";
                    Damage = (int)item.TotalDamage;
                    break;
                }
            }
        }
        else
        {
            goDamageStatisticsNum.SetActive(false);
        }
    }

    public void PositionFinish()
    {
        if (goDamageStatisticsNum.activeSelf)
        {
            // Counts from 0 up to the stored damage; with Damage 0, NumberAnimation returns at
            // once and the label stays at 0.
            PlayNumberAnamiaton(0, Damage, LabDamageStatisticsNum);
        }
    }


    private void PlayNumberAnamiaton(int nowAmount, int oldAmount, UILabel target)
    {
        NumberAnimation numberAnimation = target.GetComponent<NumberAnimation>();
        if (numberAnimation == null)
        {
            numberAnimation = target.gameObject.AddComponent<NumberAnimation>();
        }
        numberAnimation.Play(nowAmount, oldAmount);
    }


    public void showIsDead()
    {
        deadIcon.SetActive(isDead);
        // Iterates only direct children of view; when dead, each child that has a UIWidget is
        // tinted opaque black.
        foreach (Transform item in view.transform)
        {
            if (item.GetComponent<UIWidget>() != null && isDead)
            {
                item.GetComponent<UIWidget>().color = new Color(0, 0, 0, 1);
            }
        }
    }




}
