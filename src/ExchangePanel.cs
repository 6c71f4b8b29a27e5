/*
 * Dialog for redeeming a code. OK sends a `UseCdkeyPacket` with the typed text and the platform
 * number. Cancel or back destroys the dialog. The `RESPONSE_USECDKEY` listener is registered in
 * `Start` and removed in `OnDestroy`; when a response arrives, the dialog closes and shows tip
 * 2121.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ExchangePanel : MonoBehaviour {
	
	public GameObject okBtn;
	public GameObject cancelBtn;
	public UILabel passTxt;
	
	void Start () {
		// Uses `=` rather than `+=`, so this replaces any click handler already on these buttons.
		UIEventListener.Get (okBtn).onClick = onClick;
		UIEventListener.Get (cancelBtn).onClick = onClick;
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_USECDKEY,resp_useKey);
	}
	
	void OnDestroy()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_USECDKEY, resp_useKey);
    }
	void Update () {
		
	}
	void onClick(GameObject goObj){
		switch(goObj.name){

			case "backBtn":
				Destroy(gameObject);
			break;
			case "okBtn":
				
				UseCdkeyPacket packet =new UseCdkeyPacket();
				packet.data.cdkey=passTxt.text;
				packet.data.platform=(int)PlatformManager.platform_type;

				// Only a 16-character code is sent. Any other length shows error text 62, or a
				// literal fallback when the lookup returns null.
				if (packet.data.cdkey.Length != 16)
				{
					string errStr = GameTools.GetErrCodeText(62);
					JNDebugger.Debugger.Log(errStr ?? " 错误代码 " + 62 );
					Singleton<SceneMgr>.Instance.CreateTip(errStr??"错误代码" + 62, 0f, false);
				}
				else
				{
					GameMain.Instance.Send(packet);
				}
			break;
			case "cancelBtn":
				Destroy(gameObject);
			break;
		}
	}
	
	

	void resp_useKey(object obj)
    {
		Destroy (gameObject);
		Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (2121));
	}
}
