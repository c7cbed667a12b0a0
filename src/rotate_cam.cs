/*
 * Turns swipes into camera rotations by playing one of four Animation clips on camera_obj. The
 * flags left, right, up and down record which moves are allowed: all are true at rest, and all are
 * false while a move plays. When a move ends, only the direction the camera now faces stays false.
 * A direction chosen from rest plays its clip forward. A direction chosen while the camera is
 * turned elsewhere first plays the current clip backward, and the new clip starts 2.5 s later.
 */
using UnityEngine;

public class rotate_cam : MonoBehaviour {



	Vector3 camera_rot;

	public GameObject camera_obj;
	Animation anim;
	public GameObject target;
	[Space]
	public float speed = 2f;

	private Vector2 posF;
	private Vector2 posL;
	
	bool left = true;
	bool right = true;
	bool up = true;
	bool down = true;

	// Use this for initialization
	void Start () {
	
		anim = camera_obj.GetComponent<Animation>();


	}

	void Update () {

		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase == TouchPhase.Began) 
			{			
				posF = touch.position;
				posL = touch.position;
			}
			
			if (touch.phase == TouchPhase.Moved) 
			{				
				posL = touch.position;				
			}

			

			if (touch.phase == TouchPhase.Ended) 
			{
				// posF minus posL is positive when the finger moved left or down. From 500 to 380
				// gives 120, which turns left; from 300 to 450 gives -150, which turns right. A
				// move of 80 px or more up turns up, and down turns down; a tap does nothing.
				if ((posF.x - posL.x) > 80)
				{
					call_left();
				}
				
				else if ((posF.y - posL.y) < -80) 
				{
					call_up();
				}
				
				else if ((posF.x - posL.x) < -80) 
				{
					call_right();		
				}
				
				else if ((posF.y - posL.y) > 80)
				{
					call_down();
				}
			}
		}
	}

	/// <summary>
	/// Locks every direction while a clip plays, so swipes made during a move do nothing.
	/// </summary>
	void set_false ()
	{
		left = false;
		right = false;
		up = false;
		down = false;
	}

	/// <summary>
	/// Runs when the left move ends: left stays blocked because the camera already faces left, and
	/// the other three directions open. The _u, _d and _r versions do the same for their own
	/// directions.
	/// </summary>
	void set_true_other_l ()
	{
		left = false;
		right = true;
		up = true;
		down = true;
	}

	void set_true_other_u ()
	{
		left = true;
		right = true;
		up = false;
		down = true;
	}

	void set_true_other_d ()
	{
		left = true;
		right = true;
		up = true;
		down = false;
	}

	void set_true_other_r ()
	{
		left = true;
		right = false;
		up = true;
		down = true;
	}

	void left_anim ()
	{
		set_false();
		anim.Play ("camera_rot_left");
	}

	void up_anim ()
	{
		set_false();
		anim.Play ("camera_rot_up");
	}

	void right_anim ()
	{
		set_false();
		anim.Play ("camera_rot_right");
	}

	void down_anim ()
	{
		set_false();
		anim.Play ("camera_rot_down");
	}

	/// <summary>
	/// Puts the chosen clips back to forward speed, because a reverse_ call leaves its clip at -1.
	/// </summary>
	void resetAll_anim (bool l,bool r,bool u,bool d)
	{
		if (l) 
		{
			anim["camera_rot_left"].speed = 1f;
		}
		
		if (r) 
		{
			anim["camera_rot_right"].speed = 1f;
		}
		
		if (u) 
		{
			anim["camera_rot_up"].speed = 1f;
		}
		
		if (d) 
		{
			anim["camera_rot_down"].speed = 1f;
		}
	}

	/// <summary>
	/// Speed -1 combined with a start time equal to the clip length plays the clip from its end
	/// back to its start, undoing the earlier forward play.
	/// </summary>
	void reverse_left ()
	{
		anim["camera_rot_left"].speed = -1f;
		anim["camera_rot_left"].time = anim["camera_rot_left"].length;
		anim.Play("camera_rot_left");
	}

	void reverse_right ()
	{
		anim["camera_rot_right"].speed = -1f;
		anim["camera_rot_right"].time = anim["camera_rot_right"].length;
		anim.Play("camera_rot_right");
	}

		void reverse_down ()
	{
		anim["camera_rot_down"].speed = -1f;
		anim["camera_rot_down"].time = anim["camera_rot_down"].length;
		anim.Play("camera_rot_down");
	}

	void reverse_up ()
	{
		anim["camera_rot_up"].speed = -1f;
		anim["camera_rot_up"].time = anim["camera_rot_up"].length;
		anim.Play("camera_rot_up");
	}

	/// <summary>
	/// Example: with the camera turned up, a left swipe plays the up clip backward, locks input,
	/// starts the left clip at 2.5 s and unlocks at 5.1 s with left blocked. From rest the left
	/// clip plays at once and input unlocks after 2.51 s. The other call_ methods follow the same
	/// pattern.
	/// </summary>
	void call_left () 
	{


		if (left) 
		{
			if (up == false) 
			{
				reverse_up();
				
				set_false();
				// Only the left clip is reset here; the reversed clip keeps speed -1 until a later
				// call resets it.
				resetAll_anim (true, false, false, false);
				Invoke ("left_anim", 2.5f);
				Invoke ("set_true_other_l", 5.1f);
			}
			
			
			else if (right == false) 
			{
				reverse_right();
				
				set_false();
				resetAll_anim (true, false, false, false);
				Invoke ("left_anim", 2.5f);
				Invoke ("set_true_other_l", 5.1f);
			}
			
			else if (down == false) 
			{
				reverse_down();
				
				set_false();
				resetAll_anim (true, false, false, false);
				Invoke ("left_anim", 2.5f);
				Invoke ("set_true_other_l", 5.1f);
			}
			
			else 
			{
				// From rest no clip is reversed, so all four speeds are reset and a single 2.51 s
				// unlock is enough.
				resetAll_anim (true, true, true, true);
				
				set_false();
				anim.Play ("camera_rot_left");
				Invoke ("set_true_other_l", 2.51f);			
			}
		}
	}

	void call_right () 
	{

				
		if (right) 
		{
			if (left == false) 
			{
				reverse_left();
				
				set_false();
				resetAll_anim (false, true, false, false);
				Invoke ("right_anim", 2.5f);
				Invoke ("set_true_other_r", 5.1f);
			}
			
			else if (up == false) 
			{
				reverse_up();
				
				set_false();
				resetAll_anim (false, true, false, false);
				Invoke ("right_anim", 2.5f);
				Invoke ("set_true_other_r", 5.1f);
			}
			
			else if (down == false) 
			{
				reverse_down();
				
				set_false();
				resetAll_anim (false, true, false, false);
				Invoke ("right_anim", 2.5f);
				Invoke ("set_true_other_r", 5.1f);
			}
			
			else 
			{
				resetAll_anim (true, true, true, true);
				
				set_false();
				Invoke ("set_true_other_r", 2.51f);			
				anim.Play("camera_rot_right");

			}

		}
	}

	void call_up () 
	{



		if (up) 
		{
			if (left == false) 
			{
				reverse_left();
				
				set_false();
				resetAll_anim (false, false, true, false);
				Invoke ("up_anim", 2.5f);
				Invoke ("set_true_other_u", 5.1f);
			}
			
			else if (right == false) 
			{
				reverse_right();
				
				set_false();
				resetAll_anim (false, false, true, false);
				Invoke ("up_anim", 2.5f);
				Invoke ("set_true_other_u", 5.1f);
			}
			
			else if (down == false) 
			{
				reverse_down();
				
				set_false();
				resetAll_anim (false, false, true, false);
				Invoke ("up_anim", 2.5f);
				Invoke ("set_true_other_u", 5.1f);
			}
			
			else 
			{
				resetAll_anim (true, true, true, true);
				
				set_false();
				Invoke ("set_true_other_u", 2.51f);			
				anim.Play ("camera_rot_up");

			}
		}

	}

	void call_down () 
	{

		
		
		if (down) 
		{
			if (left == false) 
			{
				reverse_left();
				
				set_false();
				resetAll_anim (false, false, false, true);
				Invoke ("down_anim", 2.5f);
				Invoke ("set_true_other_d", 5.1f);
			}
			
			else if (up == false) 
			{
				reverse_up();
				
				set_false();
				resetAll_anim (false, false, false, true);
				Invoke ("down_anim", 2.5f);
				Invoke ("set_true_other_d", 5.1f);
			}
			
			else if (right == false) 
			{
				reverse_right();
				
				set_false();
				resetAll_anim (false, false, false, true);
				Invoke ("down_anim", 2.5f);
				Invoke ("set_true_other_d", 5.1f);
			}
			
			else 
			{
				resetAll_anim (true, true, true, true);
				
				set_false();
				Invoke ("set_true_other_d", 2.51f);			
				anim.Play ("camera_rot_down");

			}
		}
	}
}
