/*
 * Drives a flavor-selection screen. After an intro panel, the list scrolls itself into view, and
 * choosing a flavor stores it in GameManager.Instance.SelectSlush and plays a timed sequence that
 * ends with Button scaling in. Next branches on that selection to pick the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Script1 : MonoBehaviour
{
    public GameObject[] Arraypanel;
    public GameObject[] VideoIcons;
    int topOint;
    // Start is called before the first frame update
    void Start()
    {
        DOTween.Init();
        StartCoroutine(panelactive());
        GameManager.Instance .SelectSlush = 0;
        topOint = 0;
    }
    IEnumerator panelactive()
    {
        yield return new WaitForSeconds(4f);
        Arraypanel[0].SetActive(false);
        Arraypanel[1].SetActive(true);
        // Scrolls the Panel ScrollRect from 0 to 1 on both axes over two seconds.
        StartCoroutine(AutoScroll(GameObject.Find("Panel").GetComponent<ScrollRect>(), 0, 1, 2));

    }
    IEnumerator AutoScroll(ScrollRect scrollRect, float startPosition, float endPosition, float duration)
    {
        yield return new WaitForSeconds(0.5f);

        print("L");
        float t = 0.0f;
        while (t < 1.0f)
        {
            // With duration 2 at 60 frames per second, t grows about 0.0083 per frame and reaches
            // 1 after roughly 120 frames. Lerp clamps t, so an overshoot still ends exactly at
            // endPosition.
            t += Time.deltaTime / duration;
            scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            yield return null;
        }
    }
    public void SelectFlavor(int select) {
        GameManager.Instance.SelectSlush = select;
        Destroy(GameObject.Find("Canvas"));
        GameObject.Find("10").GetComponent<AudioSource>().Play();
        // select must match an object named "Ob" plus that number in the scene, otherwise Find
        // returns null.
        GameObject.Find("Ob" + select).transform.DOJump(new Vector3(0, -0.15f, 0), 0.5f, 1, 1f).SetDelay(0.5f);
        // This zero-length tween acts as a one-second timer whose completion calls Btn.
        GameObject.Find("Rays").transform.DOScale(new Vector3(1f, 1f, 1f), 0f).SetDelay(1f).OnComplete(Btn);
    }
   
    void Btn(){
        GameObject.Find("TP").GetComponent<AudioSource>().Play();
        GameObject.Find("TP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Button").transform.DOScale(new Vector2(0.8f, 0.8f), 1f).SetDelay(1f);

    }
    void Next()
    {
        
        // Selections 2, 3 and 7 go to scene 3, and all others go to scene 2.
        if (GameManager.Instance.SelectSlush == 2 || GameManager.Instance.SelectSlush == 3 || GameManager.Instance.SelectSlush == 7)
        {
            SceneManager.LoadScene(3);
        }
        else
        {
            SceneManager.LoadScene(2);
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);
        }
    }
}
