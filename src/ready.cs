using UnityEngine;

/// <summary>
/// Shown by the FLY button; its Start begins the run.
/// </summary>
public class ready : MonoBehaviour {

    public static int EnemyGo = 0;

    void Start () {
        EnemyGo = 1;
        main.startGameOn = 1;
    }
}
