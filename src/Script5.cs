/*
 * Runs the slush machine pour. Start activates the chosen cup and sets the flavour sprites.
 * BtnSlush and BtnSlushUp act as press and release: holding plays the sound and particles and
 * moves the flavour's Mask, and releasing pauses it, so the fill only advances while the button is
 * held. Flav finishes the pour when the move arrives.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Script5 : MonoBehaviour
{
    public GameObject[] Slush;
    // Start is called before the first frame update
    void Start()
    {
        DOTween.Init();
        Slush[GameManager.Instance.SelectSlush].SetActive(true);

        GameObject.Find("Flavour").GetComponent<tk2dSprite>().SetSprite("Color" + GameManager.Instance.SelectSlush);
        GameObject.Find("UpMachine").GetComponent<tk2dSprite>().SetSprite("Flav" + GameManager.Instance.SelectSlush);
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);
    }
    void BtnSlush()
    {
        GameObject.Find("Pour").GetComponent<AudioSource>().Play();
        GameObject.Find("BtnMachine").transform.DOLocalMoveY(-0.146f, 0.5f);
        GameObject.Find("P" + GameManager.Instance.SelectSlush).GetComponent<ParticleSystem>().Play();
        // Resumes a Mask tween that BtnSlushUp paused; on the first press there is none yet, so
        // the move is created below.
        GameObject.Find("Mask" + GameManager.Instance.SelectSlush).transform.DOPlayForward();
        // Only the first press starts the 6 second move after a 2 second delay; Flav runs when it
        // arrives.
        if (!DOTween.IsTweening(GameObject.Find("Mask" + GameManager.Instance.SelectSlush).transform))
            GameObject.Find("Mask" + GameManager.Instance.SelectSlush).transform.DOLocalMoveY(0.04f, 6f).SetDelay(2f).OnComplete(Flav);
    }
    void Flav()
    {
        // Disabling the machine button once the fill ends stops later presses from restarting the
        // sound and particles.
        GameObject.Find("BtnMachine").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Pour").GetComponent<AudioSource>().Pause();
        GameObject.Find("P" + GameManager.Instance.SelectSlush).GetComponent<ParticleSystem>().Stop();
        GameObject.Find("FlavColor" + GameManager.Instance.SelectSlush).transform.DOScale(new Vector3(1, 1, 1), 0);
        GameObject.Find("Button").transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 1f).SetDelay(1f);
        GameObject.Find("TP").GetComponent<AudioSource>().Play();
        GameObject.Find("TP").GetComponent<ParticleSystem>().Play();
    }
    void BtnSlushUp()
    {
        // Returns the button to its raised y of -0.0099 from the pressed -0.146.
        GameObject.Find("BtnMachine").transform.DOLocalMoveY(-0.0099f, 0.5f);
        GameObject.Find("Pour").GetComponent<AudioSource>().Pause();
        GameObject.Find("Mask" + GameManager.Instance.SelectSlush).transform.DOPause();
        GameObject.Find("P" + GameManager.Instance.SelectSlush).GetComponent<ParticleSystem>().Stop();
    }
    void Next()
    {
        SceneManager.LoadScene(6);
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(1);
        }
    }
}
