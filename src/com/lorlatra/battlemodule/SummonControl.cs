/*
 * Base behaviour for summoned units: a five-state machine whose per-frame and transition hooks are
 * empty virtual methods for subclasses to fill. Each unpaused frame runs Resean and then Act, and
 * Act calls the hook of the current state. Pausing stops both and also pauses the steering
 * component added in Awake.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class SummonControl : BaseControl
	{
		public SummonState curSummonState;
	
		public Callback<SummonControl> destroySignal;

		public SteeringMgrV2 steering;

		public Vector3 position
		{
			get
			{
				return transform.position;
			}
			set
			{
				transform.position = value;
			}
		}

		void Awake()
		{
			// Steering is added in Awake, so it exists before any Update or pause call reaches it.
			steering = gameObject.AddComponent<SteeringMgrV2>();
			steering.maxSpeed = (15F);

		}

		void Update()
		{
			if (!paused)
			{
				Resean();
				Act();
			}
		}

		public override void PauseGame()
		{
			paused = true;

			steering.Pause();
		}

		public override void ResumeGame()
		{
			paused = false;

			steering.Resume();
		}

		public	virtual void Resean()
		{

		}

		public virtual void Act()
		{

			switch (curSummonState)
			{
				case SummonState.none:
					Onnone();
					break;
				case SummonState.searchGoal:
					OnsearchGoal();
					break;
				case SummonState.followGoal:
					OnfollowGoal();
					break;
				case SummonState.atteckGoal:
					OnatteckGoal();
					break;
				case SummonState.dead:
					Ondead();
					break;
			}
		}

		public virtual void InitModel(params object[] args)
		{
		}

		public void SwitchState(SummonState summonState)
		{
			// Switching to the current state does nothing, so neither the leave hook nor the
			// before hook runs.
			if (curSummonState != summonState)
			{
				
				switch (curSummonState)
				{
					case SummonState.none:
						OnLeavenone();
						break;
					case SummonState.searchGoal:
						OnLeavesearchGoal();
						break;
					case SummonState.followGoal:
						OnLeavefollowGoal();
						break;
					case SummonState.atteckGoal:
						OnLeaveatteckGoal();
						break;
					case SummonState.dead:
						OnLeavedead();
						break;
				}
				// The old state's leave hook runs before curSummonState changes and the new
				// state's before hook runs after; for example, searchGoal to followGoal calls
				// OnLeavesearchGoal and then OnBeforefollowGoal.
				curSummonState = summonState;
				switch (curSummonState)
				{
					case SummonState.none:
						OnBeforenone();
						break;
					case SummonState.searchGoal:
						OnBeforesearchGoal();
						break;
					case SummonState.followGoal:
						OnBeforefollowGoal();
						break;
					case SummonState.atteckGoal:
						OnBeforeatteckGoal();
						break;
					case SummonState.dead:
						OnBeforedead();
						break;
				}
			}
		}
		public virtual void OnBeforenone()
		{

		}

		public virtual void Onnone()
		{

		}

		public virtual void OnLeavenone()
		{

		}

		public virtual void OnBeforesearchGoal()
		{

		}

		public virtual void OnsearchGoal()
		{

		}

		public virtual void OnLeavesearchGoal()
		{

		}
	
		public virtual void OnBeforefollowGoal()
		{

		}

		public virtual void OnfollowGoal()
		{

		}

		public virtual void OnLeavefollowGoal()
		{

		}


		public virtual void OnBeforeatteckGoal()
		{

		}

		public virtual void OnatteckGoal()
		{

		}

		public virtual void OnLeaveatteckGoal()
		{

		}

		public virtual void OnBeforedead()
		{
			
		}

		public virtual void Ondead()
		{

		}

		public virtual void OnLeavedead()
		{

		}


		public override void OnEndGame()
		{
			// Ending the game goes through SwitchState, so the dead state's before hook runs
			// unless the unit is already dead.
			SwitchState(SummonState.dead);
		}

	}


}
