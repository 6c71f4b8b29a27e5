/*
 * Groups task units under a type; taskVo pairs each protocol TaskUnit with its type.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class TaskModel {
	public int type;
	public List<taskVo> task;
}

public class taskVo {
	public int type;
	public TaskUnit taskUnit;
}
