/*
 * Empty MonoBehaviour component that declares no fields or methods.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class ActQiRiAndUpLevelItem : MonoBehaviour
{
}
