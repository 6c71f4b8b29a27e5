/*
 * Moves a hero model that is dragged on the duel screen, starting either from the hero grid
 * (fromGrid) or from one of the three slots (fromPos). During a drag the model follows the mouse
 * and plays its run animation. On release it lands in the hovered slot whose name starts with
 * "TexPos", or it goes back to MorradragHeroPool. Each landing updates the CurMorraManager slot
 * data, the slot's MorraHerroPos.DBID and MorraPanel's grid visibility together. A drop on an
 * occupied slot either sends the occupant back to the grid or swaps the two heroes.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
public class MorraScene_DragHeroGrid : MonoBehaviour
{
    public enum DragModelSource
    {
        fromPos,
        fromGrid,
    }

    /// <summary>
    /// Set to fromGrid when a model is taken from the pool or returned to it, and to fromPos once
    /// it lands in a slot.
    /// </summary>
    public DragModelSource mDragModelSource;
    public long dbId;
    public PkData heroInfo;
    /// <summary>
    /// 英雄碰撞器
    /// </summary>
    public Collider mCollider;
    public GameObject heroAnimGameObject;
    /// <summary>
    /// True only from OnDragDropStart until the drag ends, so NGUI drag events on an idle model do
    /// nothing.
    /// </summary>
    private bool bDropStart;

    /// <summary>
    /// 游戏逻作时开始.
    /// </summary>
    public void Start()
    {
        
        // Caches the collider. MorraScene_HeroGrid also calls this directly before
        // OnDragDropStart, so the collider is set before the drag.
        mCollider = collider;
    }

    private void OnDrag(Vector2 delta)
    {
        if (bDropStart)
        {
            OnDragDropMove();
        }
    }

    private void OnDragEnd()
    {
        if (bDropStart)
        {
            // The drop target is whatever NGUI reports under the pointer at release.
            OnDragDropRelease(UICamera.hoveredObject);

            bDropStart = false;
        }
    }

    /// <summary>
    /// 处理拖拽开始
    /// </summary>
    public void OnDragDropStart()
    {
        bDropStart = true;
        if (mCollider != null)
        {
            // Disabled during the drag so that the object under the pointer is the slot and not
            // this model; OnDragDropRelease turns it back on.
            mCollider.enabled = false;
        }

        heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
        heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.run.ToString();
        transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
    }

    /// <summary>
    /// 处理拖拽移动
    /// </summary>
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

    /// <summary>
    /// 处理拖拽完成（在UI层释放）
    /// </summary>
    public void DealDragFinishFromUI()
    {
        heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
        heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();


        GameObject hoveredObject = UICamera.hoveredObject;
        //碰撞体名称以TexPos为头的是英雄决斗的站位
        if (hoveredObject != null && hoveredObject.name.StartsWith("TexPos"))
        {

            // The slot name is split on ':' and the second part is read as the index, so
            // "TexPos:2" gives slot 2.
            string[] sArray = hoveredObject.transform.name.Split(':');
            int posIndex = int.Parse(sArray[1]);

            MorraHerroPos herroPos = hoveredObject.GetComponent<MorraHerroPos>();
            // A DBID of -1 marks an empty slot.
            if (herroPos.DBID == -1)//界面上释放
            {
                // Grid to empty slot: the model is parented to the slot, recorded in the slot
                // data, and its grid entry is hidden.
                if (mDragModelSource == DragModelSource.fromGrid)//从英雄列表拖拽上去的
                {
                    transform.parent = hoveredObject.transform;
                    transform.localPosition = Vector3.zero;

                    //重置英雄位置
                    herroPos.DBID = dbId;
                    //重置英雄数据
                    Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(posIndex, heroInfo);
                    MorraPanel.instance.UpdateSelectHeroList(dbId, false);
                    mDragModelSource = DragModelSource.fromPos;
                }
                else//界面上拖拽
                {
                    // Slot to empty slot: find the hero's old slot and move the hero, then reset
                    // the old slot's data and set its DBID to -1.
                    for (int i = 0; i < 3; i++)
                    {
                        PkData data = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(i);
                        if (data.dbID == dbId)
                        {
                            int tmpInt = i;

                            transform.parent = hoveredObject.transform;
                            transform.localPosition = Vector3.zero;

                            //重置英雄位置
                            herroPos.DBID = dbId;
                            //重置英雄数据
                            Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(posIndex, heroInfo);
                            MorraPanel.instance.UpdateSelectHeroList(dbId, false);
                            mDragModelSource = DragModelSource.fromPos;
                            Singleton<CurMorraManager>.Instance.SetInitializePKData(tmpInt);
                            MorraPanel.instance.mPosArr[tmpInt].GetComponent<MorraHerroPos>().DBID = -1;
                            break;
                        }
                    }
                }
            }
            else//英雄释放位置已有英雄
            {
                // Grid to occupied slot: the occupant's model goes back to the pool and its grid
                // entry reappears, then the dragged hero takes the slot.
                if (mDragModelSource == DragModelSource.fromGrid)//从英雄列表拖拽上去的
                {

                    transform.parent = hoveredObject.transform;
                    transform.localPosition = Vector3.zero;

                    MorraPanel.instance.UpdateSelectHeroList(herroPos.DBID, true);
                    Singleton<MorradragHeroPool>.Instance.PushDragHeroModel(herroPos.DBID);
                    // The id is saved before DBID is overwritten, so the displaced hero's model
                    // can still be found in the pool.
                    var displacedId = herroPos.DBID;

                    //重置英雄位置
                    herroPos.DBID = dbId;

                    //重置英雄数据
                    mDragModelSource = DragModelSource.fromPos;
                    Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(posIndex, heroInfo);
                    MorraScene_DragHeroGrid tmpHero = Singleton<MorradragHeroPool>.Instance.HasHeroModel(displacedId);
                    tmpHero.mDragModelSource = DragModelSource.fromGrid;
                    MorraPanel.instance.UpdateSelectHeroList(dbId, false);
                }
                else //界面上拖拽
                {
                    // Slot to occupied slot: the two heroes swap models, slot data and DBIDs.
                    for (int i = 0; i < 3; i++)
                    {
                        PkData data = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(i);
                        if (data.dbID == dbId)
                        {
                            int tmpInt = i;
                            int tmpIndex = posIndex;

                            MorraScene_DragHeroGrid tmpHero =
                                Singleton<MorradragHeroPool>.Instance.HasHeroModel(herroPos.DBID);

                            transform.parent = hoveredObject.transform;
                            transform.localPosition = Vector3.zero;

                            tmpHero.transform.parent = MorraPanel.instance.mPosArr[tmpInt].transform;
                            tmpHero.transform.localPosition = Vector3.zero;

                            // Both slots are copied before either is written, so the second write
                            // uses the original values. For example, hero A in slot 0 dropped on
                            // hero B in slot 2 leaves B in slot 0 and A in slot 2.
                            PkData hostdata = new PkData();
                            PkData oppoData = new PkData();
                            PkData curData = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(tmpInt);

                            hostdata.dbID = curData.dbID;
                            hostdata.heroID = curData.heroID;
                            hostdata.heroName = curData.heroName;


                            PkData curData2 = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(tmpIndex);

                            oppoData.dbID = curData2.dbID;
                            oppoData.heroID = curData2.heroID;
                            oppoData.heroName = curData2.heroName;

                            Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(tmpInt, oppoData);
                            Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(tmpIndex, hostdata);

                            MorraPanel.instance.mPosArr[tmpInt].GetComponent<MorraHerroPos>().DBID = oppoData.dbID;
                            MorraPanel.instance.mPosArr[tmpIndex].GetComponent<MorraHerroPos>().DBID = hostdata.dbID;

                            break;
                        }
                    }
                }
            }
        }
        else
        {
            // Dropped outside any slot: a hero taken from a slot frees that slot, whose index
            // comes from the parent's name. In either case the model returns to the pool and the
            // grid entry shows again.
            if (mDragModelSource == DragModelSource.fromPos)
            {
                string[] sArray = transform.parent.GetComponent<MorraHerroPos>().name.Split(':');
                int posIndex = int.Parse(sArray[1]);

                Singleton<CurMorraManager>.Instance.SetInitializePKData(posIndex);
                MorraPanel.instance.mPosArr[posIndex].GetComponent<MorraHerroPos>().DBID = -1;
            }
            JNDebugger.Debugger.Log("释放英雄" + dbId);
            Singleton<MorradragHeroPool>.Instance.PushDragHeroModel(dbId);
            MorraScene_DragHeroGrid tmpHero = Singleton<MorradragHeroPool>.Instance.HasHeroModel(dbId);
            // Marked fromGrid so its next drag is handled as coming from the list.
            tmpHero.mDragModelSource = DragModelSource.fromGrid;
            MorraPanel.instance.UpdateSelectHeroList(dbId, true);
        }
    }
}
}
