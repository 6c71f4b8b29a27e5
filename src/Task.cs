/*
 * Wraps a coroutine in a TaskManager.TaskState and forwards Start, Stop, Pause and Unpause to it.
 * Its finish, with the flag telling whether it ended manually, is relayed through Finished.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using DG.Tweening;
using System.Xml.Serialization;
using System.Security.Cryptography;
using CyraNia.Resource;
using Object = UnityEngine.Object;
using System.Linq.Expressions;

public class Task
{
    public Task(IEnumerator c, bool autoStart = true)
    {
        // The state is created and subscribed before any Start, so Finished is wired by the time
        // the coroutine runs.
        task = TaskManager.CreateTask(c);

        task.Finished += TaskFinished;

        if (autoStart == true)
            Start();
    }

    public delegate void FinishedHandler(bool manual);

    private TaskManager.TaskState task;

    public event FinishedHandler Finished;

    public bool Running { get { return task.Running; } }

    public bool Paused { get { return task.Paused; } }

    public void Start()
    {
        task.Start();
    }

    public void Stop()
    {
        task.Stop();
    }

    public void Pause()
    {
        task.Pause();
    }

    public void Unpause()
    {
        task.Unpause();
    }

    private void TaskFinished(bool manual)
    {
        if (Finished != null)
            Finished(manual);
    }
}
