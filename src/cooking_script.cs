/*
 * Runs the cooking scene's puri-frying steps by looking up scene objects by name and toggling
 * their sprites, animators, colliders and particles, with iTween moves for motion. Scene changes
 * and a store link are also here. The only shared state in this file is the static
 * Drag_Latest.counter_objects. Update polls it each frame, and when it reaches exactly 8 it resets
 * it and slides the bowl out and the plate in. The plate is the target that spatula_collesion
 * waits for. Every lookup uses GameObject.Find, which returns null for a missing or inactive name,
 * so the next member access would then throw.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class cooking_script : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The check is for exactly 8, so a count that jumps past 8 never triggers the bowl and
        // plate change.
        if (Drag_Latest.counter_objects == 8)
        {
            // Resetting before the coroutine starts makes the next frame's check fail; without it,
            // Update would start a new on_puriReady every frame while the count stayed at 8.
            Drag_Latest.counter_objects = 0;
            StartCoroutine(on_puriReady());
        }
    }

    /// <summary>
    /// Swaps the first oil object for oil (1). The first is hidden with its shadow and loses its
    /// collider so it can no longer be touched. Then oil (1) and the oil_to_pan sprite are shown,
    /// and the glow burst is placed on oil (1).
    /// </summary>
    void oil_func()
    {
        // "glow" is one particle system shared by every effect in this file, so it must be moved
        // before each Play to appear at the right spot.
        GameObject.Find("glow").transform.position = GameObject.Find("oil (1)").transform.position;
        GameObject.Find("glow").GetComponent<ParticleSystem>().Play();

        GameObject.Find("oil").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("oil_shadow").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("oil").GetComponent<BoxCollider2D>().enabled = false;

        GameObject.Find("oil (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("oil (1)").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("oil_to_pan").GetComponent<SpriteRenderer>().enabled = true;

    }

    /// <summary>
    /// Timeline from the start: the pour animation shows at 0s and the layer starts growing at
    /// 0.2s. At 2.2s the pour is hidden and the bottle rotates back to z 0 over 0.5s. At 2.7s a
    /// second glow plays and oil (1) moves off to x 5. At 6.7s the bowl slides in and its indicator
    /// appears.
    /// </summary>
    IEnumerator oil_func2()
    {
        GameObject.Find("oil1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("oil1").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(.2f);
        // ScaleTo sets an absolute target scale over 1.5s, so a repeated run does not grow the
        // layer further once the target is reached.
        iTween.ScaleTo(GameObject.Find("oil_layer"), iTween.Hash("x", 0.9186291f, "y", 0.9849168f, "time", 1.5f, "easetype", iTween.EaseType.linear));
        GameObject.Find("glow").transform.position = GameObject.Find("oil_layer").transform.position;
        GameObject.Find("glow").GetComponent<ParticleSystem>().Play();
        // The 2s wait outlasts the 1.5s scale, so the layer is full before the pour animation is
        // hidden.
        yield return new WaitForSeconds(2);

        GameObject.Find("oil1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("oil1").GetComponent<Animator>().enabled = false;
        iTween.RotateTo(GameObject.Find("oil (1)"), iTween.Hash("z", 0f, "time", .5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("glow").transform.position = GameObject.Find("oil_layer").transform.position;
        GameObject.Find("glow").GetComponent<ParticleSystem>().Play();

        iTween.MoveTo(GameObject.Find("oil (1)"), iTween.Hash("x", 5f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        yield return new WaitForSeconds(4);
        // Without "islocal", iTween treats x 1.78 as a world position, unlike on_puriReady, which
        // moves the same bowl in local space.
        iTween.MoveTo(GameObject.Find("puri_bowel"), iTween.Hash("x", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        GameObject.Find("bowel_indi").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Fries puri 1: plays the fry sound and starts the raw puri and oil bubble animations. After
    /// 0.2s it hides the collider_pos_1 marker and starts the fried_puri1 animation under a glow.
    /// puri_func2 to puri_func6 repeat this with index 2 to 6, so any change must be made in all
    /// six.
    /// </summary>
    IEnumerator puri_func1()
    {
        GameObject.Find("fry").GetComponent<AudioSource>().Play();
        GameObject.Find("puri_1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("puri_1").GetComponent<Animator>().enabled = true;
        GameObject.Find("oil_puri1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("oil_puri1").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("collider_pos_1").GetComponent<SpriteRenderer>().enabled = false;
        // fried_puri1 keeps its name and trigger collider, which is what spatula_collesion matches
        // to let the spatula pick it up.
        GameObject.Find("fried_puri1").GetComponent<Animator>().enabled = true;
        GameObject.Find("glow").transform.position = GameObject.Find("fried_puri1").transform.position;
        GameObject.Find("glow").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Same sequence as puri_func1 for index 2.
    /// </summary>
    IEnumerator puri_func2()
    {
        GameObject.Find("fry").GetComponent<AudioSource>().Play();
        GameObject.Find("puri_2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("puri_2").GetComponent<Animator>().enabled = true;
        GameObject.Find("oil_puri2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("oil_puri2").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("collider_pos_2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("fried_puri2").GetComponent<Animator>().enabled = true;
        GameObject.Find("glow").transform.position = GameObject.Find("fried_puri2").transform.position;
        GameObject.Find("glow").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Same sequence as puri_func1 for index 3.
    /// </summary>
    IEnumerator puri_func3()
    {
        GameObject.Find("fry").GetComponent<AudioSource>().Play();
        GameObject.Find("puri_3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("puri_3").GetComponent<Animator>().enabled = true;
        GameObject.Find("oil_puri3").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("oil_puri3").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("collider_pos_3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("fried_puri3").GetComponent<Animator>().enabled = true;
        GameObject.Find("glow").transform.position = GameObject.Find("fried_puri3").transform.position;
        GameObject.Find("glow").GetComponent<ParticleSystem>().Play();
    }

    IEnumerator puri_func4()
    {
        GameObject.Find("fry").GetComponent<AudioSource>().Play();
        GameObject.Find("puri_4").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("puri_4").GetComponent<Animator>().enabled = true;
        GameObject.Find("oil_puri4").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("oil_puri4").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("collider_pos_4").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("fried_puri4").GetComponent<Animator>().enabled = true;
        GameObject.Find("glow").transform.position = GameObject.Find("fried_puri4").transform.position;
        GameObject.Find("glow").GetComponent<ParticleSystem>().Play();
    }

    IEnumerator puri_func5()
    {
        GameObject.Find("fry").GetComponent<AudioSource>().Play();
        GameObject.Find("puri_5").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("puri_5").GetComponent<Animator>().enabled = true;
        GameObject.Find("oil_puri5").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("oil_puri5").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("collider_pos_5").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("fried_puri5").GetComponent<Animator>().enabled = true;
        GameObject.Find("glow").transform.position = GameObject.Find("fried_puri5").transform.position;
        GameObject.Find("glow").GetComponent<ParticleSystem>().Play();
    }

    IEnumerator puri_func6()
    {
        GameObject.Find("fry").GetComponent<AudioSource>().Play();
        GameObject.Find("puri_6").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("puri_6").GetComponent<Animator>().enabled = true;
        GameObject.Find("oil_puri6").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("oil_puri6").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("collider_pos_6").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("fried_puri6").GetComponent<Animator>().enabled = true;
        GameObject.Find("glow").transform.position = GameObject.Find("fried_puri6").transform.position;
        GameObject.Find("glow").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Runs once the drag count hits 8. After 0.5s the bowl slides to local x 17.98, and 1s later
    /// the plate slides to local x 1.98. Both positions are relative to each object's parent.
    /// </summary>
    IEnumerator on_puriReady()
    {
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("puri_bowel"), iTween.Hash("x", 17.98f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("puri_plate"), iTween.Hash("x", 1.98f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
    }

    /// <summary>
    /// The settings button component is disabled first so further presses do nothing while the menu
    /// opens. Home, replay and more-games then scale to 1 at 0s, 0.3s and 0.6s, each with a 1s
    /// elastic ease.
    /// </summary>
    IEnumerator settings_func()
    {
        GameObject.Find("btn_settings").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("btn_home"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        yield return new WaitForSeconds(.3f);
        iTween.ScaleTo(GameObject.Find("btn_replay"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        yield return new WaitForSeconds(.3f);
        iTween.ScaleTo(GameObject.Find("more_games"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
    }

    /// <summary>
    /// fst_Scne is set before LoadScene, and Unity finishes a LoadScene call at the end of the
    /// frame, so the value is stored before "1_Scene" starts.
    /// </summary>
    void home_func()
    {
        GameManager.Instance.fst_Scne = 0;
        UnityEngine.SceneManagement.SceneManager.LoadScene("1_Scene");
    }

    void replay_func()
    {
        GameManager.Instance.fst_Scne = 0;
        UnityEngine.SceneManagement.SceneManager.LoadScene("5_Scene");
    }

    /// <summary>
    /// Logs a marker, then opens the store page in the platform's browser.
    /// </summary>
    void games_func()
    {
        Debug.Log("url");
        Application.OpenURL("https://itunes.apple.com/us/developer/sample-developer/id0000000000");
    }

    /// <summary>
    /// The counter is static and survives scene loads, so it is cleared here; the load itself is
    /// deferred to the end of the frame, so the reset still happens first.
    /// </summary>
    void back_scene()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("4_Scene");
        Drag_Latest.counter_objects = 0;
    }

    /// <summary>
    /// Same reset as back_scene so a stale drag count is not carried into "6_Scene".
    /// </summary>
    void next_scene()
    {

        UnityEngine.SceneManagement.SceneManager.LoadScene("6_Scene");
        Drag_Latest.counter_objects = 0;
    }
}
