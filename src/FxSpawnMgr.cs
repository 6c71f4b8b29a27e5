/*
 * Listens for one message while enabled. For each message it loads the config named in it and
 * spawns each listed effect prefab under the hit target after that entry's delay. The rotation is
 * mirrored depending on which side the attacker stands. Registration happens in OnEnable and is
 * removed in OnDisable, so a disabled manager spawns nothing. The message body is an object array
 * with the hero at index 0, the target at 2 and the config id at 3. Index 1 is not read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.lorlatra.battlemodule;

/// <summary>
/// 美术制作的特效  必须加载MetaInfo文件 里面包含具体的 创建 销毁 时的一系列操作
/// </summary>
public class FxSpawnMgr : View
{


    /// <summary>
    /// 关心的消息
    /// </summary>
    public List<string> noticonsts = new List<string>{"trigger_jinzhan_baodian_effect"};

    void OnEnable()
    {
        RegisterMessage(this, noticonsts);
    }

    void OnDisable()
    {
        RemoveMessage(this, noticonsts);
    }

    public override void OnMessage(IMessage message)
    {
        string messageName = message.Name;

        // Any other message name is ignored.
        if (messageName == "trigger_jinzhan_baodian_effect")
        {
            SpawnBaoDian(message);
        }
    }

   
    public void SpawnBaoDian(IMessage message)
    {
        // The direct cast throws if the body is not an object array. The as casts give null for
        // the wrong type, and that null then throws at the first member access.
        object[] body = (object[])message.Body;
        HeroControl heroCtrl = body[0] as HeroControl;
        NormalControl beAttacker = body[2] as NormalControl;
        string effectID1 = body[3] as string;

        trigger_jinzhan_baodian_effect beAttackerEffectConfig = get_trigger_jinzhan_baodian_effect_config(effectID1);

        Vector3 heroPos = heroCtrl.transform.position;
        // This is true when the hero's x is greater than the target's x.
        bool isAttackerRight = heroPos.x > beAttacker.transform.position.x;

        for (int i = 0; i < beAttackerEffectConfig.baodians.Count; i++)
        {
            trigger_jinzhan_baodian_effect.BaoDian curBaoDianConfig = beAttackerEffectConfig.baodians[i];

            // One coroutine is started per entry in the same frame, so each delay is measured from
            // the message and not chained after the previous entry.
            StartCoroutine(SetBeNormalAttackEffect(curBaoDianConfig, beAttacker, isAttackerRight));
        }
    }

    IEnumerator SetBeNormalAttackEffect(trigger_jinzhan_baodian_effect.BaoDian curConfig, NormalControl beAttacker, bool isAttackerRight)
    {
        // The delay is counted in frames at 30 per second, so a delay of 6 waits 0.2 s. These
        // coroutines stop if this manager's GameObject is deactivated.
        yield return new WaitForSeconds(1f / 30f * curConfig.delay);

        // The spawn is skipped if the target reference is null when the delay ends.
        if (beAttacker != null)
        {
            GameObject fx = get_trigger_jinzhan_baodian_effect_prefab(curConfig);
            fx.transform.parent = beAttacker.beAttackedPos;
            fx.transform.localPosition = Vector3.zero;
            // For a configured angle of 30, the z rotation is 30 when the attacker is on the right
            // and -30 when it is on the left.
            fx.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, isAttackerRight ? curConfig.angle : -curConfig.angle));
        }
    }

 /// <summary>
 /// 加载普攻爆点特效配置信息
 /// </summary>
 /// <param name="configId"></param>
 /// <returns></returns>
    public trigger_jinzhan_baodian_effect get_trigger_jinzhan_baodian_effect_config( string configId)
    {
        string loadPath =  ResourcePath.FxTmp.normalAttackBaoDian.configPrePath + "/" + configId;

        return NGUITools.LoadAsset<trigger_jinzhan_baodian_effect>(loadPath);
    }
    /// <summary>
    /// 加载普攻爆点特效预制资源
    /// </summary>
    /// <param name="curConfig"></param>
    /// <returns></returns>
    public GameObject get_trigger_jinzhan_baodian_effect_prefab(trigger_jinzhan_baodian_effect.BaoDian curConfig)
    {
        string loadPath =  ResourcePath.FxTmp.normalAttackBaoDian.prefabPrePath + "/" + curConfig.fxName;
        GameObject fx = NGUITools.LoadAsset<GameObject>(loadPath);
        // A new copy is made for each entry. Nothing in this class destroys it afterwards.
        return Instantiate(fx) as GameObject;
    }
}
