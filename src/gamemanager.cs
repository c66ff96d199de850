/*
 * Runs one timed level. Start finds the UI panels, the car and every checkpoint-tagged object,
 * sets a countdown of ten seconds per checkpoint and hides the menus. Each Update adds drift
 * points while play is on and counts the clock down. The level ends as lost when the whole seconds
 * reach zero, or as won when the gate count equals the checkpoint count. The first frame also
 * spawns one checkpoint prefab per spawn point. Trigger callbacks raise the gate count and score
 * and toggle a warning text, and a win on a scene named level1 to level32 stores an unlock flag
 * and the combined score in PlayerPrefs.
 */
using UnityEngine;
using System;

public class gamemanager : MonoBehaviour 
{
    /// <summary>
    /// True while the level runs; Game sets it false on a win, which stops the clock and drift
    /// scoring and keeps the finish menu shown.
    /// </summary>
    public bool oyunBasladimi;
    /// <summary>
    /// Set by Game once the whole seconds reach zero; from then on the clock and drift scoring
    /// stop.
    /// </summary>
    public bool timeOut;
    /// <summary>
    /// Lets spawner instantiate the checkpoints exactly once; Start sets it true.
    /// </summary>
    public bool spawning;

    /// <summary>
    /// Start overwrites these three with scene lookups by path or name, so values assigned in the
    /// Inspector are replaced.
    /// </summary>
    public GameObject gameOverMenu;
    public GameObject gameFinishmenu;
    public GameObject araba;
    /// <summary>
    /// Filled in Start from the checkpoint tag; its length sets totalGate, the countdown and the
    /// count in the collected label.
    /// </summary>
    public GameObject[] spawnPoints;
    public GameObject checkPoint;
    public GameObject SpawningGate;
    private GameObject backText;
    /// <summary>
    /// Both hold whole numbers in floats, so the == test in Game compares exactly; currentGate only
    /// grows, in OnTriggerEnter.
    /// </summary>
    public float totalGate;
    public float currentGate;
    /// <summary>
    /// Scene name with "level" removed, e.g. "level12" gives "12"; only OnGUI shows it.
    /// </summary>
    private string levelNumber;
    public float driftScore;
    /// <summary>
    /// Part of a point dropped by the floor in drift, added back on the next call.
    /// </summary>
    private float driftFraction;
    public float totalScore;
    /// <summary>
    /// totalScore plus the whole seconds left, recomputed each Update; this is the value saved on a
    /// win.
    /// </summary>
    public float toplamPuan;
    /// <summary>
    /// Cleared while inside an object named engel and set again on leaving it; nothing in this
    /// class reads it.
    /// </summary>
    public bool arabaYoldami;
    public int spawnGate;
    public GUIStyle guiStyle;
    public float levelScore;
    /// <summary>
    /// Seconds left; the 60 default is replaced in Start by ten seconds per checkpoint.
    /// </summary>
    public float time = 60f;
    /// <summary>
    /// Whole seconds left, the floor of time; the game-over test and the labels use this rather
    /// than time.
    /// </summary>
    public float totalTime;

    public string language;

    /// <summary>
    /// Stores the name of the system language enum value, which OnGUI compares with "Turkish" to
    /// pick the label text.
    /// </summary>
    void Awake()
        {
        language = Application.systemLanguage.ToString();
        }

    void Start()
    {
        language = Application.systemLanguage.ToString();
        oyunBasladimi = true;
        gameOverMenu = GameObject.Find("UI/Gameover");
        gameFinishmenu = GameObject.Find("UI/finishmenu");
        araba = GameObject.Find("murat131");
        gameOverMenu.SetActive(false);
        gameFinishmenu.SetActive(false);
        spawnPoints = GameObject.FindGameObjectsWithTag("checkpoint");
        spawning = true;
        totalGate = spawnPoints.Length;
        // Ten seconds per checkpoint: 6 checkpoints give 60 seconds. With no checkpoints time
        // starts at 0, so the first Game call already takes totalTime below zero.
        time = (spawnPoints.Length)*10;
        levelNumber = Application.loadedLevelName;
        levelNumber = levelNumber.Replace("level", string.Empty);
        // The warning text starts hidden and is shown only by the engel trigger.
        backText = GameObject.Find("UI/backtext");
        backText.SetActive(false);
        arabaYoldami = true;

    }

