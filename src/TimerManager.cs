/*
 * Runs a countdown over the checkpoints array, where each checkpoint that becomes active adds 20
 * seconds and decTime ticks one second at a time by rescheduling itself through Invoke. nextPoint
 * moves the shared numberPoint index forward and sets selectPoint, the target Update turns the
 * arrow toward, and after the last checkpoint it stops the countdown. At zero the game freezes and
 * panelDie appears until resurect restarts the run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public class TimerManager : MonoBehaviour
{
    public int timeSec;
    public Text timeText;
    public GameObject panelDie;
    public Transform resPoint;
    public GameObject bike;
    public GameObject[] checkpoints;
    private int numberPoint;

    public GameObject arrow;
    private GameObject selectPoint;

    // Use this for initialization
    void Start()
    {
        nextPoint();
        rewriteTime();
        // The first tick comes after 3 seconds and later ticks every second, so the first
        // displayed second lasts longer.
        Invoke("decTime", 3f);
    }

    void decTime()
    {
        timeSec--;
        rewriteTime();
        if (timeSec <= 0)
        {
            Time.timeScale = 0;
            panelDie.SetActive(true);
            AdsManager.ShowFullscreenAd();
        }
        // Invoke runs on scaled time, so once timeScale is 0 this next tick waits until resurect
        // sets it back to 1.
        Invoke("decTime", 1f);
    }

    public void nextPoint()
    {
        //Сначала отключим ненужные маркеры
        for (int i = 0; i < checkpoints.Length; i++)
        {
            checkpoints[i].SetActive(false);
        }

        // Reached once every checkpoint has been taken, and cancelling decTime ends the countdown.
        if(numberPoint>= checkpoints.Length)
        {
            CancelInvoke("decTime");
            selectPoint = null;
            arrow.SetActive(false);
            timeText.gameObject.SetActive(false);
            return;
        }

        selectPoint = checkpoints[numberPoint];
        checkpoints[numberPoint].SetActive(true);
        timeSec = timeSec + 20;
        rewriteTime();
        numberPoint++;
    }

    public void rewriteTime()
    {
        // Example: 125 seconds gives 2 and 5, padded to "02:05".
        string minString = (timeSec / 60).ToString();
        if (minString.Length < 2)
            minString = "0" + minString;

        string secString = (timeSec % 60).ToString();
        if (secString.Length < 2)
            secString = "0" + secString;

        timeText.text = minString + ":" + secString;
    }

    public void resurect()
    {
        Time.timeScale = 1;
        panelDie.SetActive(false);

        bike.transform.position = resPoint.position;
        bike.transform.rotation = resPoint.rotation;
        bike.GetComponent<Rigidbody>().velocity = Vector3.zero;

        // With the 20 seconds that nextPoint adds, a restart begins at 100 seconds from the first
        // checkpoint.
        timeSec = 80;
        numberPoint = 0;
        nextPoint();
    }

    private void Update()
    {
        if (arrow && selectPoint)
        {
            //Вращаем стрелку до таргета за счёт этой функции
            arrow.transform.LookAt(selectPoint.transform.position);
        }
    }
}
