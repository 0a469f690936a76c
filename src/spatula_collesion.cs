/*
 * Moves fried puris from the pan to the plate with the spatula, using 3D trigger hits. A hit on a
 * fried puri hides it and shows it on the spatula. It also turns off the sibling colliders and
 * enables the plate. A hit on the plate shows the next plate sprite and restores the colliders.
 * counter_puri links the two steps, and after the sixth placement the stars, sound and next/back
 * buttons appear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spatula_collesion : MonoBehaviour
{
    /// <summary>
    /// Parent whose direct children's BoxColliders are switched off while a puri is on the spatula
    /// and back on once it is placed.
    /// </summary>
    public GameObject box_colliderOff;
    /// <summary>
    /// Number of puris picked up since the last reset, from 0 to 6. It goes up after each pickup
    /// and is reset to 0 by the sixth placement.
    /// </summary>
    int counter_puri = 0;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Only direct children are visited, and a child without a 3D BoxCollider is skipped.
    /// Grandchildren and BoxCollider2D components are not touched.
    /// </summary>
    void Cols_Func(bool flag)
    {
        for (int i = 0; i < box_colliderOff.transform.childCount; i++)
        {
            if (box_colliderOff.transform.GetChild(i).GetComponent<BoxCollider>())
            {
                box_colliderOff.transform.GetChild(i).GetComponent<BoxCollider>().enabled = flag;
            }
        }
    }

    /// <summary>
    /// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, which lets the waits
    /// below pause without blocking the frame. Nothing happens unless this object is named
    /// "spatula".
    /// </summary>
    private IEnumerator OnTriggerEnter(Collider coll)
    {
        if (this.gameObject.transform.name == "spatula")
        {
            // The plate sprite index equals counter_puri, not the pan slot. Picking fried_puri4
            // first gives counter 1, so plate_puri1 appears, and the plate always fills in order.
            // The plate collider is disabled again so it cannot fire twice for one pickup.
            if (coll.gameObject.name == "puri_plate")
            {
                if (counter_puri == 1)
                {
                    GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("plate_puri1").GetComponent<SpriteRenderer>().enabled = true;
                    Cols_Func(true);
                    GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = false;
                }
                if (counter_puri == 2)
                {
                    GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("plate_puri2").GetComponent<SpriteRenderer>().enabled = true;
                    Cols_Func(true);
                    GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = false;
                }

                if (counter_puri == 3)
                {
                    GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("plate_puri3").GetComponent<SpriteRenderer>().enabled = true;
                    Cols_Func(true);
                    GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = false;
                }

                if (counter_puri == 4)
                {
                    GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("plate_puri4").GetComponent<SpriteRenderer>().enabled = true;
                    Cols_Func(true);
                    GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = false;
                }

                if (counter_puri == 5)
                {
                    GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("plate_puri5").GetComponent<SpriteRenderer>().enabled = true;
                    Cols_Func(true);
                    GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = false;
                }

                if (counter_puri == 6)
                {
                    GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("plate_puri6").GetComponent<SpriteRenderer>().enabled = true;
                    Cols_Func(true);
                    GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = false;

                    // The counter is cleared before the 2s wait so the next round starts from 0
                    // even while the celebration is still running.
                    counter_puri = 0;
                    GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
                    yield return new WaitForSeconds(2);
                    GameObject.Find("Yeyy").GetComponent<AudioSource>().Play();
                    // Without "islocal", the buttons move to world x 2.74 and -2.74 on either
                    // side.
                    iTween.MoveTo(GameObject.Find("btn_next"), iTween.Hash("x", 2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
                    iTween.MoveTo(GameObject.Find("btn_back"), iTween.Hash("x", -2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
                }
            }

            // All colliders are disabled first so a second puri cannot be taken while one is
            // carried. After 0.3s the puri's own collider is destroyed so it can never be picked
            // again. Enabling the plate and raising the counter happen together after the wait, so
            // a plate hit always sees the updated count.
            if (coll.gameObject.name == "fried_puri1")
            {
                Cols_Func(false);
                GameObject.Find("fried_puri1").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("oil_puri1").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(.3f);
                Destroy(GameObject.Find("fried_puri1").GetComponent<BoxCollider>());
                GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = true;
                counter_puri++;
            }
            // Same pickup sequence for slot 2. The names are distinct, so only one of these
            // branches matches a given hit.
            if (coll.gameObject.name == "fried_puri2")
            {
                Cols_Func(false);
                GameObject.Find("fried_puri2").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("oil_puri2").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(.3f);
                Destroy(GameObject.Find("fried_puri2").GetComponent<BoxCollider>());
                GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = true;
                counter_puri++;
            }
            // Same pickup sequence for slot 3.
            if (coll.gameObject.name == "fried_puri3")
            {
                Cols_Func(false);
                GameObject.Find("fried_puri3").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("oil_puri3").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(.3f);
                Destroy(GameObject.Find("fried_puri3").GetComponent<BoxCollider>());
                GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = true;
                counter_puri++;
            }
            // Same pickup sequence for slot 4.
            if (coll.gameObject.name == "fried_puri4")
            {
                Cols_Func(false);
                GameObject.Find("fried_puri4").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("oil_puri4").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(.3f);
                Destroy(GameObject.Find("fried_puri4").GetComponent<BoxCollider>());
                GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = true;
                counter_puri++;
            }
            // Same pickup sequence for slot 5.
            if (coll.gameObject.name == "fried_puri5")
            {
                Cols_Func(false);
                GameObject.Find("fried_puri5").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("oil_puri5").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(.3f);
                Destroy(GameObject.Find("fried_puri5").GetComponent<BoxCollider>());
                GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = true;
                counter_puri++;
            }
            // Same pickup sequence for slot 6. The plate only celebrates when the counter reaches
            // 6, whichever slot was taken last.
            if (coll.gameObject.name == "fried_puri6")
            {
                Cols_Func(false);
                GameObject.Find("fried_puri6").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("spatula_puri").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("oil_puri6").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(.3f);
                Destroy(GameObject.Find("fried_puri6").GetComponent<BoxCollider>());
                GameObject.Find("puri_plate").GetComponent<BoxCollider>().enabled = true;
                counter_puri++;
            }
        }
    }

}
