using UnityEngine;
using CyraNia.Resource;

/// <summary>
/// UILabel 组件 font 字体多语言类。
/// </summary>
public class FontMultiLanguage : MonoBehaviour {

	/// <summary>
	///  描述  ID。
	/// </summary>
	[Header("表中type类型")]
	public int typeId = 1;

	// Use this for initialization
	void Start () {
		SetFontToUILabel ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Gets the language version.
	/// </summary>
	/// <returns>The language version.</returns>
	/// <param name="typeId">Type id.</param>
	private string GetLanguageVersion(int typeId){

		CfgLanguageVesionVo cfgLanguageVesionVo = Singleton<StaticDataPool> .Instance.configLanguageVesionPool.GetLanguageVesionVoByType (typeId);
		string _str = string.Empty;
		if (cfgLanguageVesionVo != null) {
			switch (GameMain.Instance.countries_version) {
			case Countries_Version.Countries_China:
				// The config stores line breaks as the two characters backslash and n. They are
				// turned into real newlines.
				_str = cfgLanguageVesionVo.lan_China.Replace("\\n", "\n");
				break;
			case Countries_Version.Countries_Korea:
				_str = cfgLanguageVesionVo.lan_Korea.Replace("\\n", "\n");
				break;		
			case Countries_Version.Countries_Japan:
				_str = cfgLanguageVesionVo.lan_Japan.Replace("\\n", "\n");
				break;
			case Countries_Version.Countries_Taiwan :
				_str = cfgLanguageVesionVo.lan_Taiwan.Replace("\\n", "\n");
				break;
			case Countries_Version.Countries_USA :
				_str = cfgLanguageVesionVo.lan_USA.Replace("\\n", "\n");
				break;
			case Countries_Version.Countries_RENLEVEL :
				_str = cfgLanguageVesionVo.lan_RENLEVEL.Replace("\\n", "\n");
				break;
			}
		}
		return _str;
	}


	/// <summary>
	/// Sets the font to UIL abel.
	/// </summary>
	private void SetFontToUILabel(){
	
		UILabel uiLabel = transform.GetComponent<UILabel> ();

		// This script needs a UILabel on the same object. Without one it logs an error and does
		// nothing.
		if (!uiLabel) {
			JNDebugger.Debugger.LogError ("-- silent -- 请将FontMultiLanguage 脚本挂在UIlabel组件上，" + transform.name + "请检查是否有UIlabel组件");
			return;
		}

		// The language string is used as a Resources path, so it must name a Font asset.
		Font font = Resources.Load<Font> (GetLanguageVersion(typeId));

		if (!font) {
			JNDebugger.Debugger.LogError ("-- silent -- 请检查 FontMultiLanguage 脚本中 的 " + GetLanguageVersion(typeId) + " 字体 不存在");
			return;
		}

		uiLabel.trueTypeFont = font;

	}

}
