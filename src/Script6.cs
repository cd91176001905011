/*
 * Handles the final decorating and drinking screen. Start shows the chosen flavour and cream
 * sprites. The category methods show one of five topping panels, and some of them also scroll it.
 * Next locks the placed toppings, removes the decorating UI, and brings in the end buttons and the
 * eating components. Soti and SotiA drain the drink while it is held through a tween on Mask,
 * showrefil offers a refill when it is empty, and Re restores it. The remaining methods load other
 * scenes or open the store page.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Script6 : MonoBehaviour
{
    public GameObject[] SlushFinal;
    public GameObject[] Panels;
    public GameObject BtnRefil;
    public Sprite[] Flavorssss;
    public Sprite[] Shapess;
    // Start is called before the first frame update
    void Start()
    {
        DOTween.Init();
        // Flavorssss is indexed by SelectSlush, and the Cream sprite name is built from creamfil,
        // e.g. a creamfil of 3 gives "Cream3".
        GameObject.Find("Flav").GetComponent<SpriteRenderer>().sprite = Flavorssss[GameManager.Instance.SelectSlush];
        GameObject.Find("Cream").GetComponent<tk2dSprite>().SetSprite("Cream"+GameManager.Instance.creamfil);
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);
    }
    void candy()
    {
       
        // Panels needs at least five entries, and each category method leaves exactly one of them
        // active.
        Panels[0].SetActive(true);
        Panels[1].SetActive(false);
        Panels[2].SetActive(false);
        Panels[3].SetActive(false);
        Panels[4].SetActive(false);
        StartCoroutine(AutoScroll(GameObject.Find("Panel").GetComponent<ScrollRect>(), 0f, 1f, 2f));

    }
    /// <summary>
    /// Waits 0.5 s, then moves both scroll axes from startPosition to endPosition, adding
    /// deltaTime/duration to t each frame. With a duration of 2 at 60 fps, t grows by about 0.0083
    /// per frame, so the scroll takes roughly 120 frames. Mathf.Lerp clamps t, so the last
    /// overshooting step lands exactly on endPosition.
    /// </summary>
    IEnumerator AutoScroll(ScrollRect scrollRect, float startPosition, float endPosition, float duration)
    {
        yield return new WaitForSeconds(0.5f);
        print("L");
        var t = 0f;
        while (t < 1)
        {
            t += Time.deltaTime / duration;
            scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            yield return null;
        }
    }
    void Sprankle()
    {
        Panels[0].SetActive(false);
        Panels[1].SetActive(true);
        Panels[2].SetActive(false);
        Panels[3].SetActive(false);
        Panels[4].SetActive(false);
        StartCoroutine(AutoScroll(GameObject.Find("Panel").GetComponent<ScrollRect>(), 0f, 1f, 2f));
    }
    void Cups()
    {
        // Cups and Sticks switch panels without starting AutoScroll.
        Panels[0].SetActive(false);
        Panels[1].SetActive(false);
        Panels[2].SetActive(false);
        Panels[3].SetActive(false);
        Panels[4].SetActive(true);
    }
    void Sticks()
    {
        Panels[0].SetActive(false);
        Panels[1].SetActive(false);
        Panels[2].SetActive(false);
        Panels[3].SetActive(true);
        Panels[4].SetActive(false);
    }
    void Fruty()
    {
        Panels[0].SetActive(false);
        Panels[1].SetActive(false);
        Panels[2].SetActive(true);
        Panels[3].SetActive(false);
        Panels[4].SetActive(false);
        StartCoroutine(AutoScroll(GameObject.Find("Panel").GetComponent<ScrollRect>(), 0f, 1f, 2f));
    }
    void Next()
    {
        GameObject.Find("Stick").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("TP").GetComponent<AudioSource>().Play();
        GameObject.Find("TP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TP1").GetComponent<ParticleSystem>().Play();
        // Destroy is deferred to the end of the frame and removes only components, so childCount
        // and the child indices stay stable inside this loop.
        for (int i = 0; i < GameObject.Find("ToppingParent").transform.childCount; i++)
        {
            Destroy(GameObject.Find("ToppingParent").transform.GetChild(i).gameObject.GetComponent<Drag1>());
            Destroy(GameObject.Find("ToppingParent").transform.GetChild(i).gameObject.GetComponent<BoxCollider>());
        }
        for (int i = 0; i < GameObject.Find("ToppingParent").transform.childCount; i++)
        {
            // VisibleInsideMask makes each topping draw only inside a sprite mask.
            GameObject.Find("ToppingParent").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.VisibleInsideMask;
        }
        // The end items come in on a stagger: Text at 0.5 s, Home at 1 s, Rate at 1.5 s, Reply at
        // 2 s and Wapas at 2.5 s, and each plays the Dip sound as its tween starts.
        GameObject.Find("Home").transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 1f).SetDelay(1f).OnStart(dipp);
        GameObject.Find("Rate").transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 1f).SetDelay(1.5f).OnStart(dipp);
        GameObject.Find("Reply").transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 1f).SetDelay(2f).OnStart(dipp);
        GameObject.Find("Text").transform.DOLocalMoveY(-0.65f, 0.5f).SetDelay(0.5f).SetEase(Ease.OutBounce).OnStart(dipp);
        GameObject.Find("Wapas").transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 1f).SetDelay(2.5f).OnStart(dipp);
        Destroy(GameObject.Find("BtnA"));
        Destroy(GameObject.Find("Canvas"));
        Destroy(GameObject.Find("CandyIcon"));
        Destroy(GameObject.Find("CupIcon"));
        Destroy(GameObject.Find("FruitIcon"));
        Destroy(GameObject.Find("SprinkleIcon"));
        Destroy(GameObject.Find("StrawIcon"));
        GameObject.Find("MiniGame").transform.DOScale(new Vector3(0.2f, 0.2f, 0.2f), 1f).SetDelay(2.5f);
        // PLAY-GAME grows to half size between 1 s and 2 s, then a second tween starting at 3 s
        // shrinks it to zero, so it shows only briefly.
        GameObject.Find("PLAY-GAME").transform.DOScale(new Vector3(0.5f, 0.5f, 0.2f), 1f).SetDelay(1.0f);
        GameObject.Find("PLAY-GAME").transform.DOScale(new Vector3(0.0f, 0.0f, 0.0f), 1f).SetDelay(3.0f);
        GameObject.Find("bg-2").AddComponent<EatRect>();
        GameObject.Find("bg-2").AddComponent<EatScript>();
    }

    void Soti()
    {
        Debug.Log("Down");
        GameObject.Find("clickDrink").GetComponent<AudioSource>().Play();
        GameObject.Find("Mask").transform.DOPlayForward();
        // Draining takes 6 seconds down to -3.92, then the refill button is shown; while a drain
        // is under way a press only resumes it.
        if (!DOTween.IsTweening(GameObject.Find("Mask").transform))
            GameObject.Find("Mask").transform.DOLocalMoveY(-3.92f, 6f).OnComplete(showrefil);

    }
    void SotiA()
    {
        Debug.Log("Up");
        GameObject.Find("clickDrink").GetComponent<AudioSource>().Stop();
        // Pausing holds the Mask where the release left it, and the paused tween still counts for
        // IsTweening in Soti, so the next press resumes it instead of starting a new drain.
        GameObject.Find("Mask").transform.DOPause();

    }
    void showrefil()
    {
        BtnRefil.SetActive(true);
    }
    void Re()
    {
        BtnRefil.SetActive(false);
        GameObject.Find("TP").GetComponent<AudioSource>().Play();
        GameObject.Find("TP").GetComponent<ParticleSystem>().Play();
        // By now the drain tween has completed and been removed, so snapping Mask back to y 0 lets
        // the next Soti create a fresh 6 s drain.
        GameObject.Find("Mask").transform.DOLocalMoveY(0f,0f,false);
        // Destroy is deferred, so counting up to childCount removes every child of ContainerA.
        for (int i = 0; i < GameObject.Find("ContainerA").transform.childCount; i++)
        {
            Destroy(GameObject.Find("ContainerA").transform.GetChild(i).gameObject);
        }
    }
    public void Shapessss(int Select)
    {
        GameObject.Find("GilA").GetComponent<ParticleSystem>().Play();
        GameObject.Find("GilA").GetComponent<AudioSource>().Play();
        GameObject.Find("ShapeG").GetComponent<tk2dSprite>().SetSprite("Z" + Select);
        // The Vector2 becomes a Vector3 with z 0, so ShapeG shows at once at an x and y scale of
        // 1.
        GameObject.Find("ShapeG").transform.DOScale(new Vector2(1f, 1f),0f);
    }
    void Back()
    {
        SceneManager.LoadScene(1);
    }
    void home()
    {
        SceneManager.LoadScene(0);
    }
    void reply()
    {
        SceneManager.LoadScene(1);
    }
    void rate()
    {
        // Opens the store listing page for this app's own identifier.
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }
    public void dipp()
    {
        GameObject.Find("Dip").GetComponent<AudioSource>().Play();
    }
    void Mini()
    {
        SceneManager.LoadScene(8);
        
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(1);
        }

    }
}
