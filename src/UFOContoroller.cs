/*
 * Moves the UFO 0.15 units left and spins it one degree each frame; once 2.3 seconds have passed,
 * it spawns a bomb at its position and destroys itself.
 */
using UnityEngine;

public class UFOContoroller : MonoBehaviour
{
    [SerializeField] GameObject bombObj;
    float time = 0;
    void Start()
    {
        Destroy(gameObject, 2.3f);
    }

    
    void Update()
    {
        time += Time.deltaTime;
        transform.Rotate(new Vector3(0, 0, 1));
        transform.position += new Vector3(-0.15f, 0, 0);
        if (time >= 2.3f)
        {
        GameObject bomb = Instantiate(bombObj);
        bomb.transform.position = transform.position;
        Destroy(gameObject);
        }
    }
}
