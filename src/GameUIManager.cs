/*
 * Keeps one persistent manager that spawns UI prefabs by id under a shared root and destroys them
 * again. The root is loaded from Resources at UI/UIRoot on first use, and each panel is loaded
 * from UI/ followed by the id's enum name. Spawned panels are tracked in a dictionary, so each id
 * has at most one live instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

public class GameUIManager : MonoBehaviour
{
	static GameUIManager _instance;

	public static GameUIManager Instance {
		get {
			// Created on first access and kept across scene loads, so every later access returns
			// the same component.
			if (_instance == null) {
				var go = new GameObject ("GameUIManager");
				DontDestroyOnLoad (go);
				_instance = go.AddComponent<GameUIManager> ();
			}
			return _instance;
		}
	}

	GameObject uiRoot;
	/// <summary>
	/// Spawned panels keyed by id; SpawnUI adds an entry and DestroyUI removes it.
	/// </summary>
	private Dictionary<UI_id, GameObject> uiItems = new Dictionary<UI_id, GameObject> ();

	GameObject UIRoot {
		get {
			if (uiRoot == null) {
				var prefabPath = InitPath + "/UIRoot";
				uiRoot = Object.Instantiate (Resources.Load (prefabPath)) as GameObject;
				DontDestroyOnLoad (uiRoot);
			}
			return uiRoot;
		}
	}

	string InitPath = "UI";

	public GameObject SpawnUI (UI_id id)
	{
		JNDebugger.Debugger.Log ("SpawnUI" + id.ToString ());
		// A second spawn of an id already in the dictionary logs a warning and returns null, not
		// the existing instance.
		if (!uiItems.ContainsKey (id)) {
			var prefabPath = InitPath + "/" + id.ToString ();
			GameObject obj = AddChildFromResource (prefabPath);
			uiItems.Add (id, obj);
			return obj;
		} else {
			JNDebugger.Debugger.LogWarning (string.Format ("is {0} aleady exits", id));
		}
		return null;
	}

	public void DestroyUI (UI_id id)
	{
		GameObject txt;
		uiItems.TryGetValue (id, out txt);
		if (txt != null) {
			uiItems.Remove (id);
			Destroy (txt);
		} else {
			JNDebugger.Debugger.LogWarning (string.Format ("is {0} not exits ?", id));
		}
	}


	GameObject AddChildFromResource (string Path)
	{
		GameObject prefab = Resources.Load (Path) as GameObject;
		return AddChild (UIRoot, prefab);
	}

	/// <summary>
	/// Add a new child game object.
	/// </summary>
	GameObject AddChild (GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate (prefab) as GameObject;
		// The clone takes zero local position and rotation, unit scale and the parent's layer, so
		// it sits exactly at the UI root.
		if (go != null && parent != null) {
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}
}
