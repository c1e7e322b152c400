/*
 * Runs one timed shooting round. startcounting plays a 3-2-1 countdown, then starts the timer
 * coroutine and calls arcticactivator.starter(3); when time runs out it calls starter(2) and shows
 * the results, while stopgame calls starter(1) and halts the timer. Each addpoint call scores one
 * target at a combo multiplier that a draining bar resets to 1 if no further call refills it.
 * Results are merged into PlayerPrefs totals.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class arcticscene : MonoBehaviour
{
    public int score;
    public int topscore;
    public int targetkill;
    public int headshot;
    public int gamecount;
    public Text scoreresult;
    public Text topscoreresult;
    public Text targetkillresult;
    public Text headshotresult;
    public Text gamecountresult;

    public GameObject scoremenu;
    public Text scoretext;
    public Text timertext;
    public Image timerimg;
    public Sprite lesstimeimg;
    /// <summary>
    /// Remaining combo window on a 0..100 scale; above zero means a showmultiplier loop is already
    /// draining it.
    /// </summary>
    private float multipliercounter;
    private arcticactivator arcticgen;
    public Text counttext;
    public Text multipliertext;
    public Image bonus;
    public Sprite[] bonuses;
    public Image bar;
    public AudioClip starts;
    public AudioClip counts;
    public AudioClip ends;
    public int multiplier = 1;
    public float time = 50;
    private bool lesstime;
    /// <summary>
    /// Handle to the running score popup, so the next addpoint can stop it before starting a new
    /// one.
    /// </summary>
    private System.Collections.IEnumerator scoreshower;

    private void Start()
    {
        arcticgen = GameObject.Find("Targets").GetComponent<arcticactivator>();
        GameObject.Find("openmenu").SetActive(false);
    }

    public void startcounting()
    {
        StartCoroutine("counter");
    }


    private IEnumerator timer()
    {
        bool ticked = false;
        int ticknum = 5;
        while (time > 0)
        {
            time -= Time.deltaTime;
            if (time < 5)
            {
                if (!lesstime)
                {
                    lesstime = true;
                    timerimg.sprite = lesstimeimg;
                }

                // Under five seconds a count sound plays once per whole second: at 4.98 s it plays
                // and ticknum becomes 4, and once time drops below 4.0 the floor becomes 3, ticked
                // clears and the next frame plays again.
                if (!ticked)
                {
                    GetComponent<AudioSource>().PlayOneShot(counts);
                    ticked = true;
                    ticknum = Mathf.FloorToInt(time);
                }
                if ((int)Mathf.Floor(time) != ticknum)
                {
                    ticked = false;
                }
            }
            timertext.text = "" + Mathf.Floor(time).ToString("00") + ":" + (time * 60f % 60).ToString("00");
            yield return new WaitForFixedUpdate();
        }
        timertext.text = "00,00";
        GetComponent<AudioSource>().PlayOneShot(ends);
        arcticgen.starter(2);
        showresults();
    }

    private void showresults()
    {
        // Only the top score is replaced when beaten; kills, headshots and games are added to
        // stored totals, so the panel shows lifetime figures, with missing keys read as 0.
        if (score > PlayerPrefs.GetInt("topscore"))
        {
            PlayerPrefs.SetInt("topscore", score);
        }
        topscore = PlayerPrefs.GetInt("topscore");
        PlayerPrefs.SetInt("targetkill", targetkill + PlayerPrefs.GetInt("targetkill"));
        targetkill = PlayerPrefs.GetInt("targetkill");
        PlayerPrefs.SetInt("headshot", headshot + PlayerPrefs.GetInt("headshot"));
        headshot = PlayerPrefs.GetInt("headshot");
        PlayerPrefs.SetInt("gamecount", PlayerPrefs.GetInt("gamecount") + 1);
        gamecount = PlayerPrefs.GetInt("gamecount");
        topscoreresult.text = "" + topscore;
        scoreresult.text = "" + score;
        targetkillresult.text = "" + targetkill;
        headshotresult.text = "" + headshot;
        gamecountresult.text = "" + gamecount;
        scoremenu.SetActive(true);
    }

    private IEnumerator counter()
    {
        counttext.transform.parent.gameObject.SetActive(true);
        counttext.text = "3";
        GetComponent<AudioSource>().PlayOneShot(counts);
        yield return new WaitForSeconds(1f);
        counttext.text = "2";
        GetComponent<AudioSource>().PlayOneShot(counts);
        yield return new WaitForSeconds(1f);
        counttext.text = "1";
        GetComponent<AudioSource>().PlayOneShot(counts);
        yield return new WaitForSeconds(1f);
        counttext.transform.parent.gameObject.SetActive(false);
        GetComponent<AudioSource>().PlayOneShot(starts);
        StartCoroutine("timer");
        arcticgen.starter(3);
    }

    public void stopgame()
    {
        arcticgen.starter(1);
        StopCoroutine("timer");
    }

    public void addpoint(int scoring)
    {
        bool val = false;
        // A scoring value of exactly 30 counts as a headshot and makes the popup larger and
        // orange.
        if (scoring == 30)
        {
            headshot++;
            val = true;
        }
        targetkill++;
        // Points are scaled before the multiplier grows: at multiplier 3 a 30-point hit adds 90
        // and the next hit scores at 4; growth stops at 10.
        score += scoring * multiplier;
        scoretext.text = "" + score;
        if (scoreshower != null)
        {
            StopCoroutine(scoreshower);
        }
        scoreshower = showscore(val, scoring * multiplier);
        StartCoroutine(scoreshower);
        StartCoroutine(showmultiplier());
        if (multiplier < 10)
            multiplier++;
    }

    private IEnumerator showscore(bool val, int scoring)
    {
        multipliertext.gameObject.SetActive(true);
        multipliertext.text = "+" + scoring;
        if (val)
        {
            multipliertext.fontSize = 45;
            multipliertext.color = new Color(1f, 0.4745098f, 0f);
        }
        else
        {
            multipliertext.fontSize = 35;
            multipliertext.color = new Color(1f, 1f, 1f);
        }
        multipliertext.GetComponent<RectTransform>().anchoredPosition = new Vector2(57.7f, 35.5f);
        multipliertext.GetComponent<RectTransform>().DOAnchorPos(new Vector2(57.7f, 55.5f),1);
        yield return new WaitForSeconds(1f);
        multipliertext.gameObject.SetActive(false);
    }

    private IEnumerator showmultiplier()
    {
        bonus.gameObject.SetActive(true);
        // showmultiplier runs up to its first yield before the increment, so the index is the old
        // multiplier minus 1, clamped to 0..8; multipliers 9 and 10 share the last sprite.
        bonus.sprite = bonuses[Mathf.Clamp(multiplier - 1, 0, 8)];
        // A hit while a loop is running just refills the counter to 100 and ends, so the running
        // loop keeps draining the refreshed bar.
        if (multipliercounter > 0)
        {
            multipliercounter = 100;
            yield break;
        }
        multipliercounter = 100;
        while (multipliercounter > 0f)
        {
            // Drains 33.4 per second, so a full bar empties in about 3 s (100 / 33.4 ≈ 2.99).
            multipliercounter -= Time.deltaTime * 33.4f;
            bar.fillAmount = multipliercounter / 100f;
            yield return new WaitForFixedUpdate();
        }
        multiplier = 1;
        bonus.gameObject.SetActive(false);
    }
}
