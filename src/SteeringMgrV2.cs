/*
 * Moves its owner each mUpdate. The accumulated steering force is added to velocity, the result is
 * capped at maxSpeed, and the position shifts by velocity times frame time. Seek adds a force
 * toward a target, Reset clears the force, and Pause and Resume gate movement. moveCallBack runs
 * after every move.
 */
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using UnityEngine;

public class SteeringMgrV2 : MonoBehaviour
{
    public NormalControl owner;

    public float maxSpeed;
    public float avoidRadius;

    public Callback<SteeringMgrV2> moveCallBack;

    public List<NormalControl> allAgents
    {
        get
        {
            return owner.armyControlV2.nomalControlList;
        }
    }


    public float lookAheadDistance = 1f;

    public Vector2 velocity = Vector2.zero;
    public Vector2 steering = Vector2.zero;


    public Vector3 tmpValue;
    public bool isStop;

    public void mUpdate()
    {
        if (isStop)
        {
            return;
        }



        // Steering is not cleared here, so forces added by Seek keep applying each frame until
        // Reset.
        velocity = Truncate(velocity + steering, maxSpeed);

        // Velocity is 2D, so the added Vector3 has z 0 and depth stays unchanged.
        tmpValue = owner.transform.position + (Vector3)velocity * Time.deltaTime;
        owner.transform.position = tmpValue;

        if (moveCallBack != null)
        {
            moveCallBack(this);
        }

    }

    public void Reset()
    {
        steering = Vector2.zero;
    }

    public void Pause()
    {
        isStop = true;
    }

    public void Resume()
    {
        isStop = false;
    }

    public void Seek(Vector3 target)
    {
        this.steering += doSeek(target);
    }

    public void Flocking()
    {

    }


    private Vector2 doSeek(Vector3 target)
    {
        Vector2 force = Vector2.zero;

        // Desired velocity is full speed toward the target, measured from this component's
        // transform; subtracting the current velocity gives the correcting force.
        Vector2 desired = (target - this.transform.position).normalized * maxSpeed;
        force = desired - velocity;

        return force;
    }


    public Vector3 Truncate(Vector2 vector, float max)
    {
        // For example, (6,8) with max 5 gives a ratio of 2 and becomes (3,4); a ratio at or below
        // 1 returns the vector unchanged.
        var i = vector.magnitude / max;
        return i <= 1.0 ? vector : vector.normalized * max;
    }

    public void OnMove(SteeringMgrV2 steering)
    {
        // if moving (left or right), change the hero direction.
        if (!Mathf.Approximately(velocity.x, 0))
        {
            owner.isFacingRight = velocity.x > 0 ? true : false;
        }
    }
}
