/*
 * Runs a step-by-step combat tutorial only when the saved LevelNumber is 1; on any other level the
 * component disables itself in Awake and again in Start. UI button callbacks move it forward: OK11
 * shows the punch hint, two punch presses reveal kick, two kick presses reveal shield attack, a
 * shield press reveals defend, and a defend press restores the controls and lets the enemy act.
 * Every step before the last requires tut11 to be active, and ForDefending hides tut11, which ends
 * the sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ForLevelOne : MonoBehaviour {
	public GameObject Punch;
	 public int counterr;
	public GameObject GameController;


	public GameObject kicktut;
	public GameObject shieldtut;
	public GameObject defendtut;

	public GameObject punchtut;
	public GameObject tut00;
	public GameObject tut11;
	public GameObject tut22;
	/// <summary>
	/// Counts punch presses toward the kick step and is reset to zero when that step fires, so two
	/// more presses are needed to fire it again.
	/// </summary>
	private int punchtutint;
	private int kicktutint;
	public GameObject Kick, Fly, Tutorial, RunObj, DefendButton, ShieldAttackButton, joystick;
	bool IsItLevelOne;



	private void Awake()
	{
		IsItLevelOne = true;

		if (PlayerPrefs.GetInt("LevelNumber") != 1)
		{
			gameObject.GetComponent<ForLevelOne>().enabled = false;
		}
		else
		{
			Tutorial.SetActive(true);
		}
	}
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("LevelNumber") != 1)
		{
			gameObject.GetComponent<ForLevelOne>().enabled = false;
		}
		else
		{
			IsItLevelOne = true;
		}

		// Hides punch, kick and fly so that the tutorial steps can bring the buttons back one at a
		// time.
		Punch.SetActive(false);

		Kick.SetActive(false);
		Fly.SetActive(false);
	}

	// Update is called once per frame
	void Update () {

		if (GamePlay.Score == 30)
		{
		}
		if (GamePlay.Score >= 70)
		{
		}

	}

	public void ForPunchTut()
	{
		punchtutint++;
		Debug.Log("kicktut");
		if (IsItLevelOne && punchtutint >= 2 && tut11.activeSelf == true)// for kick tut
		{
			punchtutint = 0;
			shieldtut.SetActive(false);
			defendtut.SetActive(false);
			kicktut.SetActive(true);
			punchtut.SetActive(false);
			Kick.SetActive (true);
			Punch.SetActive (false);
			GameController.GetComponent<GamePlay>().MainTextTut.text = "You can kick using this button";
			Debug.Log("kicktut");
		}


	}


	public void ForKickTut()
	{
		// kicktutint is never reset, so after the second press every further kick press repeats
		// this step while tut11 stays active.
		kicktutint++;
		if (IsItLevelOne && kicktutint >= 2 && tut11.activeSelf == true)// for shield attack
		{
			GameController.GetComponent<GamePlay>().MainTextTut.text = "You can shield attack  using this button";
			Debug.Log("shield");
			shieldtut.SetActive(true);
			defendtut.SetActive(false);
			kicktut.SetActive(false);
			punchtut.SetActive(false);

			ShieldAttackButton.SetActive (true);
			Kick.SetActive (false);
			Punch.SetActive (false);
			ShieldAttackButton.SetActive (true);

		}


	}
	public void ForShield()
	{
		if (IsItLevelOne && tut11.activeSelf == true)// for defend
		{
			Debug.Log("fordefend");
			GameController.GetComponent<GamePlay>().MainTextTut.text = "You can block attack  using this button";
			shieldtut.SetActive(false);
			defendtut.SetActive(true);
			kicktut.SetActive(false);
			punchtut.SetActive(false);

			DefendButton.SetActive (true);
			Kick.SetActive (false);
			Punch.SetActive (false);
			ShieldAttackButton.SetActive (false);
			DefendButton.SetActive (true);
		}

	}
	public void ForDefending()
	{
		counterr++;

		if (PlayerPrefs.GetInt("LevelNumber") == 1)
		{
			shieldtut.SetActive (false);
			defendtut.SetActive (false);
			kicktut.SetActive (false);
			punchtut.SetActive (false);
			tut11.SetActive (false);

			Kick.SetActive (true);
			Punch.SetActive (true);
			ShieldAttackButton.SetActive (true);

			joystick.SetActive (true);
			// Only the first defend press sets the attack prompt and lets the enemy act; later
			// presses only reapply the button states.
			if (counterr == 1) {
			
				GameController.GetComponent<GamePlay> ().MainTextTut.text = "Now attack enemy and kill him";
				OnTriggerSCript.ActiveEenmy = true;

			}
			RunObj.SetActive (true);
			tut11.SetActive (false);
		}
	}
	IEnumerator DelayingEnemy()
	{
		yield return new WaitForSeconds(2f);
		OnTriggerSCript.ActiveEenmy = true;
	}
	public void OK11()
	{
		punchtut.SetActive(true);
		tut00.SetActive(false);
	}

	public void OKother()
	{
		shieldtut.SetActive(false);
		defendtut.SetActive(false);
		kicktut.SetActive(false);
		punchtut.SetActive(false);
	}
}
