/*
 * Moves a road segment toward the player while the run lasts and, once it reaches z -55, replaces
 * it: a random segment is spawned about 110 units ahead under EnvironmentHouse, filled with coins
 * and two or three obstacles in random lanes, EnvironmentHouse gets an Updated message, and this
 * segment is destroyed. Speed comes from the shared static Player.road_speed, and Player.dead
 * halts movement.
 */
using UnityEngine;

public class road_controll : MonoBehaviour {
    public GameObject[] roadToSpawn;
    private Transform parent;
    public GameObject[] obstacles;
    public GameObject[] bonuses;
    public GameObject coin;
    private float speed;
    void Awake()
    {
        parent = GameObject.Find("EnvironmentHouse").transform;
        speed = Player.road_speed;    	
    }

    void Update()
    {
        // Re-read every frame so a speed change reaches segments already on screen.
        speed = Player.road_speed;
        if (Player.dead == false)
        {
            // A segment that has passed z -55 stops moving and waits for FixedUpdate to replace
            // it.
            if (transform.position.z >= -55f)
            {
                transform.Translate(Vector3.right*speed*Time.deltaTime);
            }
        }        
    }

    void FixedUpdate()
    {             
        if (transform.position.z <= -55f)
        {                                      
            // Random.Range with int bounds excludes the upper bound, so the index runs 0 to
            // Length-1.
            GameObject added = Instantiate(roadToSpawn[Mathf.CeilToInt(Random.Range(0, roadToSpawn.Length))], new Vector3(0f, 0.05f, 55.01f), transform.rotation) as GameObject;
            added.transform.parent = parent;
            added.name = "road";
            // Random.Range(-1, 2) yields -1, 0 or 1; the shift below pushes the side lanes
            // outward, giving x positions -1.2, 0 or 1.2.
            float obstacleLine = Mathf.Ceil(Random.Range(-1, 2));  
            if(obstacleLine==2)
            {
                obstacleLine = 0;            
            }
            if (obstacleLine < 0)
            {
                obstacleLine = obstacleLine - 0.2f;
            }
            else if (obstacleLine > 0)
            {
                obstacleLine = obstacleLine + 0.2f;
            }

            // Drawn independently, so the coin lane can match the obstacle lane.
            float coinLine = Mathf.Ceil(Random.Range(-1, 2));
            if (coinLine == 2)
            {
                coinLine = 0;
            }
            if (coinLine < 0)
            {
                coinLine = coinLine - 0.2f;
            }
            else if (coinLine > 0)
            {
                coinLine = coinLine + 0.2f;
            }
               
            // Ten coins at z 86.5 to 100 in the obstacle lane; 1.5 is exact in binary, so the loop
            // runs exactly ten times.
            for (float i = 1.5f; i <= 15f; i += 1.5f)
            {
                GameObject track1Coin = Instantiate(coin, new Vector3(obstacleLine, 1.4f, 85f + i), new Quaternion()) as GameObject;                           
                // Parenting to the new segment makes each coin move with it and be destroyed along
                // with it.
                track1Coin.transform.parent = added.transform;
            }
            // Five coins at z 56.5 to 62.5 in the coin lane, leading up to the second obstacle at 75.
            for (float i = 1.5f; i <= 7.5f; i += 1.5f)
            {
                GameObject track2Coin = Instantiate(coin, new Vector3(coinLine, 1.4f, 55f + i), new Quaternion()) as GameObject;                
                track2Coin.transform.parent = added.transform;
            }
           
            GameObject first = Instantiate(obstacles[Mathf.CeilToInt(Random.Range(0, obstacles.Length))], new Vector3(obstacleLine, 0f + 0.1f, 55f), Quaternion.Euler(new Vector3(0, 90, 0))) as GameObject;           
            first.transform.parent = added.transform;

            GameObject second = Instantiate(obstacles[Mathf.CeilToInt(Random.Range(0, obstacles.Length))], new Vector3(coinLine, 0f + 0.1f, 75f), Quaternion.Euler(new Vector3(0, 90, 0))) as GameObject;
            second.transform.parent = added.transform;

            // A third obstacle, in its own random lane at z 85, is added only when Player.meter %
            // 2 is 0.
            if (Player.meter % 2 == 0)
            {
                float obstacleLine3 = Mathf.Ceil(Random.Range(-1, 2));
                if (obstacleLine3 == 2)
                {
                    obstacleLine3 = 0;
                }
                if (obstacleLine3 < 0)
                {
                    obstacleLine3 = obstacleLine3 - 0.2f;
                }
                else if (obstacleLine3 > 0)
                {
                    obstacleLine3 = obstacleLine3 + 0.2f;
                }
                GameObject third = Instantiate(obstacles[Mathf.CeilToInt(Random.Range(0, obstacles.Length))], new Vector3(obstacleLine3, 0f + 0.1f, 85f), Quaternion.Euler(new Vector3(0, 90, 0))) as GameObject;
                third.transform.parent = added.transform;
            }

            // DontRequireReceiver stops SendMessage from logging an error when nothing on
            // EnvironmentHouse has an Updated method.
            GameObject.Find("EnvironmentHouse").SendMessage("Updated",SendMessageOptions.DontRequireReceiver);
            Destroy(this.gameObject);
        }
    }
}
