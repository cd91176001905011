using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene script for one step; Escape returns to build index 1 and Next loads build index 4.
/// </summary>
public class Script3 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);
    }
    void Next()
    {
        SceneManager.LoadScene(4);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(1);
        }
    }
}
