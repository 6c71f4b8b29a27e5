/*
 * Attributes for enums and enum fields that attach effect, equipment, buff and property metadata,
 * such as names, sprite names and effect load paths, which code reads by reflection.
 */
using UnityEngine;
using System;


[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
public class Bass_Fx_Desc : Attribute{

	/// <summary>
	/// 特效加载路径
	/// </summary>
	public string LoadPath{get;set;}

	/// <summary>
	/// 特效描述
	/// </summary>
	public string Desc{get;set;}

	/// <summary>
	/// 是否需要自动销毁
	/// </summary>
	public bool needAutoDestroy{get;set;}

	/// <summary>
	/// 特效是否需要绑定位置到父层
	/// </summary>
	public bool needBindingLocalPos = false;
}

/// <summary>
/// FxTmp_UI_Desc adds nothing of its own and inherits all four settings from Bass_Fx_Desc.
/// </summary>
[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
public class FxTmp_UI_Desc : Bass_Fx_Desc{
	
}


[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
public class ShipEquipType_Desc : Attribute{
	public string Name{get;set;}
	public string SpriteName{get;set;}
}


[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
public class ShipBuffType_Desc : Attribute{
	public string Name{get;set;}
}
	
[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
public class ShipProp_Desc : Attribute{
	public string Name{get;set;}
}
