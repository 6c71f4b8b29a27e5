/*
 * CreateTask makes the shared runner object on its first call and wraps a coroutine in a
 * TaskState. Nothing runs until Start hands a wrapper coroutine to that runner, which steps the
 * wrapped enumerator itself.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs coroutines for Task on one hidden object, so they can be paused, unpaused and stopped
/// from outside; Finished tells whether the run was stopped (manual) or came to its end.
/// </summary>
public class TaskManager : MonoBehaviour
{
    public class TaskState
    {
        public delegate void FinishedHandler(bool manual);

        public event FinishedHandler Finished;

        public bool Running { get; private set; }
        public bool Paused { get; private set; }

        private IEnumerator coroutine;
        private bool stopped;

        public TaskState(IEnumerator c)
        {
            coroutine = c;
        }

        public void Start()
        {
            Running = true;
            singleton.StartCoroutine(CallWrapper());
        }

        public void Stop()
        {
            stopped = true;
            // The loop sees this only when it next resumes, after the current yield is done;
            // Finished then gets true.
            Running = false;
        }

        public void Pause()
        {
            Paused = true;
        }

        public void Unpause()
        {
            Paused = false;
        }

        private IEnumerator CallWrapper()
        {
            while (Running)
            {
                if (Paused)
                {
                    yield return null;
                }
                else if (coroutine != null && coroutine.MoveNext())
                {
                    // Passing the wrapped coroutine's yielded value on keeps Unity waiting on its
                    // yield instructions.
                    yield return coroutine.Current;
                }
                else
                {
                    // A null or used-up coroutine ends the run; Finished gets false unless Stop
                    // came first.
                    Running = false;
                }
            }
            if (Finished != null)
            {
                Finished(stopped);
            }
        }
    }

    private static TaskManager singleton;

    public static TaskState CreateTask(IEnumerator coroutine)
    {
        if (singleton == null)
        {
            GameObject go = new GameObject("TaskManager");
            DontDestroyOnLoad(go);
            singleton = go.AddComponent<TaskManager>();
        }
        return new TaskState(coroutine);
    }
}
