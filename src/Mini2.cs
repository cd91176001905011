/*
 * Runs a balloon round. Coroutines started in Start spawn balloon prefabs under BallonParent and
 * tween them upward, while public methods raise the score, save a high score and play a
 * celebration. Scores persist in PlayerPrefs under "SC" and "HighScore", which Start, high and
 * Confetti read back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class Mini2 : MonoBehaviour
{
    public GameObject[] BallonA;
    public GameObject[] BallonRed;
    public Text scorecount;
    public Text ScoreHigh;
    public Text ScoreDisplay;
    public int Scoring;
    public int HighScoring;
    public int newScoring;
   

    // Start is called before the first frame update
    void Start()
    {
        DOTween.Init();
        
 
        StartCoroutine(BallA());
        StartCoroutine(BallRed());
        // "HighScore" reads as 0 when it was never saved.
       
        if (PlayerPrefs.GetInt("HighScore")>=0)
        {
           int c= PlayerPrefs.GetInt("HighScore");
            // The label shows the saved high score plus the current Scoring, which is only nonzero
            // here if it was set on the component before Start.
            c = c + Scoring;
                
            ScoreHigh.text = "HighScore=" + c;
        }

           
            // Tap grows to full size over one second and holds, then from the two-second mark
            // shrinks back to zero over one second.
            GameObject.Find("Tap").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.Linear);
            GameObject.Find("Tap").transform.DOScale(new Vector3(0f, 0f, 0f), 1f).SetEase(Ease.Linear).SetDelay(2f);

        ElneRexAds.Hide_Banner();
    }

IEnumerator BallA()//balloon generate
    {

        for (int i = 0; i < 100000000; i++)
        {
            yield return new WaitForSeconds(1);
            // Integer Random.Range excludes its maximum, so indices 0 to 6 are picked and BallonA
            // needs at least seven entries.
            GameObject myobj = Instantiate(BallonA[Random.Range(0, 7)]);
            myobj.transform.parent = GameObject.Find("BallonParent").transform;
            myobj.transform.DOMoveY(9f, 8f);
        }

    }
    IEnumerator BallRed()//balloon generate
    {
        for (int i = 0; i < 1000000000; i++)
        {
            yield return new WaitForSeconds(5);
            // Picks index 0 or 1, so BallonRed needs at least two entries.
            GameObject myobj = Instantiate(BallonRed[Random.Range(0,2)]);
            myobj.transform.parent = GameObject.Find("BallonParent").transform;
            myobj.transform.DOMoveY(9f, 10f);
        }
    }
    public void Score()//Score button
    {
        Scoring = Scoring + 1;
        PlayerPrefs.SetInt("SC", Scoring);
        Debug.Log("Score" + Scoring);
        scorecount.text = "Score=" + Scoring;
    }
    public void high()
    {
        // Runs only on a strict improvement, and HighScoring counts how many times the saved
        // record was raised.
        if (Scoring > PlayerPrefs.GetInt("HighScore"))
        {
            HighScoring = HighScoring + 1;
            PlayerPrefs.SetInt("HighScore",Scoring);
            Debug.Log("Score" + Scoring);
            ScoreHigh.text = "HighScore=" + Scoring;
        }
    }
    public void DisplayScore()
    {
        newScoring = newScoring + 1;
        // Writes the same "SC" key as Score, so whichever ran last decides the stored value.
        PlayerPrefs.SetInt("SC", newScoring);
        Debug.Log("Score" + Scoring);
        ScoreDisplay.text = "YourScore=" + newScoring;
    }
    public void Confetti()
    {
        Debug.Log("Confetto");
        // Uses >=, so a tie with the record also celebrates, including right after high has saved
        // Scoring as the new record.
        if (Scoring >= PlayerPrefs.GetInt("HighScore"))
        {
            GameObject.Find("Glittery").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Glittery").GetComponent<AudioSource>().Play();
            GameObject.Find("textA").transform.DOScale(new Vector3(0.5f, 0.5f, 0.5f), 0f);
        }
    }

    private void home()
    {
        SceneManager.LoadScene(0);
    }
    private void reply()
    {
        SceneManager.LoadScene(8);
    }
    
    private void rate()//rate button
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(7);
        }
    }
    
}
