/*
 * Queues attack-node lookups and answers them in batches from Update, so callers get a result
 * object at once and poll it instead of waiting. Each frame, requests are dequeued in arrival
 * order, up to GlobalFightConfig.FightConfig.seq_num of them, and each is resolved through
 * mMapModel.Current.GetAttackNodeV4.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using JNDebugger;
using com.lorlatra.battlemodule;
using com.lorlatra.mapmodule;

public class AttackNodeAssginManager : UnityNormalSingleton<AttackNodeAssginManager>
{
    private Queue<AssginAttackNodeRequest> request = new Queue<AssginAttackNodeRequest>();
	
	/// <summary>
	/// The result is returned before any work is done; isFinish stays false until a later Update
	/// serves this request.
	/// </summary>
	public AssginAttackNodeResult Request_AssginAttackNode(NormalControl owner, AttackSoliderStateV4 curAttackState)
    {
        AssginAttackNodeResult result = new AssginAttackNodeResult();
        request.Enqueue(new AssginAttackNodeRequest(owner, curAttackState, result));
        return result;
    }
	
	private int index;


    private AssginAttackNodeRequest cur_request;
    void Update()
    {
        if (request.Count > 0)
        {
            handleRequest();
        }
    }
    
    
    void handleRequest()
    {
        index = 0;


        // The counter goes up before the skip check, so dropped requests also use up the per-frame
        // limit. With seq_num 5 and 12 queued, successive frames serve 5, then 5, then 2.
        while(request.Count > 0 && index < GlobalFightConfig.FightConfig.seq_num)
        {
            index++;

            cur_request = request.Dequeue();
            // A request whose owner is gone or is no longer in the attack state is dropped, and
            // its result is never marked finished.
            if (cur_request.owner == null || cur_request.owner.fsm.curStateName != NormalControlStateID.attackState.ToString())
            {
                Debugger.Log("this? ");
                continue;
            }

            
            var owner = cur_request.owner;
            var cur_AttackState = cur_request.cur_AttackState;
            var result = cur_request.result;

            result.isFinish = true;
            result.attackNode = mMapModel.Current.GetAttackNodeV4(cur_AttackState.curEnemy,
                owner,
                cur_AttackState,
                cur_AttackState.fightData.ai_Type,
    cur_AttackState.fightData.curfireRange);
        }
	}
}
