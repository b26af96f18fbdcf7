/*
 * Destroys the object this script is on when a collider tagged Mechanic, Stephine, Karl, Tassawar
 * or James enters its trigger, and ignores every other tag.
 */
using UnityEngine;

public class ControllerCivilianScript : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Mechanic")
        {
            Destroy(gameObject);
        }

        if (col.gameObject.tag == "Stephine")
        {
            Destroy(gameObject);
        }

        if (col.gameObject.tag == "Karl")
        {
            Destroy(gameObject);
        }

        if (col.gameObject.tag == "Tassawar")
        {
            Destroy(gameObject);
        }

        if (col.gameObject.tag == "James")
        {
            Destroy(gameObject);
        }
    }
}
