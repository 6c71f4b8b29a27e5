/*
 * Drives one hero slot of the guild fight hero bar and the state of one battlefield cell.
 * GuildFight_HeroGrid runs a cooldown that starts on GuildModel's start signal and counts down in
 * Update, disabling the collider and shrinking the bg overlay until cdTime reaches zero. Dragging
 * a slot mostly vertically takes a hero model for its dbId from GuildFightHeroModelPool and hands
 * the current touch's drag over to that model. GuildFight_MatrixUnit is a serializable record of
 * one battlefield cell: its side, row, column, ground object, the hero model placed on it and a
 * lock flag.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class GuildFight_HeroGrid : MonoBehaviour
    {
        public long dbId;
        public bool isInPos;
        public ReadyFightModel.HeroInfo heroInfo;
        public float cdTime;
        public float cdMaxTime;
        public bool isCding;
        public float Dy;
        public float Dx;
        public GameObject inBattle;

        private bool hasPush;
        public ReadyFightModel readyFightModel
        {
            get { return GameMain.Instance.dataPool.shareFightData.readyFightModel; }
        }
        private void OnEnable()
        {
            // The signals come from the shared GuildModel and carry no hero, so every enabled grid
            // reacts to every start and end signal.
            Singleton<GuildModel>.Instance.endCDsignal += OnSoul_Cd_Over;
            Singleton<GuildModel>.Instance.startCDsignal += OnSoul_Cd_Start;
        }
        private void OnDisable()
        {
            Singleton<GuildModel>.Instance.endCDsignal -= OnSoul_Cd_Over;
            Singleton<GuildModel>.Instance.startCDsignal -= OnSoul_Cd_Start;
        }
        private void OnPress(bool isPressed)
        {
            // Empty slots have no dbId above zero; otherwise OnPress does nothing further.
            if (dbId <= 0) return;
        }

        #region Update
        private void Update()
        {
            if (isCding)
            {
                // cdTime counts down by frame time, and the overlay fills by remaining over
                // maximum, e.g. 3 of 10 seconds gives 0.3.
                cdTime -= Time.deltaTime;
                if (cdTime <= 0)
                {
                    OnSoul_Cd_Over();
                }
                else
                {
                    transform.Find("bg").GetComponent<UIBasicSprite>().fillAmount = cdTime / cdMaxTime;
                }
            }
        }
        #endregion

        /// <summary>
        /// cdTime and cdMaxTime are not set here; if cdTime is already zero or less, Update ends
        /// the cooldown on the next frame.
        /// </summary>
        public void OnSoul_Cd_Start()
        {
            isCding = true;
            transform.GetComponent<Collider>().enabled = false;
            transform.Find("bg").gameObject.SetActive(true);
        }


        public void OnSoul_Cd_Over()
        {
            // cdTime holds the remaining seconds, so the cooldown only ends once cdTime is at
            // or below zero.
            if (cdTime <= 0)
            {
                isCding = false;
                // The collider is only re-enabled when the hero is not already placed.
                transform.GetComponent<Collider>().enabled = !isInPos;
                transform.Find("bg").gameObject.SetActive(false);
            }
        }



        #region 拖动
        private void OnDragStart()
        {
            if (dbId <= 0) return;

            Vector2 totalDelta = UICamera.currentTouch.totalDelta;
            Dy = totalDelta.y;
            Dx = totalDelta.x;
            // A drag that is more than four times as wide as it is tall is ignored, e.g. (50,10)
            // stops here while (30,10) goes on.
            if (Mathf.Abs(totalDelta.x) > 4f * Mathf.Abs(totalDelta.y))
            {
                return;
            }

            // hasPush is never reset, so the pool is filled for this dbId at most once per grid,
            // and only if the pool does not already hold a model for it.
            if (!hasPush)
            {
                hasPush = true;
                GuildFightHeroModel hasModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.HasHeroModel(dbId);
                if (hasModel == null)
                {
                    GuildFightHeroModel newDragModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.SpawnDragHeroModel(false, dbId);
                    UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel(newDragModel);
                }
            }
            // Each drag pops the model for this dbId, resets its state and makes it the dragged
            // object, so the following drag events go to the model instead of this grid.
            GuildFightHeroModel curHeroModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PopDragHeroModel(dbId);
            curHeroModel.curHeroState = HeroState.none;
            UICamera.currentTouch.dragged = curHeroModel.gameObject;
            curHeroModel.OnDragDropStart();
        }
        #endregion    
    }

    [System.Serializable]
    public class GuildFight_MatrixUnit
    {
        public bool isLeft;
        public int row;
        public int coloum;
        public GameObject ground;
        public GuildFightHeroModel heroModel;
        public bool isLock;
    }

}
