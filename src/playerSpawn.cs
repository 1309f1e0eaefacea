/*
 * On scene start, moves the object named Player to a fixed local position picked by spawnPoint 1,
 * 2 or 3, then resets it to 0. Any other value leaves the player where it is.
 */
using System;
using UnityEngine;

[Serializable]
public class playerSpawn : MonoBehaviour
{
    /// <summary>
    /// Static, so a value set before a scene load is still there when Start reads it.
    /// </summary>
    [NonSerialized]
    public static int spawnPoint = 0;
    public GameObject otherGameObject;
    void Start()
    {
        otherGameObject = GameObject.Find("Player");
        if(spawnPoint == 1)
        {
            otherGameObject.transform.localPosition = new Vector3(10.5f,2,-1);
            spawnPoint = 0;
        }
        if(spawnPoint == 2)
        {
            otherGameObject.transform.localPosition = new Vector3(1.5f,2.5f,2.5f);
            spawnPoint = 0;
        }
        if(spawnPoint == 3)
        {
            otherGameObject.transform.localPosition = new Vector3(-22.5f,3.3f,3.5f);
            spawnPoint = 0;
        }

    }
}
