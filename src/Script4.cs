/*
 * Runs the blending step with DOTween tweens and tk2d buttons. Start shows the chosen flavour, the
 * ice sprites and a hint hand, then enables the cap button. BtnCAP opens the cap and pours water,
 * han2ena shows the second hint and only then enables the blend button, and Btn starts the jug
 * shake, the mask fill and the breakIce coroutine. colakhatam ends the blend when the mask
 * arrives. GameManager.Instance.SelectSlush picks the flavour objects throughout, so it must index
 * Flvorss and match the numbered object names in the scene.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Script4 : MonoBehaviour
{
    public GameObject[] Flvorss;
    public GameObject Colla;
    // Start is called before the first frame update
    void Start()
    {
        DOTween.Init();
        Debug.Log("Count" + GameManager.Instance.SelectSlush);
        GameObject.Find("hand").GetComponent<Animator>().enabled = true;
        // A zero-duration scale shows the hand at 0.6, and its OnComplete calls capenable, so the
        // Cap button is switched on from the tween callback.
        GameObject.Find("hand").transform.DOScale(new Vector3(0.6f, 0.6f, 0.6f), 0).OnComplete(capenable);
        Flvorss[GameManager.Instance.SelectSlush].SetActive(true);
        for (int i = 1; i < 4; i++)
        {
            // Ice1 to Ice3 get the sprite "ice" plus GameManager.Instance.Ice, e.g. an Ice value
            // of 2 gives "ice2".
            GameObject.Find("Ice" + i.ToString()).GetComponent<tk2dSprite>().SetSprite("ice" + GameManager.Instance.Ice);
        }

        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);
    }
    void capenable()
    {
        GameObject.Find("Cap").GetComponent<tk2dButton>().enabled = true;
    }
    void waterjugwoosh()
    {
        GameObject.Find("Whoosh").GetComponent<AudioSource>().Play();
    }
    void BtnCAP()
    {
        Destroy(GameObject.Find("hand"));
        // Disabling the button makes the cap tap one-shot, because a second tap would restart the
        // rotation and the jug move.
        GameObject.Find("Cap").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Cap").transform.DORotate(new Vector3(0, 0, 90), 2f, RotateMode.Fast);
        // The jug starts 0.5 s after the tap and reaches x 1.91 a second later, and the whoosh
        // plays when the delay ends, not at the tap.
        GameObject.Find("WaterJug").transform.DOLocalMoveX(1.91f, 1f).SetDelay(0.5f).SetEase(Ease.Linear).OnStart(waterjugwoosh);
        GameObject.Find("hand1").transform.DOScale(new Vector3(0.7f, 0.7f, 0.6f), 0).SetDelay(1f);
    }
    void blendsound()
    {
        GameObject.Find("BlendSound").GetComponent<AudioSource>().Play();
    }
    void Btn()
    {
        GameObject.Find("BtnBlend").GetComponent<tk2dButton>().enabled = false;
        Destroy(GameObject.Find("hand2"));
        // Shakes the jug by 2 degrees in 0.1 s punches looped 1000 times, which is about 100 s,
        // starting 1.5 s in with the blend sound; colakhatam pauses it long before that.
        GameObject.Find("Jug").transform.DOPunchRotation(new Vector3(0, 0, 2), 0.1f, 1, 0.2f).SetLoops(1000, LoopType.Incremental).SetDelay(1.5f).OnStart(blendsound);
        GameObject.Find("BtnBlend").GetComponent<tk2dSprite>().SetSprite("Button-On");
        GameObject.Find("Flav" + GameManager.Instance.SelectSlush).GetComponent<Animator>().enabled = true;
        GameObject.Find("Cap").transform.DORotate(new Vector3(0, 0, 0), 2f, RotateMode.Fast);
        GameObject.Find("yoghourt-in-jug").transform.DOScale(new Vector2(0, 0), 2f);
        GameObject.Find("Cap").transform.DORotate(new Vector3(0, 0, 0), 1f, RotateMode.Fast);
        GameObject.Find("Flav" + GameManager.Instance.SelectSlush).transform.DOScale(new Vector3(1, 1, 1), 0).SetDelay(1.5f);
        // The mask rises to y 3.6 over 6 s after a 2 s wait, so colakhatam runs about 8 s after
        // the press.
        GameObject.Find("MaskA" + GameManager.Instance.SelectSlush).transform.DOMoveY(3.6f, 6f).SetDelay(2f).OnComplete(colakhatam);
        StartCoroutine(breakIce());
        for (int i = 1; i < 4; i++)
        {
            // Runs after breakIce is started, but the coroutine waits 2 seconds first, so the
            // destroyed Ice objects are never touched by it.
            Destroy(GameObject.Find("Ice" + i.ToString()));
        }
    }
    /// <summary>
    /// Removes the selected flavour's pieces one by one, then the ice. After 2 s, flavours 1 to 7
    /// and 9 destroy their numbered objects every 0.5 s, e.g. flavour 5 removes K1 to K10 over 5 s.
    /// Flavour 8 instead hides three inside sprites at once after 0.5 s, and any other value goes
    /// straight to the ice.
    /// </summary>
    IEnumerator breakIce()
    {
        yield return new WaitForSeconds(2f);
        if (GameManager.Instance.SelectSlush == 1)
        {
            for (int i = 1; i < 9; i++)
            {
                yield return new WaitForSeconds(0.5f);
                Destroy(GameObject.Find("App" + i.ToString()));
            }
        }
        if (GameManager.Instance.SelectSlush == 2)
        {
            for (int i = 1; i < 9; i++)
            {
                yield return new WaitForSeconds(0.5f);
                Destroy(GameObject.Find("BlueBerry" + i.ToString()));
            }
        }
        if (GameManager.Instance.SelectSlush == 3)
        {
            for (int i = 1; i < 9; i++)
            {
                yield return new WaitForSeconds(0.5f);
                Destroy(GameObject.Find("Choc" + i.ToString()));
            }
        }
        if (GameManager.Instance.SelectSlush == 4)
        {
            for (int i = 1; i < 10; i++)
            {
                yield return new WaitForSeconds(0.5f);
                Destroy(GameObject.Find("graps" + i.ToString()));
            }
        }
        if (GameManager.Instance.SelectSlush == 5)
        {
            for (int i = 1; i < 11; i++)
            {
                yield return new WaitForSeconds(0.5f);
                Destroy(GameObject.Find("K" + i.ToString()));
            }
        }
        if (GameManager.Instance.SelectSlush == 6)
        {
            for (int i = 1; i < 10; i++)
            {
                yield return new WaitForSeconds(0.5f);
                Destroy(GameObject.Find("O" + i.ToString()));
            }
        }
        if (GameManager.Instance.SelectSlush == 7)
        {
            for (int i = 1; i < 10; i++)
            {
                yield return new WaitForSeconds(0.5f);
                Destroy(GameObject.Find("Pine" + i.ToString()));
            }
        }
        if (GameManager.Instance.SelectSlush == 8)
        {
            yield return new WaitForSeconds(0.5f);

            GameObject.Find("RedInside").transform.DOScale(new Vector2(0, 0), 0);
            GameObject.Find("GreenInside").transform.DOScale(new Vector2(0, 0), 0);
            GameObject.Find("YellowInside").transform.DOScale(new Vector2(0, 0), 0);
        }
        if (GameManager.Instance.SelectSlush == 9)
        {
            for (int i = 1; i < 8; i++)
            {
                yield return new WaitForSeconds(0.5f);
                Destroy(GameObject.Find("Strawberry" + i.ToString()));
            }
        }
        // ice-1 to ice-9 go one per second, so for flavour 1 the last ice disappears 2 + 4 + 9 =
        // 15 s after the press, after colakhatam has run.
        for (int i = 1; i < 10; i++)
        {
            yield return new WaitForSeconds(1f);
            Destroy(GameObject.Find("ice-" + i.ToString()));
        }

    }

    void colakhatam()
    {
        Debug.Log("Nothing Need to Happen");
        // Pausing every tween on Jug stops the looped shake, and the zero-duration rotate below
        // snaps the jug upright, because a pause leaves it at whatever tilt the punch had reached.
        GameObject.Find("Jug").transform.DOPause();
        GameObject.Find("BlendSound").GetComponent<AudioSource>().Pause();
        GameObject.Find("Jug").transform.DORotate(new Vector3(0, 0, 0), 0, RotateMode.Fast);
        GameObject.Find("TP").GetComponent<AudioSource>().Play();
        GameObject.Find("TP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("BtnBlend").GetComponent<tk2dSprite>().SetSprite("Button-Off");
        GameObject.Find("Button").transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 1f).SetDelay(1f);
    }
    void Cap()
    {
        Destroy(GameObject.Find("Hath"));
    }
    void han2ena()
    {
        // A zero-duration scale shows hand2 at 0.7, and the blend button is enabled only from its
        // OnComplete, so blending waits for the hint.
        GameObject.Find("hand2").transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0f).OnComplete(btnblendenab);
    }
    void btnblendenab()
    {
        GameObject.Find("BtnBlend").GetComponent<tk2dButton>().enabled = true;
    }
    void MASKCOLAINSIDE()
    {
        Destroy(GameObject.Find("MASKCO"));
        GameObject.Find("ColaJug").GetComponent<Animator>().enabled = true;
        GameObject.Find("ColaJug").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None; 
    }
    void SingleTASK()
    {
        GameObject.Find("glitter1").GetComponent<AudioSource>().Play();
        GameObject.Find("glitter1").GetComponent<ParticleSystem>().Play();
    }
    void Next()
    {
        StartCoroutine(Nextnew());
    }
    IEnumerator Nextnew() {
        // Scene loading completes in a later frame, so LoadingScene.SceneNumber, set right after
        // this call in the same step, is already 2 when the loading scene starts.
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("LoadingScene");
        LoadingScene.SceneNumber = 2;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
