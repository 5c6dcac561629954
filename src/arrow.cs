/*
 * Bobs the object each frame, its height ping-ponging between 10 and 11 while x and z stay put.
 */
using UnityEngine;

[System.Serializable]
public class arrow : MonoBehaviour
{
    public GameObject bb;

    public virtual void Start()
    {

    }

    //update
    public virtual void Update()
    {
        transform.position = new Vector3(transform.position.x, Mathf.PingPong(Time.time, 1) + 10, transform.position.z);
    }
	}
