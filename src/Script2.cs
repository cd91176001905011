/*
 * Runs a fruit-cutting scene. Start reads GameManager.Instance.SelectSlush, slides one fruit and
 * the knife into place, and stores the name of a cut method in the knife button's ActionDown. Each
 * cut method disables the knife button, then chains DOTween tweens whose delays form a timeline;
 * OnStart and OnComplete callbacks play the cut sound and swap whole-fruit objects from the
 * Inspector arrays for cut pieces. Blueberry, strawberry and chocolate rewrite ActionDown for a
 * second cut and re-enable the knife, and every fruit's last cut ends in BtnCall.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Script2 : MonoBehaviour
{


    /// <summary>
    /// Pieces for the first blueberry, assigned in the Inspector; compblue hides index 0 and shows
    /// 1 and 2, so at least three entries are needed.
    /// </summary>
    public GameObject[] Blueberry;
    /// <summary>
    /// Same layout for the second blueberry, used by compblueA.
    /// </summary>
    public GameObject[] BlueberryA;

    /// <summary>
    /// kivi, Orange, Pineapple and Appless each need at least five entries, because their End
    /// methods hide index 0 and show 1 to 4.
    /// </summary>
    public GameObject[] kivi;
    public GameObject[] Orange;
    public GameObject[] Pineapple;
    /// <summary>
    /// Needs eight entries: 0 to 2 for the first cut, 3 and 4 shown in Strawberryend, 5 to 7 for
    /// the second cut.
    /// </summary>
    public GameObject[] Strawberries;
    public GameObject[] Appless;
    /// <summary>
    /// Needs six entries: 0 to 2 for the first cut, 3 to 5 for the second.
    /// </summary>
    public GameObject[] Chocolatesss;


    // Use this for initialization
    void Start()
    {

        DOTween.Init();

        // Only the SelectSlush values 1, 2, 3, 5, 6, 7 and 9 have a branch; for any other value
        // nothing moves and ActionDown is not set here.
        if (GameManager.Instance.SelectSlush == 1)
        {
            // ActionDown receives the name of a method in this class, here AppleCutt; no cut
            // method is called directly from within this class.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "AppleCutt";

            // Fruit and knife both wait 0.5 s, then slide for 0.5 s; the fruit stops at local x
            // 0.46 for apple, blueberry and chocolate and at 0.385 for the others.
            GameObject.Find("Apple").transform.DOLocalMoveX(0.46f, 0.5f).SetDelay(.5f).SetEase(Ease.OutBounce);
            GameObject.Find("Knife").transform.DOLocalMoveX(-1.92f, 0.5f).SetDelay(.5f).SetEase(Ease.OutElastic);
        }
        if (GameManager.Instance.SelectSlush == 2)
        {
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "Cutt";

            GameObject.Find("Blue").transform.DOLocalMoveX(0.46f, 0.5f).SetDelay(.5f).SetEase(Ease.OutBounce);
            GameObject.Find("Knife").transform.DOLocalMoveX(-1.92f, 0.5f).SetDelay(.5f).SetEase(Ease.OutElastic);
        }
        if (GameManager.Instance.SelectSlush == 3)
        {

            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "Chococutt";

            GameObject.Find("Choclate").transform.DOLocalMoveX(0.46f, 0.5f).SetDelay(.5f).SetEase(Ease.OutBounce);
            GameObject.Find("Knife").transform.DOLocalMoveX(-1.92f, 0.5f).SetDelay(.5f).SetEase(Ease.OutElastic);
        }
        if (GameManager.Instance.SelectSlush == 5)
        {

            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "KiviCutt";

            GameObject.Find("Kivi").transform.DOLocalMoveX(0.385f, 0.5f).SetDelay(.5f).SetEase(Ease.OutBounce);
            GameObject.Find("Knife").transform.DOLocalMoveX(-1.92f, 0.5f).SetDelay(.5f).SetEase(Ease.OutElastic);
        }
        if (GameManager.Instance.SelectSlush == 6)
        {

            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "OrangeCutt";

            GameObject.Find("Orange").transform.DOLocalMoveX(0.385f, 0.5f).SetDelay(.5f).SetEase(Ease.OutBounce);
            GameObject.Find("Knife").transform.DOLocalMoveX(-1.92f, 0.5f).SetDelay(.5f).SetEase(Ease.OutElastic);
        }
        if (GameManager.Instance.SelectSlush == 7)
        {

            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "PineappleCutt";

            GameObject.Find("PineApple").transform.DOLocalMoveX(0.385f, 0.5f).SetDelay(.5f).SetEase(Ease.OutBounce);
            GameObject.Find("Knife").transform.DOLocalMoveX(-1.92f, 0.5f).SetDelay(.5f).SetEase(Ease.OutElastic);
        }
        if (GameManager.Instance.SelectSlush == 9)
        {
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "Straw";

            GameObject.Find("Strawbery").transform.DOLocalMoveX(0.385f, 0.5f).SetDelay(.5f).SetEase(Ease.OutBounce);
            GameObject.Find("Knife").transform.DOLocalMoveX(-1.92f, 0.5f).SetDelay(.5f).SetEase(Ease.OutElastic);
        }
    }

    /// <summary>
    /// Runs as OnComplete of Cutt's downstroke, 1.5 s after the press.
    /// </summary>
    void compblue()
    {
        Blueberry[0].SetActive(false);
        Blueberry[1].SetActive(true);
        Blueberry[2].SetActive(true);

    }

    void compblueA()
    {
        BlueberryA[0].SetActive(false);
        BlueberryA[1].SetActive(true);
        BlueberryA[2].SetActive(true);

    }

    /// <summary>
    /// Started by OnStart of Cutt's return tween. It rewires the knife to Cutt1 and swaps the
    /// halves' sprites. It lifts them to y 3.02, then from 1 s flies them to (1.94, 4.02) while
    /// shrinking them to 0.3. BlueA slides in from 1.5 s, and the knife is re-enabled only when it
    /// arrives, 2 s after this call.
    /// </summary>
    void bluemove()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "Cutt1";

        GameObject.Find("Blue1").GetComponent<tk2dSprite>().SetSprite("blue-berry-1-1");
        GameObject.Find("Blue2").GetComponent<tk2dSprite>().SetSprite("blue-berry-2-1");


        // The Vector2 targets convert to Vector3 with z 0, so these tweens also set local z to 0.
        GameObject.Find("Blue2").transform.DOLocalMove(new Vector2(0.03f, 3.02f), .5f);
        GameObject.Find("Blue1").transform.DOLocalMove(new Vector2(0.5f, 3.02f), .5f);

        // Starts at 1 s, after the first 0.5 s tween has finished, so the two moves on the same
        // transform do not overlap.
        GameObject.Find("Blue2").transform.DOLocalMove(new Vector2(1.94f, 4.02f), .5f).SetDelay(1f);
        GameObject.Find("Blue1").transform.DOLocalMove(new Vector2(1.94f, 4.02f), .5f).SetDelay(1f);

        GameObject.Find("Blue1").transform.DOScale(new Vector2(.3f, .3f), .5f).SetDelay(1f);
        GameObject.Find("Blue2").transform.DOScale(new Vector2(.3f, .3f), .5f).SetDelay(1f);


        GameObject.Find("BlueA").transform.DOLocalMoveX(0.46f, 0.5f).SetDelay(1.5f).OnComplete(Knifenable);

    }

    /// <summary>
    /// Undoes the disable done at the start of the cut methods, once a second-stage piece is in
    /// place.
    /// </summary>
    void Knifenable()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Second blueberry stage, started from Cutt1's return tween; it leaves the halves at y 3.02
    /// and finishes with BtnCall when Blue1A's move completes.
    /// </summary>
    void blueMoveA()
    {
        GameObject.Find("Blue1A").GetComponent<tk2dSprite>().SetSprite("blue-berry-1-1");
        GameObject.Find("Blue2A").GetComponent<tk2dSprite>().SetSprite("blue-berry-2-1");

        GameObject.Find("Blue2A").transform.DOLocalMove(new Vector2(0.03f, 3.02f), .5f);
        GameObject.Find("Blue1A").transform.DOLocalMove(new Vector2(0.5f, 3.02f), .5f).OnComplete(BtnCall);



    }

    /// <summary>
    /// Attached as OnStart, which DOTween fires after a tween's delay, so the sound lines up with
    /// the downstroke.
    /// </summary>
    void CSound()
    {
        GameObject.Find("CutSound").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Timeline from the press: from 0 to 1 s the knife jumps to (-0.1, 3.147). From 1 to 1.5 s it
    /// drops to y 1.92, and compblue runs at 1.5 s. From 1.5 to 2 s it returns to (-1.92, 3.3)
    /// while bluemove runs. Only Knifenable and ChocWapis re-enable the button.
    /// </summary>
    void Cutt()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(-0.1f, 3.147f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(1.92f, 0.5f).SetDelay(1f).OnComplete(compblue).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(1.5f).OnStart(bluemove);


    }
    /// <summary>
    /// Same timing as Cutt, with compblueA and blueMoveA as the callbacks.
    /// </summary>
    void Cutt1()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(-0.1f, 3.147f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(1.92f, 0.5f).SetDelay(1f).OnComplete(compblueA).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(1.5f).OnStart(blueMoveA);


    }

    /// <summary>
    /// Jumps to (0.9, 3.3) over 1 s, then drops at 1 s (y 2.59), 2 s (y 2.30) and 3 s (y 2.50),
    /// each with the cut sound. Half-second moves at 1.5 s and 2.5 s step to x 0 and then -0.74.
    /// kiviEnd fires at 3.5 s, and the knife is back at (-1.92, 3.3) by 4 s.
    /// </summary>
    void KiviCutt()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(0.9f, 3.3f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(2.59f, 0.5f).SetDelay(1f).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(0f, 3.3f), .5f).SetDelay(1.5f);

        GameObject.Find("Knife").transform.DOLocalMoveY(2.30f, 0.5f).SetDelay(2f).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-0.74f, 3.35f), .5f).SetDelay(2.5f);

        GameObject.Find("Knife").transform.DOLocalMoveY(2.50f, 0.5f).SetDelay(3f).OnComplete(kiviEnd).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(3.5f);

    }

    /// <summary>
    /// Last cut for this fruit: the pieces replace index 0, and the knife stays disabled because
    /// nothing on this path re-enables it.
    /// </summary>
    void kiviEnd()
    {
        kivi[0].SetActive(false);
        kivi[1].SetActive(true);
        kivi[2].SetActive(true);
        kivi[3].SetActive(true);
        kivi[4].SetActive(true);

        BtnCall();
    }


    /// <summary>
    /// Same three-stroke timeline as KiviCutt; only the end callback differs.
    /// </summary>
    void OrangeCutt()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(0.9f, 3.3f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(2.59f, 0.5f).SetDelay(1f).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(0f, 3.3f), .5f).SetDelay(1.5f);

        GameObject.Find("Knife").transform.DOLocalMoveY(2.30f, 0.5f).SetDelay(2f).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-0.74f, 3.35f), .5f).SetDelay(2.5f);

        GameObject.Find("Knife").transform.DOLocalMoveY(2.50f, 0.5f).SetDelay(3f).OnComplete(OrangeEnd).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(3.5f);


    }

    void OrangeEnd()
    {
        Orange[0].SetActive(false);
        Orange[1].SetActive(true);
        Orange[2].SetActive(true);
        Orange[3].SetActive(true);
        Orange[4].SetActive(true);

        BtnCall();
    }

    /// <summary>
    /// Same timeline as KiviCutt, ending in PineAppleEnd.
    /// </summary>
    void PineappleCutt()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(0.9f, 3.3f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(2.59f, 0.5f).SetDelay(1f).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(0f, 3.3f), .5f).SetDelay(1.5f);

        GameObject.Find("Knife").transform.DOLocalMoveY(2.30f, 0.5f).SetDelay(2f).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-0.74f, 3.35f), .5f).SetDelay(2.5f);

        GameObject.Find("Knife").transform.DOLocalMoveY(2.50f, 0.5f).SetDelay(3f).OnComplete(PineAppleEnd).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(3.5f);


    }

    void PineAppleEnd()
    {
        Pineapple[0].SetActive(false);
        Pineapple[1].SetActive(true);
        Pineapple[2].SetActive(true);
        Pineapple[3].SetActive(true);
        Pineapple[4].SetActive(true);

        BtnCall();
    }

    /// <summary>
    /// Same timeline as KiviCutt, ending in AppleEnd.
    /// </summary>
    void AppleCutt()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(0.9f, 3.3f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(2.59f, 0.5f).SetDelay(1f).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(0f, 3.3f), .5f).SetDelay(1.5f);

        GameObject.Find("Knife").transform.DOLocalMoveY(2.30f, 0.5f).SetDelay(2f).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-0.74f, 3.35f), .5f).SetDelay(2.5f);

        GameObject.Find("Knife").transform.DOLocalMoveY(2.50f, 0.5f).SetDelay(3f).OnComplete(AppleEnd).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(3.5f);

    }

    void AppleEnd()
    {
        Appless[0].SetActive(false);
        Appless[1].SetActive(true);
        Appless[2].SetActive(true);
        Appless[3].SetActive(true);
        Appless[4].SetActive(true);

        BtnCall();
    }

    /// <summary>
    /// One stroke on the Cutt timing: Strawberry swaps the pieces at 1.5 s, and Strawberryend
    /// starts with the return tween.
    /// </summary>
    void Straw()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(-0.1f, 3.147f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(1.92f, 0.5f).SetDelay(1f).OnComplete(Strawberry).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(1.5f).OnStart(Strawberryend);
    }

    void Strawberry()
    {
        Strawberries[0].SetActive(false);
        Strawberries[1].SetActive(true);
        Strawberries[2].SetActive(true);
    }

    /// <summary>
    /// Rewires the knife to StrawA, destroys the two first-cut objects by name, shows entries 3 and
    /// 4 and flies them off before StrawberyA slides in.
    /// </summary>
    void Strawberryend()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "StrawA";

        Destroy(GameObject.Find("Strawbery1"));
        Destroy(GameObject.Find("Strawbery2"));

        // GameObject.Find returns only active objects, so anything looked up below must already be
        // active at this point.
        Strawberries[3].SetActive(true);
        Strawberries[4].SetActive(true);

        GameObject.Find("Strawbery4").transform.DOLocalMove(new Vector2(1.94f, 4.02f), .5f).SetDelay(1f);
        GameObject.Find("Strawbery3").transform.DOLocalMove(new Vector2(1.94f, 4.02f), .5f).SetDelay(1f);

        GameObject.Find("Strawbery3").transform.DOScale(new Vector2(.3f, .3f), .5f).SetDelay(1f);
        GameObject.Find("Strawbery4").transform.DOScale(new Vector2(.3f, .3f), .5f).SetDelay(1f);

        // The knife is re-enabled only when StrawberyA reaches x 0.385, 2 s after this call.
        GameObject.Find("StrawberyA").transform.DOLocalMoveX(0.385f, 0.5f).SetDelay(1.5f).OnComplete(Knifenable);

    }

    /// <summary>
    /// Second strawberry stroke; its downstroke has no OnComplete, so the piece swap and BtnCall
    /// both run from StrawberryendA at 1.5 s.
    /// </summary>
    void StrawA()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(-0.1f, 3.147f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(1.92f, 0.5f).SetDelay(1f).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(1.5f).OnStart(StrawberryendA);
    }

    void StrawberryendA()
    {

        GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "StrawA";

        // Hides index 7 and shows 5 and 6.
        Strawberries[7].SetActive(false);
        Strawberries[6].SetActive(true);
        Strawberries[5].SetActive(true);

        BtnCall();
    }

    /// <summary>
    /// Here the follow-up is on OnComplete of the return tween, so ChocWapis fires at 2 s, when the
    /// knife is back.
    /// </summary>
    void Chococutt()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(-0.1f, 3.147f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(1.92f, 0.5f).SetDelay(1f).OnComplete(Chocoss).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(1.5f).OnComplete(ChocWapis);

    }




    void Chocoss()
    {
        Chocolatesss[0].SetActive(false);
        Chocolatesss[1].SetActive(true);
        Chocolatesss[2].SetActive(true);
    }
    /// <summary>
    /// DOMove and DOMoveX take world positions, not local ones. The knife is re-enabled at once,
    /// while ChoclateA is still sliding in for 1 s.
    /// </summary>
    void ChocWapis()
    {
        GameObject.Find("Choclate1").transform.DOScale(new Vector2(.5f, .5f), .5f);
        GameObject.Find("Choclate2").transform.DOScale(new Vector2(.5f, .5f), .5f);

        GameObject.Find("Choclate1").transform.DOMove(new Vector2(1.73f, 8f), 1f);
        GameObject.Find("Choclate2").transform.DOMove(new Vector2(1.8f, 8f), 1f);

        GameObject.Find("Knife").GetComponent<tk2dButton>().ActionDown = "ChocoA";

        GameObject.Find("ChoclateA").transform.DOMoveX(0.385f, 1f);

        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = true;

    }


    void ChocoA()
    {
        GameObject.Find("Knife").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Knife").transform.DOLocalJump(new Vector3(-0.1f, 3.147f, 0), 1, 1, 1);
        GameObject.Find("Knife").transform.DOLocalMoveY(1.92f, 0.5f).SetDelay(1f).OnComplete(ChocoEnd).OnStart(CSound);
        GameObject.Find("Knife").transform.DOLocalMove(new Vector2(-1.92f, 3.3f), .5f).SetDelay(1.5f);
    }

    /// <summary>
    /// Last chocolate cut: index 3 is swapped for 4 and 5, and the knife is not re-enabled.
    /// </summary>
    void ChocoEnd()
    {
        Chocolatesss[3].SetActive(false);
        Chocolatesss[4].SetActive(true);
        Chocolatesss[5].SetActive(true);

        BtnCall();
    }

    /// <summary>
    /// Shared finish: plays TP's sound and particles together, then after 1 s grows Button to scale
    /// 0.8 over 1 s.
    /// </summary>
    void BtnCall()
    {
        GameObject.Find("TP").GetComponent<AudioSource>().Play();
        GameObject.Find("TP").GetComponent<ParticleSystem>().Play();

        GameObject.Find("Button").transform.DOScale(new Vector2(.8f, .8f), 1f).SetDelay(1f);
    }

    /// <summary>
    /// Not called from this class; loads the scene at build index 3.
    /// </summary>
    void Next()
    {
        SceneManager.LoadScene(3);
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so Escape loads build index 1 even while tweens are running; on
        // Android the back button reports as Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(1);
        }
    }
}
