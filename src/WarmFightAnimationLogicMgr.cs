/*
 * Plays the pre-fight entry of one side's units. After StartWarmFightAnimation supplies the side,
 * the data and a callback, Update spawns one unit with a spawn effect each time the timer expires.
 * Once every unit is placed, it invokes the callback and destroys its own GameObject. Update
 * shares timer, isCreating and curSpawnArmyNum with OnUpdate, which arms the next timer.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class WarmFightAnimationLogicMgr : UnityNormalSingleton<WarmFightAnimationLogicMgr> {

	//需要训练的士兵
	public SideControl sideControl;
	//需要训练的实际数据
	public ArmyData[] armyDatas;
	//需要训练的士兵数
	public int theNumOfArmyNeedSpawn ;
	//事件完成的回调
	public Callback warmFinishSignal;

	//&&&&&&&&&&&&&&&&&&&&&&&&&开启一场动画//
	public bool canStart;
	public bool canFinish;


	public int curSpawnArmyNum;
	private float timer;

	//创建机娘的时候，是否需要创建机娘了，,,,//
	public bool isCreating;


	public void StartWarmFightAnimation(SideControl sideControl, ArmyData[] armyDatas, Callback warmFinishSignal)
	{
		canStart = true;
		canFinish = false;
		this.sideControl = sideControl;
		this.armyDatas = armyDatas;
		theNumOfArmyNeedSpawn = armyDatas.Length;
		this.warmFinishSignal = warmFinishSignal;
	}



	void Update()
	{
		// The timer counts down by the fixed step each frame, and on expiry the next unit spawns
		// unless the run is finishing. This check runs before OnUpdate, so a spawn and the next
		// timer can happen in the same frame.
		if ((timer = timer - Time.fixedDeltaTime) < 0)
		{
			if (!canFinish)
			{
				OnSpawnOneArmyTimerFinish();
			}
		}
		if (canFinish)
		{
			Stop();
		}


		if (canStart)
			OnUpdate();
	}

	private void Stop()
	{
		OnSpawnAllArmyFinish();
		NGUITools.Destroy(gameObject);
	}

	void OnUpdate()
	{
		// While a spawn is pending, the timer is left alone.
		if (isCreating)
			return;


		if (curSpawnArmyNum < theNumOfArmyNeedSpawn)
		{
			isCreating = true;
			float timeOfSpawnOneArmy = SpawnInterval(curSpawnArmyNum);
			// Example with two units: timer = SpawnInterval(0), and on expiry unit 0 spawns, then
			// timer = SpawnInterval(1). After unit 1 spawns the count reaches 2, canFinish is set,
			// and the next Update calls Stop.
			timer = timeOfSpawnOneArmy;
		}
		else
		{
			canFinish = true;
		}
	}



	void OnSpawnOneArmyTimerFinish()
	{
		ArmyControlV2 army = sideControl.SetOneArmy(armyDatas[curSpawnArmyNum]);
		CreateArmySpawnFx(army);
		curSpawnArmyNum++;
		isCreating = false;
	}


	void OnSpawnAllArmyFinish()
	{
		if (warmFinishSignal != null)
			warmFinishSignal.Invoke();
	}



	public float SpawnInterval(int curIndex)
	{

		int indexNum = curIndex;
		// Each case returns the running sum of the gaps up to that index, so index 1 gives
		// fxStartToFirst + fxFirstToSecond; indexes past 5 log an error and return 0.
		switch (indexNum)
		{
			case 0:
				return SystemDataContant.fxStartToFirst;
			case 1:
				return (SystemDataContant.fxStartToFirst + SystemDataContant.fxFirstToSecond);
			case 2:
				return (SystemDataContant.fxSecondToThird + SystemDataContant.fxStartToFirst + SystemDataContant.fxFirstToSecond);
			case 3:
				return (SystemDataContant.fxThirdToFifth + SystemDataContant.fxSecondToThird + SystemDataContant.fxStartToFirst + SystemDataContant.fxFirstToSecond);
			case 4:
				return (SystemDataContant.fxFifthToSixth + SystemDataContant.fxThirdToFifth + SystemDataContant.fxSecondToThird + SystemDataContant.fxStartToFirst + SystemDataContant.fxFirstToSecond);
			case 5:
				return (SystemDataContant.fxSixthToSeventh + SystemDataContant.fxFifthToSixth + SystemDataContant.fxThirdToFifth + SystemDataContant.fxSecondToThird + SystemDataContant.fxStartToFirst + SystemDataContant.fxFirstToSecond);
			default:
				JNDebugger.Debugger.LogError("我记得最多上阵准备了6机娘的吧");
				return 0;
		}
	}




	public void CreateArmySpawnFx(ArmyControlV2 army)
	{
		GameObject fx_effect = NGUITools.LoadAsset<GameObject>(ResourcePath.FxTmp.beforeFightShow.BeforeFightShowPath);
		GameObject obj = Instantiate(fx_effect) as GameObject;
		if (obj != null && army.gameObject != null)
		{
			Transform objTransform = obj.transform;
			objTransform.parent = army.gameObject.transform;
			objTransform.localPosition = Vector3.zero;
			objTransform.localScale = Vector3.one;
			//方便动态修改UI层级，方便UI上UI点击～
			obj.layer = army.gameObject.layer;

		}



	}




}
