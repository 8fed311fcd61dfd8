/*
 * Drives a menu whose object moves between nine preset positions chosen by the static mode. For
 * each mode it also sets which up, down, left, right and select buttons are shown and picks the
 * PickStyle text mode. The mode starts at 0 and becomes 1 after three seconds, then tilting the
 * device right or left steps it between 1, 2 and 3. UpButton jumps from 1–4 to 5–8. The static
 * spaceLocked and planetLocked decide whether modes 2 and 3 offer up and select.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
public class Walls : MonoBehaviour
{
	
	public RightButton rightButton;
	public LeftButton leftButton;
	public PickStyle pickStyle;
	public SelectButton selectButton;
	public UpButton upButton;
	public DownButton downButton;
	public SpectrumBlockStart spectrumBlockStart;
	private bool swipeRight;
	private bool swipeLeft;
	[NonSerialized]
	public static int mode;
	[NonSerialized]
	public static bool spaceLocked;
	[NonSerialized]
	public static bool planetLocked;
	
	private Vector3 firstPos;
	private Vector3 secondPos;
	private Vector3 thirdPos;
	private Vector3 fourthPos;
	private Vector3 fifthPos;
	private Vector3 sixthPos;
	private Vector3 seventhPos;
	private Vector3 eighthPos;
	private Vector3 ninthPos;
	
	
	private Vector2 firstMousePos;
	private Vector2 newFirstMousePos;
	private Vector2 secondMousePos;
	private Vector2 newSecondMousePos;
	private float difference;
	private bool notTriggered;
	
	public virtual void Start () 
	{
		// The upper positions 1–4 run right to left in steps of about 22.5. Positions 5–8 sit
		// roughly 11–12 units below the matching upper ones, and 9 lies further left.
		firstPos = new Vector3(22.5f, 1.0f, 1.0f);
		secondPos = new Vector3(0.0f, 0.0f, 1.0f);
		thirdPos = new Vector3(-22.5f, -1.0f, 1.0f);
		fourthPos = new Vector3(-45.0f, -2, 1.0f);
		fifthPos = new Vector3(22.5f, -11, 1.0f);
		sixthPos = new Vector3(0.0f, -12, 1.0f);
		seventhPos = new Vector3(-22.0f, -13, 1.0f);
		eighthPos = new Vector3(-45.0f, -13, 1.0f);
		ninthPos = new Vector3(-67.5f, -3, 1.0f);
		
		// The object starts at mode 4's position and stays there while mode is 0, until mode 1
		// pulls it toward firstPos.
		transform.position = fourthPos;
		swipeRight = false;
		swipeLeft = false;
		

		mode = 0;
		// Ready for the first tilt once ModeDelay sets mode 1.
		notTriggered = true;
		SpectrumBlockStart.colorLerpType = 2;
		// Both modes start locked. UnlockSpaceWall later writes spaceLocked from saved data.
		spaceLocked = true;
		planetLocked = true;
		StartCoroutine(ModeDelay());
	}
	
	public virtual IEnumerator ModeDelay()
	{
		yield return new WaitForSeconds(3);
		mode = 1;
	}
	
	public virtual void Update () 
	{
		// Escape quits the application in every mode, before any tilt handling.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		
		Vector3 dir = Vector3.zero;
		// Only the x tilt matters. The 0.07 threshold works as a dead zone, so small hand
		// movements do not change the mode.
		dir.x = Input.acceleration.x;
		
		// Mode 1 can only step up and mode 3 only down, which keeps tilt steps inside 1–3; modes 4
		// and above ignore tilt.
		if (mode == 1 && dir.x > 0.07f && notTriggered)
		{
			StartCoroutine(ModeUp());
			// ModeUp changes mode before its first yield, so the checks below already see the new
			// mode this frame. Clearing notTriggered is what stops them from stepping again. A
			// held tilt therefore advances one mode per quarter second.
			notTriggered = false;
		}
		
		if (mode == 2 && notTriggered) {
			if (dir.x > 0.07f)
			{
				StartCoroutine(ModeUp());
				notTriggered = false;
			}
			if (dir.x < -0.07f)
			{
				StartCoroutine(ModeDown());
				notTriggered = false;
			}
		}
		
		if (mode == 3 && dir.x < -0.07f && notTriggered)
		{
			StartCoroutine(ModeDown());
			notTriggered = false;
		}
		
		switch (mode)
		{
			case 1:
				// Each case eases toward its own position and rewrites all the button flags every
				// frame, so any value another script puts in those flags is overwritten on the
				// next Update while this mode holds.
				transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime*10);
				DownButton.buttonActive = false;
				UpButton.buttonActive = true;
				RightButton.buttonActive = true;
				LeftButton.buttonActive = false;
				SelectButton.buttonActive = true;
				PickStyle.textMode = 3;
				break;
			
			case 2:
				transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime*10);
				DownButton.buttonActive = false;
				RightButton.buttonActive = true;
				LeftButton.buttonActive = true;
				// Up and select appear only while space is unlocked; mode 3 applies the same rule
				// using planetLocked.
				if (spaceLocked == false)
				{
					UpButton.buttonActive = true;
					SelectButton.buttonActive = true;
				}
				if (spaceLocked == true)
				{
					UpButton.buttonActive = false;
					SelectButton.buttonActive = false;
				}
				PickStyle.textMode = 3;
				break;
				
			case 3:
				transform.position = Vector3.Lerp(transform.position, thirdPos, Time.deltaTime*10);
				DownButton.buttonActive = false;
				RightButton.buttonActive = true;
				LeftButton.buttonActive = true;
				if (planetLocked == false)
				{
					UpButton.buttonActive = true;
					SelectButton.buttonActive = true;
				}
				if (planetLocked == true)
				{
					UpButton.buttonActive = false;
					SelectButton.buttonActive = false;
				}
				PickStyle.textMode = 3;
				break;
			
			case 4:
				transform.position = Vector3.Lerp(transform.position, fourthPos, Time.deltaTime*10);
				DownButton.buttonActive = false;
				UpButton.buttonActive = true;
				RightButton.buttonActive = true;
				LeftButton.buttonActive = true;
				SelectButton.buttonActive = false;
				// Mode 4 is the only mode that uses text mode 4.
				PickStyle.textMode = 4;
				break;
				
			case 5:
				transform.position = Vector3.Lerp(transform.position, fifthPos, Time.deltaTime*10);
				// Modes 5–8 all show only the down button and differ only in their target
				// position.
				DownButton.buttonActive = true;
				UpButton.buttonActive = false;
				RightButton.buttonActive = false;
				LeftButton.buttonActive = false;
				SelectButton.buttonActive = false;
				PickStyle.textMode = 3;
				break;
			
			case 6:
				transform.position = Vector3.Lerp(transform.position, sixthPos, Time.deltaTime*10);
				DownButton.buttonActive = true;
				UpButton.buttonActive = false;
				RightButton.buttonActive = false;
				LeftButton.buttonActive = false;
				SelectButton.buttonActive = false;
				PickStyle.textMode = 3;
				break;
				
			case 7:
				transform.position = Vector3.Lerp(transform.position, seventhPos, Time.deltaTime*10);
				DownButton.buttonActive = true;
				UpButton.buttonActive = false;
				RightButton.buttonActive = false;
				LeftButton.buttonActive = false;
				SelectButton.buttonActive = false;
				PickStyle.textMode = 3;
				break;
			
			case 8:
				transform.position = Vector3.Lerp(transform.position, eighthPos, Time.deltaTime*10);
				DownButton.buttonActive = true;
				UpButton.buttonActive = false;
				RightButton.buttonActive = false;
				LeftButton.buttonActive = false;
				SelectButton.buttonActive = false;
				PickStyle.textMode = 3;
				break;
				
			case 9:
				transform.position = Vector3.Lerp(transform.position, ninthPos, Time.deltaTime*10);
				// Mode 9 shows only the left button.
				DownButton.buttonActive = false;
				UpButton.buttonActive = false;
				RightButton.buttonActive = false;
				LeftButton.buttonActive = true;
				SelectButton.buttonActive = false;
				PickStyle.textMode = 3;
				break;
		}
	}
	
	public virtual IEnumerator ModeUp ()
	{
		// The mode changes as soon as StartCoroutine runs; only the re-arming of notTriggered
		// waits 0.25 s.
		mode++;
		yield return new WaitForSeconds(0.25f);
		notTriggered = true;
	}
	
	public virtual IEnumerator ModeDown ()
	{
		mode--;
		yield return new WaitForSeconds(0.25f);
		notTriggered = true;
	}
	
	public virtual void Main ()
	{
		rightButton = (RightButton)gameObject.GetComponent(typeof(RightButton));
		leftButton = (LeftButton)gameObject.GetComponent(typeof(LeftButton));
		pickStyle = (PickStyle)gameObject.GetComponent(typeof(PickStyle));
		selectButton = (SelectButton)gameObject.GetComponent(typeof(SelectButton));
		upButton = (UpButton)gameObject.GetComponent(typeof(UpButton));
		downButton = (DownButton)gameObject.GetComponent(typeof(DownButton));
		spectrumBlockStart = (SpectrumBlockStart)gameObject.GetComponent(typeof(SpectrumBlockStart));
	}
}
