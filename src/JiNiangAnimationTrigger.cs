using System.Security.Cryptography;
using UnityEngine;

public class JiNiangAnimationTrigger : MonoBehaviour {
    void OnClick() {
        // The tapped object's name is the animation name, so it must be "head", "body" or "leg".
        Messenger.Broadcast<string>(2000100, transform.name);
    }
}
