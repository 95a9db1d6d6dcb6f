/*
 * Spawns one UFO at x 9, whole-number y from -3 to 3, on the first frame after 30 seconds; setting
 * time to 60 closes that window.
 */
using UnityEngine;
using UnityEngine.UI;

public class UFOSpawn : MonoBehaviour
{
    [SerializeField] GameObject ufoObj;

    float time;
    void Update()
    {
        SpawnObj();
    }

    void SpawnObj()
    {
        float respawnUfoY = Random.Range(-3, 4);
        time += Time.deltaTime;
        if(time > 30 &&time < 45)
        {
            Debug.Log("UFO");
            GameObject obj = Instantiate(ufoObj);
            obj.transform.position = new Vector3(9, respawnUfoY, -3);
            time = 60;
        }
    }
}
