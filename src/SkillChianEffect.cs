/*
 * Draws a line that grows from start toward end at speed units per second, on the FX layer. Show
 * puts both line points on start and caches the direction and the total distance. Each Update
 * moves the second point further along dir. Once the grown length passes the total distance, the
 * effect stops and invokes finishMoveSignal a single time.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class SkillChianEffect : ISkillEffect
{
    public Vector3 start;

    public Vector3 end;

    public float speed;
    
    public UnityEngine.LineRenderer lineRenderer;

    public float allLenth;

    public float curLength;

    public Vector3 dir;

    public Callback<SkillChianEffect> finishMoveSignal;

    public bool isFinish;

    public override void Show()
    {
        base.Show();

        lineRenderer = fx.transform.Find("line").GetComponent<LineRenderer>();

        lineRenderer.SetPosition(0, start);

        lineRenderer.SetPosition(1, start);

        curLength = 0;

        allLenth = Vector3.Distance(end, start);

        dir = (end - start).normalized;

        isFinish = false;

        FreshView();
    }


    public override void Update()
    {
        // Stops all growth and keeps the finish callback from firing again.
        if (isFinish)
        {
            return;
        }

        curLength = curLength + Time.deltaTime * speed;
         
        // The drawn point is never snapped to end: it stops at the last length within allLenth.
        // For example, with allLenth 10 and speed 4 at 1 s per frame, the point reaches 8 and then
        // the effect finishes.
        if (curLength <= allLenth)
        {
            lineRenderer.SetPosition(1, start + curLength * dir);
        }
        else
        {
            isFinish = true;

            if (finishMoveSignal != null)
            {
                finishMoveSignal(this);
            }
        }
    }

    private void FreshView()
    {
        this.com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.FX);
    }

}
