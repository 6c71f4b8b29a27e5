/*
 * Each row of a guild message list takes one MessageUnit. The player's union_id at InitModel time
 * picks the mode: 0 gives MessagerType.Mine_Message and anything else gives Guild_Message.
 * InitView then looks up the row text by mode and message_type, fills it with the message's name
 * or message_value, and shows or hides the cancel, join and reject buttons. BtnClick turns button
 * clicks into apply or handle-apply requests, choosing the request by the mode and the clicked
 * GameObject's name.
 */
using System;
using Core;
using UnityEngine;
using com.torlebex.xxjn.proto;



/// <summary>
/// Pairs a message type with a MessageUnit. Nothing in this file reads it.
/// </summary>
public class messagerVo
{
    public MessagerType type;
    public MessageUnit unit;
}

public class MessagerListItem : DragItemPanel
{
    public MessageUnit model;
    /// <summary>
    /// This is set once in InitModel and is not updated if the player later joins or leaves a
    /// union.
    /// </summary>
    public MessagerType type;
    public UILabel messagerLab1;
    public UILabel messagerLab2;
    public UIButton cancleApplyBtn;
    public UIButton joinBtn;
    public UIButton rejectBtn;

    void Start()
    {
        
    }

    public override void InitModel(object curargs)
    {
        model = (MessageUnit)curargs;

        // For example, a player with union_id 0 sees their own applications and invitations
        // (Mine_Message). A player in a union sees the union's messages.
        type = GameMain.Instance.dataPool.roleInfo.union_id == 0 ? MessagerType.Mine_Message : MessagerType.Guild_Message;

        UIEventListener.Get(cancleApplyBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(joinBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(rejectBtn.gameObject).onClick += BtnClick;
        InitView();
    }

    /// <summary>
    /// Clicks are matched by GameObject name, not by field. Only objects named rejectBtn, tongyiBtn
    /// or quxiaoBtn send anything, and any other name falls to default and does nothing.
    /// </summary>
    protected void BtnClick(GameObject goObj)
    {
        if (type == MessagerType.Guild_Message)
        {
            // In guild mode the reply is keyed by the message id. true accepts the applicant
            // (tongyiBtn) and false rejects them (rejectBtn).
            switch (goObj.name)
            {
                case "rejectBtn":
                    GGameMsgProcess.GetInstance().SendHandApplyMessage(model.id, false);
                    break;
                case "tongyiBtn":
                    GGameMsgProcess.GetInstance().SendHandApplyMessage(model.id, true);
                    break;
                default:
                    break;
            }

        }
        else
        {
            // In the player's own mode the request carries the message's union_id, an accept flag
            // and the message id. quxiaoBtn and rejectBtn both send false, and only tongyiBtn
            // sends true.
            switch (goObj.name)
            {
                case "quxiaoBtn":
                    GGameMsgProcess.GetInstance().SendApplyMessage(model.union_id, false, model.id);
                    break;
                case "rejectBtn":
                    GGameMsgProcess.GetInstance().SendApplyMessage(model.union_id, false, model.id);
                    break;
                case "tongyiBtn":
                    GGameMsgProcess.GetInstance().SendApplyMessage(model.union_id, true, model.id);
                    break;
                default:
                    break;
            }
        }
    }

    public void InitView()
    {
        // Every handled case sets both labels and all three buttons, so a reused row never keeps
        // visibility or text from an earlier message. An unknown type or message_type leaves the
        // row exactly as it was.
        switch (type)
        {
            case MessagerType.Mine_Message:
                switch (model.message_type)
                {
                    case 1:
                        // Types 1 and 3 use the same first line (2147). Type 1 shows only the
                        // cancel button, while type 3 adds a second line (2149) and shows no
                        // buttons.
                        messagerLab1.text = GameTools.GetErrCodeText(2147, model.union_or_role_name);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(true);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 2:
                        messagerLab1.text = GameTools.GetErrCodeText(2148, model.union_or_role_name);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 3:
                        messagerLab1.text = GameTools.GetErrCodeText(2147, model.union_or_role_name);
                        messagerLab2.text = GameTools.GetErrCodeText(2149);
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 4:
                        messagerLab1.text = GameTools.GetErrCodeText(2150, model.union_or_role_name);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        // Type 4 is the only message of the player's own that offers both join and
                        // reject.
                        joinBtn.gameObject.SetActive(true);
                        rejectBtn.gameObject.SetActive(true);
                        break;
                    case 5:
                        messagerLab1.text = GameTools.GetErrCodeText(2151, model.message_value, model.union_or_role_name);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 6:
                        // The date is built from separate Year, Month and Day values joined by
                        // "-". Month and day are not zero-padded, so a seventh day shows as 7, not
                        // 07.
                        messagerLab1.text = GameTools.GetErrCodeText(3117,
                            GameTools.GetArrStringToString(new string[] { GameTools.GetDateTimeFromNeedServerTime(model.message_create_time).Year.ToString(),
                                                                          "-",
                                                                          GameTools.GetDateTimeFromNeedServerTime(model.message_create_time).Month.ToString(),
                                                                          "-",
                                                                          GameTools.GetDateTimeFromNeedServerTime(model.message_create_time).Day.ToString()}));
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    default:
                        break;
                }
                break;
            case MessagerType.Guild_Message:
                switch (model.message_type)
                {
                    case 1:
                        messagerLab1.text = GameTools.GetErrCodeText(2153, model.union_or_role_name);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        // Accept and reject are offered only when the viewer's union_job is 1 or
                        // 2. All other jobs see the text with no buttons.
                        if (GameMain.Instance.dataPool.roleInfo.union_job == 1 || GameMain.Instance.dataPool.roleInfo.union_job == 2)
                        {
                            joinBtn.gameObject.SetActive(true);
                            rejectBtn.gameObject.SetActive(true);
                        }
                        else
                        {
                            joinBtn.gameObject.SetActive(false);
                            rejectBtn.gameObject.SetActive(false);
                        }

                        break;
                    case 2:
                        messagerLab1.text = GameTools.GetErrCodeText(2154, model.union_or_role_name);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 3:
                        messagerLab1.text = GameTools.GetErrCodeText(2155, model.union_or_role_name);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 4:
                        messagerLab1.text = GameTools.GetErrCodeText(2156, model.union_or_role_name);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 5:

                        int.Parse(model.message_value);
                        // message_value must be an integer string, or int.Parse throws
                        // FormatException. Its sign picks the text, and its absolute value is the
                        // job passed to getGuildJobName. For example, "-3" gives text 2157 with
                        // job 3, and "3" gives 2158 with job 3.
                        if (int.Parse(model.message_value) < 0)
                        {
                            messagerLab1.text = GameTools.GetErrCodeText(2157, model.union_or_role_name, GameMain.Instance.dataPool.getGuildJobName(Math.Abs(int.Parse(model.message_value))));
                        }
                        else
                        {
                            messagerLab1.text = GameTools.GetErrCodeText(2158, model.union_or_role_name, GameMain.Instance.dataPool.getGuildJobName(Math.Abs(int.Parse(model.message_value))));
                        }
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 6:
                        messagerLab1.text = GameTools.GetErrCodeText(2159, model.message_value);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 7:
                        messagerLab1.text = GameTools.GetErrCodeText(2152, model.message_value);
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 8:

                        // Exactly 1 selects text 3107. Any other integer selects 3108.
                        if (int.Parse(model.message_value) == 1)
                        {

                            messagerLab1.text = GameTools.GetErrCodeText(3107, model.union_or_role_name);
                        }
                        else
                        {
                            messagerLab1.text = GameTools.GetErrCodeText(3108, model.union_or_role_name);
                        }

                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 9:
                        // message_value holds at least three comma-separated fields, and fewer
                        // causes IndexOutOfRangeException on strFields11[2]. The third field
                        // decides the text: "a,b,0" gives 2186 with the time, a newline and "a",
                        // followed by "b". "a,b,5" gives 2172 and also passes "5".
                        string[] strFields11 = model.message_value.Split(',');
                        DateTime d11 = GameTools.GetDateTimeFromNeedServerTime(model.message_create_time);
                        // Gives a zero-padded year-month-day hour:minute string on a 24-hour
                        // clock.
                        string strTimes11 = d11.ToString("yyyy-MM-dd HH:mm");

                        if (int.Parse(strFields11[2]) <= 0)
                        {
                            messagerLab1.text = GameTools.GetErrCodeText(2186, GameTools.GetArrStringToString(new string[] { strTimes11, "\n", strFields11[0] }), strFields11[1]);
                        }
                        else
                        {
                            messagerLab1.text = GameTools.GetErrCodeText(2172, GameTools.GetArrStringToString(new string[] { strTimes11, "\n", strFields11[0] }), strFields11[1], strFields11[2]);
                        }

                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    case 10:
                        // At least two comma-separated fields are needed here. A second field of 0
                        // or less gives 2187 with the time and field 0, and a positive one gives
                        // 2171, which also passes the second field.
                        string[] strFields10 = model.message_value.Split(',');


                        DateTime d10 = GameTools.GetDateTimeFromNeedServerTime(model.message_create_time);

                        string strTimes10 = d10.ToString("yyyy-MM-dd HH:mm");

                        if (int.Parse(strFields10[1]) <= 0)
                        {
                            messagerLab1.text = GameTools.GetErrCodeText(2187, strTimes10, strFields10[0]);

                        }
                        else
                        {
                            messagerLab1.text = GameTools.GetErrCodeText(2171, strTimes10, strFields10[0], strFields10[1]);
                        }
                        messagerLab2.text = string.Empty;
                        cancleApplyBtn.gameObject.SetActive(false);
                        joinBtn.gameObject.SetActive(false);
                        rejectBtn.gameObject.SetActive(false);
                        break;
                    default:
                        break;
                }

                break;

        }
    }

}
