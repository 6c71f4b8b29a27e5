/*
 * Broadcasts TriggerStart with levelName once its level has loaded; the game states wait on this.
 */
using UnityEngine;


public class TriggerGameState : MonoBehaviour
{
    public string levelName;

    void OnLevelWasLoaded(int level)
    {
        Messenger.Broadcast(EventID.TriggerStart, levelName);
    }
}
