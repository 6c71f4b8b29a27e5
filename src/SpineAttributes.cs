/*
 * PropertyAttribute subclasses that tag fields as Spine skin, animation or atlas region names; the
 * skin and animation ones also carry a name prefix and a data field name.
 */
using UnityEngine;


#region SPINE_ATTRIBUTES

public class SpineSkin : PropertyAttribute {
	public string startsWith = string.Empty;
	public string dataField = string.Empty;

	/// <summary>
	/// Both parameters default to empty, so the attribute can be written without arguments.
	/// </summary>
	public SpineSkin (string startsWith = "", string dataField = "") {
		this.startsWith = startsWith;
		this.dataField = dataField;
	}
}

public class SpineAnimation : PropertyAttribute {
	public string startsWith = string.Empty;
	public string dataField = string.Empty;

	public SpineAnimation (string startsWith = "", string dataField = "") {
		this.startsWith = startsWith;
		this.dataField = dataField;
	}
}

public class SpineAtlasRegion : PropertyAttribute {
	public SpineAtlasRegion () {}
}
#endregion
