/*
 * Pauses and resumes an effect by freezing its listed animators and particle systems, and
 * throttles view refreshes against a list of target soldiers. Update adds frame time, and once
 * more than 0.1 seconds have built up and goals is non-empty, it resets the timer and calls
 * UpdateView.
 */
using UnityEngine;
using JNDebugger;
using System.Collections.Generic;
using System.Security.Policy;

namespace com.lorlatra.battlemodule
{
    public class CFX_FxContorl : BaseControl
    {
        public ParticleSystem[] childParticleSystems;
        public Animator[] childAnimators;
        public CFX_LayerMgr layerMgr;
        public List<NormalControl> goals;
        public float timer; 


        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            // While goals is null or empty, the timer is not reset, so the refresh fires on the
            // first frame after goals are supplied.
            if ((timer += Time.deltaTime) > 0.1f)
            {
                if (goals != null && goals.Count > 0)
                {
                    timer = 0;
                    UpdateView();
                }
            }
        }

        public void InitView()
        {
        }

        public void UpdateView()
        {
        }

        public override void PauseGame()
        {
            // Sets the inherited paused flag, then stops every animator by setting its speed to 0;
            // null arrays are skipped.
            paused = true;
            for (int i = 0; childAnimators != null && i < childAnimators.Length; i++)
            {
                childAnimators[i].speed = 0;
            }
            for (int i = 0; childParticleSystems != null && i < childParticleSystems.Length; i++)
            {
                childParticleSystems[i].Pause();
            }
        }

        public override void ResumeGame()
        {
            paused = false;

            for (int i = 0; childAnimators != null && i < childAnimators.Length; i++)
            {
                // Speed returns to 1 on resume, whatever it was before pausing.
                childAnimators[i].speed = 1;
            }
            for (int i = 0; childParticleSystems != null && i < childParticleSystems.Length; i++)
            {
                childParticleSystems[i].Play();
            }
        }

        public void FreshGoals(List<NormalControl> goals)
        {
            // Stores the caller's list itself, so later changes to that list are seen here.
            this.goals = goals;
        }
    }
}
