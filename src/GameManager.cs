/*
 * Runs rounds by watching the position of the object this script sits on. Passing +groundLimit
 * below poalHeight adds to the left score, passing -groundLimit below it adds to the right score,
 * and either goal slows time to 0.2; any crossing ends the round. After a delay, the four player
 * objects are destroyed and reloaded from Resources, given jump forces and x positions, and the
 * object is reset near the centre on the side the winner flag picks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
    public static GameManager instance;
    public CameraZoomIn cameraZoomIn;
    
    public Text scoreBoard;

    public GameObject leftForward;
    public GameObject leftDefender;
    public GameObject rightForward;
    public GameObject rightDefender;

    private int leftPlayerScore;
    private int rightPlayerScore;

    private Vector3 gameObjectPosition;
    public float forwardPushForce = 15;
    public float defenderPushForce = 25;

    [Tooltip("Value between 0 and groundLimit.")]
    public float forwardX = 5;
    [Tooltip("Value between 0 and groundLimit.")]
    public float defenderX = 13;

    public float groundLimit = 16;
    public float poalHeight = 7;
    /// <summary>
    /// True while a round is live; Update only checks for crossings then, and CoinManager hides its
    /// panel at start when it is set.
    /// </summary>
    [HideInInspector]
    public bool game = true;
    /// <summary>
    /// Set at every round end, including shots that pass above poalHeight, and read by
    /// AssignValues: true restarts the object at +forwardX/2, false at -forwardX/2.
    /// </summary>
    private bool winner = true;

    /// <summary>
    /// A second GameManager only logs an error; it stays active, and instance keeps the first.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            Debug.Log("Assigning Instance");
            instance = this;
        }
        else
        {
            Debug.LogError("GameManager instance already exists in the scene");
        }
    }

    void Update () {
        if(game)
        {
            CheckIfGameOver();
        }
	}

    void CheckIfGameOver()
    {
        gameObjectPosition = gameObject.transform.position;
        if (gameObjectPosition.x > groundLimit )
        {
            if (gameObjectPosition.y < poalHeight)
            {
                winner = true;
                Time.timeScale = 0.2f;
                leftPlayerScore++;
            }
            else
            {
                winner = false;
            }
            // Clearing game stops Update from checking again, so one crossing starts a single
            // restart coroutine.
            game = false;
            StartCoroutine(StartGameDelayed());

        }
        else if(gameObjectPosition.x < -groundLimit)
        {
            // on the bottom of left goalpost
            if (gameObjectPosition.y < poalHeight)
            {
                winner = false;
                Time.timeScale = 0.2f;
                rightPlayerScore++;
            }
            else
            {
                winner = true;
            }
            game = false;
            StartCoroutine(StartGameDelayed());
        }
    }

    void StartNewGame()
    {
        // Destroying through the current fields has to come before LoadNewPlayers overwrites them,
        // or the old objects would stay in the scene.
        DestroyAllPlayers();
        StartGame();
    }

    IEnumerator StartGameDelayed()
    {
        cameraZoomIn.StartZoomIn(this.gameObject.transform.position);
        scoreBoard.text = leftPlayerScore.ToString() + " - " + rightPlayerScore.ToString();
        // WaitForSeconds uses scaled time, so after a goal at timeScale 0.2 this lasts 5 real
        // seconds; a shot over the post keeps time at 1 and waits 1 s.
        yield return new WaitForSeconds(1f);
        Time.timeScale = 1;
        StartNewGame();
    }

    public void StartGame()
    {
        game = true;
        Time.timeScale = 1;
        LoadNewPlayers();
        AssignValues();
    }

    void AssignValues()
    {
        leftForward.GetComponent<LeftPlayer>().SetJumpForce(forwardPushForce);
        leftDefender.GetComponent<LeftPlayer>().SetJumpForce(defenderPushForce);
        rightForward.GetComponent<RightPlayer>().SetJumpForce(forwardPushForce);
        rightDefender.GetComponent<RightPlayer>().SetJumpForce(defenderPushForce);
        gameObject.transform.rotation = Quaternion.identity;
        if (winner)
        {
            // With forwardX 5 the object restarts at (2.5, 3, 0), and its velocity and spin are
            // cleared below.
            gameObject.transform.position = new Vector3(forwardX / 2, 3, 0);
        }
        else
        {
            gameObject.transform.position = new Vector3((-forwardX) / 2, 3, 0);
        }
        gameObject.transform.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        gameObject.transform.GetComponent<Rigidbody2D>().angularVelocity = 0;
        leftForward.transform.position = new Vector3(-forwardX, 0, 0);
        leftDefender.transform.position = new Vector3(-defenderX, 0, 0);
        rightForward.transform.position = new Vector3(forwardX, 0, 0);
        rightDefender.transform.position = new Vector3(defenderX, 0, 0);
    }

    void LoadNewPlayers()
    {
        // Both left slots come from the "LeftForward" resource and both right slots from
        // "RightForward"; AssignValues tells forward from defender only by jump force and x
        // position.
        leftForward = Instantiate(Resources.Load("LeftForward", typeof(GameObject))) as GameObject;
        leftDefender = Instantiate(Resources.Load("LeftForward", typeof(GameObject))) as GameObject;
        rightForward = Instantiate(Resources.Load("RightForward", typeof(GameObject))) as GameObject;
        rightDefender = Instantiate(Resources.Load("RightForward", typeof(GameObject))) as GameObject;
    }

    public void DestroyAllPlayers()
    {
        game = false;
        if (leftForward)
        {
            Destroy(leftForward);
        }
        if (leftDefender)
        {
            Destroy(leftDefender);
        }
        if (rightForward)
        {
            Destroy(rightForward);
        }
        if (rightDefender)
        {
            Destroy(rightDefender);
        }
    }

    public void ResetScores()
    {
        
        leftPlayerScore = 0;
        rightPlayerScore = 0;
    }

}
