/*
 * Sets up a paged rules window that closes when its mask is tapped. The page label reads
 * "current/total" and updates whenever the center-on-child scroller centers a new child. Each step
 * sprite loads from a path built from the prefix, its index and a region suffix.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using CyraNia.Resource;

/// <summary>
/// 规则窗口.
/// </summary>
public class RulePanel : MonoBehaviour {

	/// <summary>
	/// 图片名前缀
	/// </summary>
	public string strSprPrefix;

	/// <summary>
	/// 左侧图片.
	/// </summary>
	public UI2DSprite[] sprSteps;
	
	/// <summary>
	/// 遮罩
	/// </summary>
	public GameObject mark;

	/// <summary>
	/// The UIGrid on this object supplies the page total as its child count.
	/// </summary>
	public UICenterOnChild centerOnChild;

	
	/// <summary>
	/// 标签当前页.
	/// </summary>
	public UILabel labPage;
	
	// Use this for initialization
	void Start () {
		
		UIEventListener.Get (this.mark).onClick += delegate(GameObject go) {
			MonoBehaviour.Destroy(gameObject);
		};
		UIGrid gridPage = centerOnChild.GetComponent<UIGrid>();
		labPage.text = GameTools.GetArrStringToString (new string[]{"1/",gridPage.transform.childCount.ToString()});
		centerOnChild.centerSignal = delegate() {
			// The current page is the centered child's name, so a child named "3" in a five-page
			// grid shows "3/5".
			labPage.text = GameTools.GetArrStringToString (
                new string[] { centerOnChild.mCenteredObject.name, "/", 
					gridPage.transform.childCount.ToString() });
		};

		SetStepSprite ();

	}

	/// <summary>
	/// Sets the step sprite.
	/// </summary>
	private void SetStepSprite(){

		// An empty prefix is only logged; loading still goes ahead.
		if (strSprPrefix == null || strSprPrefix.Equals (string.Empty)) {
		
			JNDebugger.Debugger.LogError("-- silent -- 这个 脚本 RulePanel 的 strSprPrefix 不能为空值！！！");

		}

		string _str = string.Empty;
		// Only Taiwan adds the "_HK" suffix; every other version, including unlisted ones, uses
		// none.
		switch (GameMain.Instance.countries_version) {
		case Countries_Version.Countries_China:
			break;
		case Countries_Version.Countries_Korea:
			break;
		case Countries_Version.Countries_Japan:
			break;
		case Countries_Version.Countries_Taiwan :
			_str = "_HK";
			break;
		}

		for (int i = 0; i < sprSteps.Length; i++) {

			// For example, prefix "rule", index 2 on Taiwan gives carrierBattleRuleSpritePath +
			// "/rule2_HK".
			string sprName = GameTools.GetArrStringToString(
				new string[]{
					GameTools.GetArrStringToString (
						new string[] {
							ResourcePath.Icon.carrierBattleRuleSpritePath,
							"/",
							strSprPrefix.ToString (),
							i.ToString ()
						}), _str
				}
			);

			sprSteps [i].sprite2D = GameTools.LoadAssetIconByType (
				sprName, ResourceCommon.MainDirectType.IconCarrierRuleUI
			);

		}

	}



}
