using UnityEngine;

/// <summary>
/// One return of the growth fund (a FundVo) on the fund screen (JiJinPanel): its level, its
/// diamonds, and a claim button shown once the bought fund's return can be claimed. The claim
/// tells the panel which return it is (fundvo), for the reply, and sends 134 with its id.
/// </summary>
public class FundItem : DragItemPanel
{
    public JiJinPanel panel;

    public FundVo fundVo;

    public UILabel levelLab, numLab;

    public GameObject getB, alreadyGet;

    void Start()
    {
        UIEventListener.Get(getB).onClick += OnGetBClick;
    }

    /// <summary>
    /// Expects args as [JiJinPanel, FundVo]; the view follows the FundVo's updateSignal.
    /// </summary>
    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        panel = (JiJinPanel)args[0];
        fundVo = (FundVo)args[1];
        fundVo.updateSignal += InitView;
        InitView(fundVo);
    }

    void OnDisable()
    {
        fundVo.updateSignal -= InitView;
    }

    void InitView(FundVo vo)
    {
        levelLab.text = vo.cfgFundRewardVo.level.ToString();
        numLab.text = vo.rewardPrice.ToString();
        getB.SetActive(vo.curState == FundVo.State.canGetNotUse);
        alreadyGet.SetActive(vo.curState == FundVo.State.canGetAleadyUse);
    }

    public void OnGetBClick(GameObject btn)
    {
        panel.fundvo = fundVo;
        RecGrowFundPacket packet = new RecGrowFundPacket();
        packet.data.id = fundVo.cfgFundRewardVo.id;
        GameMain.Instance.Send(packet);
    }
}
