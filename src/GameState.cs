/*
 * Holds a score, lives count and a fatal enemy as a ScriptableObject.
 */
using UnityEngine;

public class GameState : ScriptableObject {
    public int Score;
    public int Lives;
    public GameObject FatalEnemy;

    void Awake() {
        DontDestroyOnLoad(this);
    }
}
