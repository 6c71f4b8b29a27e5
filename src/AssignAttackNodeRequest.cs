/*
 * Carries one queued attack-node request: the soldier, its attack state, and the result object the
 * caller already holds, which AttackNodeAssginManager fills in later.
 */
using com.lorlatra.battlemodule;
using com.lorlatra.mapmodule;

public class AssginAttackNodeResult
{
    public bool isFinish;
    public mNode attackNode;
}

public class AssginAttackNodeRequest
{
    public NormalControl owner;
    public AttackSoliderStateV4 cur_AttackState;
    public AssginAttackNodeResult result;

    public AssginAttackNodeRequest(NormalControl owner, AttackSoliderStateV4 cur_AttackState, AssginAttackNodeResult result)
    {
        this.owner = owner;
        this.cur_AttackState = cur_AttackState;
        this.result = result;
    }
}
