/*
 * Holds an emblem id and an emblem index as public fields on a Unity component.
 */
using UnityEngine;

public class GuildGetEmblemId : MonoBehaviour {

	public int emblemId;
    public int emblemIndex;
}
