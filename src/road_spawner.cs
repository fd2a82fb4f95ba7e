/*
 * Drops the score multiplier back to 1 after a timeout and, on each Updated message, may place a
 * 2x multiplier pickup on its third child.
 */
using UnityEngine;

public class road_spawner : MonoBehaviour {
    Transform[] roads;
    public GameObject multi2;
    public GameObject multi4;
    public GameObject multi8;
    public static float lastGot2x;
	
    void Awake()
    {
        lastGot2x = 0;
        roads = this.gameObject.GetComponentsInChildren<Transform>();
    }

    void Update()
    {
        // Being public static, lastGot2x can be set from outside; 16 seconds after it, the
        // multiplier is forced to 1 every frame.
        if (lastGot2x + 16f < Time.time)
        {
            Player.multiPlier = 1;
        }
    }

    void Updated()
    {
        // For example, at 15.3 seconds the time rounds up to 16 and a pickup spawns; at 16.2 it
        // rounds to 17 and none does.
        if (Mathf.CeilToInt(Time.time) % 8 == 0)
        {
            GameObject spawnedMulti = Instantiate(multi2, new Vector3(transform.GetChild(2).position.x, transform.GetChild(2).position.y+1f, transform.GetChild(2).position.z), transform.GetChild(1).rotation)as GameObject;
            spawnedMulti.transform.SetParent(transform.GetChild(2));
        }
    }
}
