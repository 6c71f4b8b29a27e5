/*
 * Holds client mail state: raw protocol mails, mails with rewards, display objects, the opened
 * mail and the mail panel's scroll position and offset.
 */
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using UnityEngine;


public class MailModel
{
    public int currIndex = 0;
    public MailVo curOpenMainVo = null;
    public List<Mail> mailProto = new List<Mail>();
    public List<Mail> mailHasRewardProto = new List<Mail>();
    public Vector3 sv_PosSelectMailModulePanle = Vector3.zero;
    public Vector2 sv_offsetSelectMailModulePanle = Vector2.zero;

    public List<MailVo> mailVos = new List<MailVo>();
    public MailModel()
    {
    }
}

public class MailVo
{
    /// <summary>
    /// The first three states cover mail without attachments; the last three repeat them for mail
    /// with attachments.
    /// </summary>
    public enum MailState
    {
        MailNoRead,
        MailReadNoGet,
        MailReadGet,
        MailNoReadAttach,
        MailReadNoGetAttach,
        MailReadGetAttach,
    }
    /// <summary>Mail.type: 0 is a custom mail whose subject and content are plain text.</summary>
    public enum MailType
    {
        customer = 0,
    }
    public string subject = null;
    public MailState mailState;
    public int mailIndex = 0;
    public MailPanel parent;
    public int readTime;
    public int type;
    public MailVo() { }
}
