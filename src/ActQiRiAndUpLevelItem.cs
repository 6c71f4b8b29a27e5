using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;
using Zenvalor.Protocol;

/// <summary>
/// Has no members of its own.
/// </summary>
public class ActQiRiAndUpLevelItem : MonoBehaviour
{
}
