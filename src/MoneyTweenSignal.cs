/*
 * Broadcasts the top-money tween signal whenever this object is clicked.
 */
using UnityEngine;

public class MoneyTweenSignal : MonoBehaviour
{
	
	void OnClick()
	{
        Messenger.Broadcast(NotiConst.top_money_tweenSignal);
	}
}