    void Update()
    {
        // Computed before Game runs, so the win frame saves totals from the start of that frame.
        // Game keeps saving on every later frame, so the stored score settles on the frozen totals
        // one frame after the win.
        toplamPuan = totalScore + totalTime;
        Game();
        // Scores only while the game runs: once the car is hidden, its wheels no longer reset
        // driftScore.
        if (timeOut == false && oyunBasladimi == true)
            drift();
        // spawner does work only on the first Update, while spawning is still true.
        spawner();
        
    // R reloads the current scene, so Start runs again and the counters, clock and menus start
    // over; PlayerPrefs values stay.
    if(Input.GetKeyDown(KeyCode.R))
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    void drift()
    {
        // Runs every frame of play. It adds a twentieth of the current driftScore per frame, so the
        // gain depends on frame rate. The floor keeps the score whole; the fraction it drops is
        // carried in driftFraction to the next frame, so small drifts count too.
        totalScore += driftScore/20 + driftFraction;
        // Example with driftScore 30: one call adds 1.5, leaving totalScore 1 and driftFraction
        // 0.5. The next call adds 1.5 + 0.5, so totalScore reaches 3 with no fraction left.
        driftFraction = totalScore - Mathf.Floor(totalScore);
        totalScore = Mathf.Floor(totalScore);
    }

    void Game()
    {
        if (timeOut == false && oyunBasladimi == true)
        {
            // Time stops once timeOut is set or every gate is collected, so totalTime stays at its
            // last whole value and the saved score keeps the seconds left at the finish.
            time = time - Time.deltaTime;
            // For example, time 59.7 gives totalTime 59.
            totalTime = Mathf.Floor(time);
        }

        // The floor makes this fire once less than one second is left: at time 0.4, totalTime is
        // already 0. It fires again every later frame, because totalTime no longer changes.
        if (totalTime <= 0)
        {
            timeOut = true;
            gameOverMenu.SetActive(true);
            araba.SetActive(false);
        }

        // Each scene from level1 to level32 has its own block, and the blocks differ only in the
        // key: "levelN" followed by "acikmi" for the flag set to 1, and by "puan" for toplamPuan.
        // A scene with any other name never sets oyunBasladimi false, so it can only end by time.
        // After a win, the blocks rewrite the same keys every frame.
        if (Application.loadedLevelName == "level1")
        {
            // Win test: the count of gate-tagged triggers hit must reach the number of checkpoint
            // objects found at Start. A scene with no checkpoints passes it on the first frame,
            // since 0 equals 0.
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level1acikmi", 1);
                PlayerPrefs.SetFloat("level1puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level2")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level2acikmi", 1);
                PlayerPrefs.SetFloat("level2puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level3")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level3acikmi", 1);
                PlayerPrefs.SetFloat("level3puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level4")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level4acikmi", 1);
                PlayerPrefs.SetFloat("level4puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level5")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level5acikmi", 1);
                PlayerPrefs.SetFloat("level5puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level6")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level6acikmi", 1);
                PlayerPrefs.SetFloat("level6puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level7")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level7acikmi", 1);
                PlayerPrefs.SetFloat("level7puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level8")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level8acikmi", 1);
                PlayerPrefs.SetFloat("level8puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level9")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level9acikmi", 1);
                PlayerPrefs.SetFloat("level9puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level10")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level10acikmi", 1);
                PlayerPrefs.SetFloat("level10puan", toplamPuan);
            }
        }
        
        if (Application.loadedLevelName == "level11")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level11acikmi", 1);
                PlayerPrefs.SetFloat("level11puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level12")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level12acikmi", 1);
                PlayerPrefs.SetFloat("level12puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level13")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level13acikmi", 1);
                PlayerPrefs.SetFloat("level13puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level14")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level14acikmi", 1);
                PlayerPrefs.SetFloat("level14puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level15")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level15acikmi", 1);
                PlayerPrefs.SetFloat("level15puan", toplamPuan);
            }
        }
        
        if (Application.loadedLevelName == "level16")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level16acikmi", 1);
                PlayerPrefs.SetFloat("level16puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level17")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level17acikmi", 1);
                PlayerPrefs.SetFloat("level17puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level18")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level18acikmi", 1);
                PlayerPrefs.SetFloat("level18puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level19")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level19acikmi", 1);
                PlayerPrefs.SetFloat("level19puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level20")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level20acikmi", 1);
                PlayerPrefs.SetFloat("level20puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level21")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level21acikmi", 1);
                PlayerPrefs.SetFloat("level21puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level22")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level22acikmi", 1);
                PlayerPrefs.SetFloat("level22puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level23")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level23acikmi", 1);
                PlayerPrefs.SetFloat("level23puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level24")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level24acikmi", 1);
                PlayerPrefs.SetFloat("level24puan", toplamPuan);
            }
        }
        
        if (Application.loadedLevelName == "level25")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level25acikmi", 1);
                PlayerPrefs.SetFloat("level25puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level26")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level26acikmi", 1);
                PlayerPrefs.SetFloat("level26puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level27")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level27acikmi", 1);
                PlayerPrefs.SetFloat("level27puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level28")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level28acikmi", 1);
                PlayerPrefs.SetFloat("level28puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level29")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level29acikmi", 1);
                PlayerPrefs.SetFloat("level29puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level30")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level30acikmi", 1);
                PlayerPrefs.SetFloat("level30puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level31")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level31acikmi", 1);
                PlayerPrefs.SetFloat("level31puan", toplamPuan);
            }
        }

        if (Application.loadedLevelName == "level32")
        {
            if (currentGate == totalGate)
            {
                oyunBasladimi = false;
                PlayerPrefs.SetInt("level32acikmi", 1);
                PlayerPrefs.SetFloat("level32puan", toplamPuan);
            }
        }
        
        // Runs every frame after a win, keeping the finish menu on and the car hidden; a timeout
        // in the same frame leaves both menus active.
        if (oyunBasladimi == false)
        {
            gameFinishmenu.SetActive(true);
            araba.SetActive(false);
        }        
    }

    /// <summary>
    /// Instantiates the checkPoint prefab at each spawn point's position and rotation. Clearing
    /// spawning inside the loop does not stop the foreach, so every point still gets a copy. With
    /// no spawn points, spawning stays true but nothing is created.
    /// </summary>
    void spawner()
    {
        if (spawning == true)
        {
            foreach (GameObject spawnPoint in spawnPoints)
            {
                Instantiate(checkPoint, spawnPoint.transform.position, spawnPoint.transform.rotation);
                spawning = false;
            }
        }
    }

     void OnTriggerEnter(Collider other)
    {
        // A gate-tagged trigger is removed, adds 100 points and counts one gate; Destroy takes
        // effect at the end of the frame.
        if (other.gameObject.tag == "gate")
            {
            Destroy(other.gameObject);
            totalScore +=100;
            currentGate +=1;
            }

        // An object named engel shows the warning text and clears arabaYoldami until OnTriggerExit
        // reverses both.
        if(other.gameObject.name == "engel")
        {
            backText.SetActive(true);
            arabaYoldami = false;
        }
    }

	
    void OnTriggerExit(Collider other)
    {
        
        // The flag is one boolean, not a count, so leaving one such object hides the warning even
        // if another still overlaps this object.
        if (other.gameObject.name == "engel")
        {
            backText.SetActive(false);
            arabaYoldami = true;
		}
    }
	

    /// <summary>
    /// Draws the HUD on every GUI event with guiStyle: Turkish text when the system language is
    /// Turkish, English otherwise. Positions are fixed pixel offsets from the screen width.
    /// </summary>
    void OnGUI()
    {
        if(language == "Turkish")
        {
            GUI.Label(new Rect(Screen.width / 2 -350 , 10, 250, 100), "Toplam Puan: " + totalScore, guiStyle);
            GUI.Label(new Rect(Screen.width / 2 -350, 50, 250, 100), "Drift: " + driftScore, guiStyle);
            GUI.Label(new Rect(Screen.width -400, 10, 250, 100), "Sure: " + totalTime, guiStyle);
            GUI.Label(new Rect(Screen.width - 200, 10, 250, 100), "Seviye: " + levelNumber, guiStyle);
            // The collected label puts the checkpoint total before the gates taken, e.g. 6/2 after
            // two gates.
            GUI.Label(new Rect(Screen.width / 2 - 75, 10, 250, 100), "Toplanan:" + spawnPoints.Length + "/" + currentGate, guiStyle);
        }
        else
        {
            GUI.Label(new Rect(Screen.width / 2 - 350, 10, 250, 100), "Total Score: " + totalScore, guiStyle);
            GUI.Label(new Rect(Screen.width / 2 - 350, 50, 250, 100), "Drift: " + driftScore, guiStyle);
            GUI.Label(new Rect(Screen.width - 400, 10, 250, 100), "Time: " + totalTime, guiStyle);
            GUI.Label(new Rect(Screen.width - 200, 10, 250, 100), "Level: " + levelNumber, guiStyle);
            GUI.Label(new Rect(Screen.width / 2 - 75, 10, 250, 100), "Collect:" + spawnPoints.Length + "/" + currentGate, guiStyle);
        }

        
    }
}
