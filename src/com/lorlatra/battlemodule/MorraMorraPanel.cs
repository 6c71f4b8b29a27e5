/*
 * Plays one morra round on screen: both hands animate for two seconds, then PlayResult shows the
 * hands stored in CurMorraManager and reveals the attack and defend buttons with a tween for the
 * player's result. Either button hides them again and sends an AtkFistPacket, type 0 to attack or
 * 1 to defend, recording the choice in bAttackType.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
/// <summary>
/// 猜拳布！！！！
/// </summary>
public class MorraMorraPanel : MonoBehaviour
{
	public GameObject leftMorra;	//左边玩家
	public GameObject rightMorra;	//右边玩家

	public UIButton btnAttack;
	public UIButton btnDefense;

	public UITweener twnAttack;		///进攻choose动画
	public UITweener twnDefense;	///防守choose动画

	void Awake()
	{
	}

	/// <summary>
	/// Defense is the default choice until attack is pressed. The two-second Invoke lets the hand
	/// animations play first, so SetMorraValue must have stored both hands by then.
	/// </summary>
	void OnEnable()
	{
		ShowButton(false);
		ShowMorra(true);

		leftMorra.GetComponent<UISpriteAnimation>().enabled = true;
		rightMorra.GetComponent<UISpriteAnimation>().enabled = true;
		Invoke("PlayResult", 2);
		Singleton<CurMorraManager>.Instance.bAttackType = MORRA_ATTACK_TYPE.MorraDefense;
	}
	///显示猜拳结果的方法
	void PlayResult()
	{
		leftMorra.GetComponent<UISpriteAnimation>().enabled = false;
		rightMorra.GetComponent<UISpriteAnimation>().enabled = false;

		SetMorraSprite(leftMorra.GetComponent<UISprite>(), Singleton<CurMorraManager>.Instance.LeftMorra);
		SetMorraSprite(rightMorra.GetComponent<UISprite>(), Singleton<CurMorraManager>.Instance.RightMotta);

		ShowButton(true);		///相关的嘲讽和控制执行动画的信息要开启
	}

	/// <summary>
	/// Sprite names come from the text table; a value outside the three hands leaves the sprite
	/// unchanged.
	/// </summary>
	void SetMorraSprite(UISprite sp, MORRA morra)
	{
		switch (morra)
		{
		case MORRA.Fist:
		{
			sp.spriteName = GameTools.GetErrCodeText(8112);
		}break;
		case MORRA.Cloth:
		{
			sp.spriteName = GameTools.GetErrCodeText(8113);
		}break;
		case MORRA.Scissor:
		{
			sp.spriteName = GameTools.GetErrCodeText(8114);
		}break;
		}
	}
	//逻辑转成客户端要播放的动作结果
	private void ShowButton(bool isShow)	//控制显示进攻和防守按钮结果
	{
		btnAttack.gameObject.SetActive (isShow);
		btnDefense.gameObject.SetActive (isShow);

		if (isShow)//控制 播放 鼓励  and  嘲讽  动画
		{
			// A win by GetMorraResult, ties included, plays the attack tween and a loss the defend
			// tween.
			if (Singleton<CurMorraManager>.Instance.GetMorraResult((int)Singleton<CurMorraManager>.Instance.LeftMorra, (int)Singleton<CurMorraManager>.Instance.RightMotta))
			{
				twnAttack.PlayForward();	///进攻结果的显示
			}
			else
			{
				twnDefense.PlayForward();	///防守结果的显示
			}
		}
		else
		{
			twnAttack.enabled = false;	///如果消失 就把 进攻和防守 链接 拆除
			twnDefense.enabled = false;
		}
	}

	private void ShowMorra(bool isShow)
	{
		leftMorra.gameObject.SetActive(isShow);
		rightMorra.gameObject.SetActive(isShow);
	}

	#region  按钮回调 客户端发送击拳结果 逻辑处理
	public void OnBtnAttack()
	{
		// A losing player may still attack: they only see tip 3068 first, and the packet is sent
		// either way.
		ShowButton(false);	///控制隐藏　进攻和防守　动画
		if (Singleton<CurMorraManager>.Instance.GetMorraResult((int)Singleton<CurMorraManager>.Instance.LeftMorra, (int)Singleton<CurMorraManager>.Instance.RightMotta) == false)
		{
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3068));
		}

		AtkFistPacket msg = new AtkFistPacket();		///客户端请求战斗的类
		msg.data.type = 0;
		GameMain.Instance.Send(msg);
		Singleton<CurMorraManager>.Instance.bAttackType = MORRA_ATTACK_TYPE.MorraAttack;
	}

	public void OnBtnDefense()
	{
		ShowButton(false);
		AtkFistPacket msg = new AtkFistPacket();
		msg.data.type = 1;
		GameMain.Instance.Send(msg);
		Singleton<CurMorraManager>.Instance.bAttackType = MORRA_ATTACK_TYPE.MorraDefense;//客户端防御击拳UI表现
	}
	#endregion


}
}
