/*
 * Handles a hero model that the player drags onto one of four numbered slots, keeping the slot's
 * DBID, the GuildModel left-side PK entries and the selection list in step. OnDragDropStart arms a
 * drag; OnDrag then follows the pointer, and OnDragEnd resolves the drop through
 * DealDragFinishFromUI. OnPressFinish instead puts the hero in the first free slot.
 * mDragModelSource records whether the model comes from the list (fromGrid) or from a slot
 * (fromPos), and it picks the branch taken. Models dropped off every slot, or with no free slot,
 * go back to GuildResWarDragHeroPool.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class GuildResWarDragHeroGrid : MonoBehaviour
{
	
	
	/// <summary>
	/// DealDragFinishFromUI and DealPressFinishFromUI branch on this value, and they set it to
	/// fromPos once the hero is placed.
	/// </summary>
	public MorraScene_DragHeroGrid.DragModelSource mDragModelSource;
	
	/// <summary>
	/// Slot DBID values and PkData.dbID are compared against this key, and the pool looks models up
	/// by it.
	/// </summary>
	public long dbId;
	
	public PkData heroInfo;
	
	public Collider mCollider;

	/// <summary>
	/// Holds the SkeletonAnimation whose clip is switched to run while dragging and back to stand
	/// on release.
	/// </summary>
	public GameObject heroAnimGameObject;

	/// <summary>
	/// OnDragDropStart sets this and OnDragEnd clears it, so moves and drag ends act only on a drag
	/// this component started.
	/// </summary>
	private  bool     bDropStart = false;

	

	
	public void Start()
	{
		// The cached collider is turned off during a drag, so NGUI's hover raycast can reach the
		// slot under the model. It is turned on again on release or press finish.
		mCollider = this.collider;
	}
	
	void OnDrag (Vector2 delta)
	{
		if (bDropStart)
		{			
			OnDragDropMove();			
		}
	}
	
	void OnDragEnd() 
	{
		if (bDropStart)
		{
		    OnDragDropRelease(UICamera.hoveredObject);
		    bDropStart = false;
			// GuildModel's flag is set to true 0.3 seconds after the drop, not at once. Invoke
			// finds SetIsClickOrDrag by its name string.
			Invoke("SetIsClickOrDrag",0.3f);
		}
	}

	public void SetIsClickOrDrag()
	{
		GuildModel.Instance.isClickOrDragHero = true;
	}
	
	public void OnDragDropStart()
	{
		bDropStart = true;
		
		if (mCollider != null)
		{
			mCollider.enabled = false;
		}

		heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
		heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.run.ToString();

		// Moves the model to the pointer at once by converting the mouse's screen position through
		// the NGUI camera. OnDragDropMove repeats this on each drag event.
		transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
	}
	
	public void OnDragDropMove()
	{
		transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
	}
	
	public void OnDragDropRelease(GameObject surface)
	{
		DealDragFinishFromUI();

		if (mCollider != null)
		{
			mCollider.enabled = true;
		}
	}

	public void OnPressFinish()
	{
		DealPressFinishFromUI();

		if (mCollider != null)
		{
			mCollider.enabled = true;
		}

	}

	public void DealDragFinishFromUI()
	{
		heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
		heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();
		// The target is read from NGUI's hovered object at release; the surface argument passed to
		// OnDragDropRelease is not used.
		GameObject surface = UICamera.hoveredObject;
		// Slots are found by a name starting with "TexPos", with the index after a colon, so
		// "TexPos:2" gives pos 2. A name with no colon part makes name[1] throw.
		if (surface != null && surface.name.StartsWith("TexPos"))
		{
			string[] name = surface.transform.name.Split(':');
			int pos = int.Parse(name[1]);
			GuildResWarHeroPos resPos = surface.GetComponent<GuildResWarHeroPos>();
			// -1 marks an empty slot, the value GuildResWarHeroPos sets in OnEnable.
			if (resPos.DBID == -1)
			{
				// List to empty slot: the model is parented to the slot, the hero is recorded in
				// the slot and PK data, and the list is updated with false for this hero.
				if (mDragModelSource == MorraScene_DragHeroGrid.DragModelSource.fromGrid)
				{
					transform.parent = surface.transform;
					transform.localPosition = Vector3.zero;
					resPos.DBID = dbId;
					
					GuildModel.Instance.SetPkLeftPlayerData(pos,heroInfo);

					GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId,false);
					mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
				}
				else
				{
					// Slot to empty slot: the loop finds the hero's old index among the four PK
					// entries and moves it there. It then resets the old entry and marks the old
					// slot -1. If no entry matches, nothing happens.
					for (int i = 0; i < 4; i++)
					{
						PkData info = GuildModel.Instance.GetPkLeftPlayerData(i);
						if (info.dbID == dbId)
						{
							int oldPos = i;
							transform.parent = surface.transform;
							transform.localPosition = Vector3.zero;
							resPos.DBID = dbId;
							GuildModel.Instance.SetPkLeftPlayerData(pos,heroInfo);

							GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId,false);
							mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
							
							GuildModel.Instance.SetInitializePKData(oldPos);
							GuildResWarSelectHeroPanel.instance.mPosArr[oldPos].GetComponent<GuildResWarHeroPos>().DBID = -1;
							break;
						}
					}
				}
			}
			else
			{
				if (mDragModelSource == MorraScene_DragHeroGrid.DragModelSource.fromGrid)
				{
					transform.parent = surface.transform;
					transform.localPosition = Vector3.zero;
					// The old occupant's id is saved before resPos.DBID is overwritten, so its
					// model can still be found afterwards.
					long oldDbId = resPos.DBID;
					// The displaced hero goes back to the list (true) and into the pool, and is
					// flagged fromGrid; this hero takes the slot.
					GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(resPos.DBID,true);
					GuildResWarDragHeroPool.Instance.PushDragHeroModel(resPos.DBID);
					resPos.DBID = dbId;
					mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
					GuildModel.Instance.SetPkLeftPlayerData(pos,heroInfo);
					GuildResWarDragHeroGrid drag = GuildResWarDragHeroPool.Instance.HasHeroModel(oldDbId);
					drag.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;
					GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId,false);
				}
				else
				{
					// Slot to occupied slot swaps the two heroes: the occupant's model moves to
					// this hero's old slot, and both PK entries and both slot DBIDs are exchanged.
					for (int i = 0; i < 4; i++)
					{
						PkData info = GuildModel.Instance.GetPkLeftPlayerData(i);
						if (info.dbID == dbId)
						{
							int oldPos = i;
							int newPos = pos;
							
							GuildResWarDragHeroGrid drag1 = GuildResWarDragHeroPool.Instance.HasHeroModel(resPos.DBID);
							transform.parent = surface.transform;
							transform.localPosition = Vector3.zero;
							
							drag1.transform.parent = (GuildResWarSelectHeroPanel.instance.mPosArr[oldPos]).transform;
							drag1.transform.localPosition = Vector3.zero;
							
							// New PkData objects carry only dbID, heroID and heroName from each
							// entry, and are then written crosswise into the two positions.
							PkData oleInfo = new PkData();
							PkData newInfo = new PkData();
							
							PkData pkOld = GuildModel.Instance.GetPkLeftPlayerData(oldPos);
							oleInfo.dbID = pkOld.dbID;
							oleInfo.heroID = pkOld.heroID;
							oleInfo.heroName = pkOld.heroName;
							
							PkData pkNew = GuildModel.Instance.GetPkLeftPlayerData(newPos);
							newInfo.dbID = pkNew.dbID;
							newInfo.heroID = pkNew.heroID;
							newInfo.heroName = pkNew.heroName;

							GuildModel.Instance.SetPkLeftPlayerData(oldPos,newInfo);
							GuildModel.Instance.SetPkLeftPlayerData(newPos,oleInfo);
							GuildResWarSelectHeroPanel.instance.mPosArr[oldPos].GetComponent<GuildResWarHeroPos>().DBID = newInfo.dbID;
							GuildResWarSelectHeroPanel.instance.mPosArr[newPos].GetComponent<GuildResWarHeroPos>().DBID = oleInfo.dbID;
							break;
						}
					}
				}
			}
		}
		else
		{
			// Dropped off every slot: a hero from a slot frees it, reading the index from its
			// parent's name as above. The model is then pooled, flagged fromGrid and given back to
			// the list with true.
			if (mDragModelSource == MorraScene_DragHeroGrid.DragModelSource.fromPos)
			{
				string [] name = transform.parent.GetComponent<GuildResWarHeroPos>().name.Split(':');
				int pos = int.Parse(name[1]);
				GuildModel.Instance.SetInitializePKData(pos);
				GuildResWarSelectHeroPanel.instance.mPosArr[pos].GetComponent<GuildResWarHeroPos>().DBID = -1;
			}
			JNDebugger.Debugger.Log("释放英雄" +dbId);
			GuildResWarDragHeroPool.Instance.PushDragHeroModel(dbId);

			GuildResWarDragHeroGrid drag = GuildResWarDragHeroPool.Instance.HasHeroModel(dbId);
			drag.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;
			GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId,true);
		}
	}

	/// <summary>
	/// Fills the first of the four slots whose PK entry has dbID -1, and only when the model comes
	/// from the list; with slots 0 and 1 filled it goes to slot 2. Otherwise, including any fromPos
	/// model, tip 2203 is shown and the model is pooled.
	/// </summary>
	public void DealPressFinishFromUI()
	{
		heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
		heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();

		for (int i = 0; i < 4; i++)
		{
			PkData info = GuildModel.Instance.GetPkLeftPlayerData(i);
			if (info.dbID == -1 &&mDragModelSource == MorraScene_DragHeroGrid.DragModelSource.fromGrid)
			{
				GuildResWarSelectHeroPanel.instance.mPosArr[i].GetComponent<GuildResWarHeroPos>().DBID = dbId;
				transform.parent = (GuildResWarSelectHeroPanel.instance.mPosArr[i]).transform;
				transform.localPosition = Vector3.zero;
				
				GuildModel.Instance.SetPkLeftPlayerData(i, heroInfo);
				GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId, false);

				mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
				return;
			}
		}
		GameTools.CreateTip(2203);
		GuildResWarDragHeroPool.Instance.PushDragHeroModel(dbId);
	}

}
