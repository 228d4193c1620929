/*
 * Counts the collectibles the player touches and respawns the player after falling below y -10 or
 * touching a trap. Once every tagged collectible is taken, it stops the shared Timer, shows the
 * win screen and reloads the Maze scene after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    public GameObject winScreen;

    private GameObject[] collectibles;

    private int totalCollectibles;
    private int collected;
    private bool isColliding;
    private GameObject spawnPoint;

    private Timer finished;

    private void Start()
    {
        collected = 0;
        spawnPoint = GameObject.FindGameObjectWithTag("Spawn Point");
        collectibles = GameObject.FindGameObjectsWithTag("Collectible");
        totalCollectibles = collectibles.Length;
    }

    void Update()
    {
        // Cleared each frame so OnCollisionEnter handles only the first collision between updates.
        isColliding = false;

        if (collected >= totalCollectibles)
        {
            StartCoroutine("WinGame");
        }

        if (gameObject.transform.position.y <= -10)
        {
            // Returns the player to the spawn point found in Start.
            gameObject.transform.position = spawnPoint.transform.position;
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (isColliding)
        {
            return;
        }

        isColliding = true;
        if (other.gameObject.tag == "Collectible")
        {
            collected++;
            print(collected + "/" + totalCollectibles);
            other.gameObject.SetActive(false);
        }

        if (other.gameObject.tag == "Trap")
        {
            gameObject.transform.position = spawnPoint.transform.position;
        }
    }

    IEnumerator WinGame()
    {
        // Static flag read by Timer, which stops its countdown once it is set.
        Timer.finished = true;

        winScreen.SetActive(true);

        yield return new WaitForSeconds(3);

        SceneManager.LoadScene("Maze");
    }
}
