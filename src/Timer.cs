/*
 * Counts down from 200 seconds on a UI text and freezes while the static finished flag is set. At
 * zero it shows the lose screen, hides the player and reloads Maze after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public Text timer;

    public GameObject loseScreen;

    private GameObject player;

    public float time;

    public static bool finished;

    void Start()
    {
        finished = false;

        time = 200;

        player = GameObject.FindGameObjectWithTag("Player");

        loseScreen.SetActive(false);
    }

    void Update()
    {
        if (!finished)
        {
            time -= Time.deltaTime;
            // The format 000 rounds to a whole number and pads it to three digits, so 57.4 shows
            // as 057.
            timer.text = time.ToString("000");
        }


        if (time <= 0)
        {
            StartCoroutine("GameOver");
        }
    }

    IEnumerator GameOver()
    {
        finished = true;

        loseScreen.SetActive(true);
        player.SetActive(false);

        yield return new WaitForSeconds(3);

        Application.LoadLevel("Maze");
    }
}
