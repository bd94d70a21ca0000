/*
 * Drives the 2D player. Button handlers set direction, jumps and gravity flips, and FixedUpdate
 * turns the direction into Rigidbody velocity. Update picks run, jump and fall animations, then
 * casts three short rays near the feet. The hits from those rays feed the animations and
 * OnCollisionStay2D, which counts Ground contact as standing only while the downward ray hits. The
 * collision callbacks end the jump pose, clear isGround on leaving Ground and flag death on
 * spikes.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{

	[HideInInspector] public Rigidbody2D Rigidbody;
	[HideInInspector] public Animator AnimatorPers;

	[HideInInspector] public float speedRun;

	[HideInInspector] public bool isDead;
	[HideInInspector] public float jumpImpulse;

	[HideInInspector] public bool gravity;
	[HideInInspector] public int countJump;
	[HideInInspector] public bool twoJump;

	[HideInInspector] public bool gravityUpDown;

	private bool raycastWall;
	private bool raycastWallLeft;
	private bool raycastWallRight;

	private bool jumpAnimFlag;

	public bool isGround;
	[HideInInspector] public float move;

	private float rbVelocityY;

	/// <summary>
	/// This is the fall-speed limit FixedUpdate applies, and MoveGravity flips its sign.
	/// </summary>
	[HideInInspector] public float velocityY = -8;

	/// <summary>
	/// Sets how far below and beside the centre the rays start; Update lowers it to 0.2 on level
	/// 27.
	/// </summary>
	private float minusHitY = 0.3f;
	private float distanceHit = 0.1f;

	private void Awake ()
	{

		Rigidbody = GetComponent<Rigidbody2D> ();
		AnimatorPers = GetComponent<Animator> ();
	}

	private void FixedUpdate ()
	{
		// With gravity false, vertical speed is the larger of the current speed and velocityY.
		// With velocityY at -8, a fall at -12 becomes -8 and a rise at 3 stays 3. With gravity
		// true, rbVelocityY keeps its last stored value.
		if (!gravity) 
		{
			if (velocityY < Rigidbody.velocity.y) 
			{
				rbVelocityY = Rigidbody.velocity.y;
			} 
			else 
			{
				rbVelocityY = velocityY;
			}
		}
		// Time.deltaTime inside FixedUpdate is the fixed step, so a speedRun of 300 at a 0.02 s
		// step gives 6 units a second.
		Rigidbody.velocity = new Vector2 (move * speedRun * Time.deltaTime, rbVelocityY);
	}

	void Update()
	{
		// Level 27 uses only the downward ray for the jump pose and never sets the fall pose.
		if (LevelSettings.level != 27) 
		{
			if (move == -1 || move == 1) 
			{
				if ((raycastWall || raycastWallLeft || raycastWallRight) && jumpAnimFlag) 
				{
					AnimatorPers.SetBool ("Pers_Jump", true);
					AnimatorPers.SetBool ("Pers_Run", false);
				}
				else if (!isGround && !gravity) 
				{
					AnimatorPers.SetBool ("Pers_Down", true);
				} 
				else 
				{
					AnimatorPers.SetBool ("Pers_Run", true);
					AnimatorPers.SetBool ("Pers_Down", false);
				}
			}
			else 
			{
				AnimatorPers.SetBool ("Pers_Run", false);

				if (!gravity) 
				{
					if (isGround || raycastWall) 
					{
						AnimatorPers.SetBool ("Pers_Down", false);
					}
					else if (!isGround && !raycastWall) 
					{
						AnimatorPers.SetBool ("Pers_Down", true);
					}
				}
			}

			if (jumpAnimFlag) 
			{

				AnimatorPers.SetBool ("Pers_Jump", true);
				AnimatorPers.SetBool ("Pers_Run", false);
			}

			if (raycastWall || raycastWallLeft || raycastWallRight) 
			{

				if (!jumpAnimFlag) {
					AnimatorPers.SetBool ("Pers_Jump", false);
				}
			}
		} 
		else 
		{
			minusHitY = 0.2f;

			if (move == -1 || move == 1) 
			{
				if (raycastWall && jumpAnimFlag) 
				{
					AnimatorPers.SetBool ("Pers_Jump", true);
					AnimatorPers.SetBool ("Pers_Run", false);
				} 
				else 
				{
					AnimatorPers.SetBool ("Pers_Run", true);
				}
			} 
			else 
			{
				AnimatorPers.SetBool ("Pers_Run", false);
			}

			if (jumpAnimFlag) 
			{

				AnimatorPers.SetBool ("Pers_Jump", true);
				AnimatorPers.SetBool ("Pers_Run", false);
			}

			if (!jumpAnimFlag) 
			{
				AnimatorPers.SetBool ("Pers_Jump", false);
			}
		}

		// The rays are cast after the animation choices, so this frame's poses use the previous
		// frame's hits.
		RaycastHit2D hit = Physics2D.Raycast (new Vector2(gameObject.transform.position.x, gameObject.transform.position.y - minusHitY), -Vector2.up, distanceHit);

		if (hit.collider != null) 
		{
			raycastWall = true;
			Debug.DrawLine (transform.position, hit.point, Color.red);
		} 
		else 
		{
			raycastWall = false;
		}

		// The side rays start 0.3 units out and down from the centre and point back inward for 0.1
		// units.
		RaycastHit2D hitLeft = Physics2D.Raycast (new Vector2(gameObject.transform.position.x - minusHitY, gameObject.transform.position.y - minusHitY), Vector2.right, distanceHit);

		if (hitLeft.collider != null) 
		{
			raycastWallLeft = true;
			Debug.DrawLine (transform.position, hitLeft.point, Color.green);

		} 
		else 
		{
			raycastWallLeft = false;
		}

		RaycastHit2D hitRight = Physics2D.Raycast (new Vector2(gameObject.transform.position.x + minusHitY, gameObject.transform.position.y - minusHitY), -Vector2.right, distanceHit);

		if (hitRight.collider != null) 
		{
			raycastWallRight = true;
			Debug.DrawLine (transform.position, hitRight.point, Color.yellow);

		} 
		else 
		{
			raycastWallRight = false;
		}
		}

	public void MoveLeft ()
	{

		transform.localScale = new Vector3 (-1, transform.localScale.y, transform.localScale.z);

		move = -1;
	}

	public void MoveRight ()
	{

		transform.localScale = new Vector3 (1, transform.localScale.y, transform.localScale.z);

		move = 1;
	}

	public void MoveJump ()
	{
		// Jumps only while grounded. With twoJump set, each jump uses one countJump and none
		// happens at 0, but isGround is still cleared.
		if (isGround) 
		{
			if (!twoJump) 
			{
				Rigidbody.AddForce (new Vector2 (0, jumpImpulse));
				jumpAnimFlag = true;
			}
			else 
			{
				if (countJump > 0) 
				{
					jumpAnimFlag = true;
					Rigidbody.AddForce (new Vector2 (0, jumpImpulse));
					countJump--;
				}
			}
			isGround = false;
		}
	}

	public void MoveJupmsss ()
	{
		// Adds the jump force without any ground or count check.
		Rigidbody.AddForce (new Vector2 (0, jumpImpulse));
		jumpAnimFlag = true;
	
	}

	public void MoveGravity ()
	{

		// Mirrors the sprite vertically and reverses both gravity and the fall-speed limit, so two
		// calls restore the starting state.
		transform.localScale = new Vector3 (transform.localScale.x, transform.localScale.y * -1, transform.localScale.z);

			Rigidbody.gravityScale *= -1;
			velocityY *= -1;
	}

	public void MoveStop ()
	{

		move = 0f;
	}

	void OnTriggerEnter2D (Collider2D collider)
	{

		if (collider.gameObject.CompareTag ("Spine"))
		{

			// Each spike contact sets the flag, so a second contact keeps the death.
			isDead = true;
		}
	}

	void OnCollisionStay2D (Collision2D collis)
	{

		// While the downward ray misses, contact with Ground leaves isGround unchanged.
		if (raycastWall)
		{
			if (collis.gameObject.CompareTag ("Ground"))
			{

				isGround = true;
			}
		}
	}

	void OnCollisionEnter2D (Collision2D collis)
	{

		// In upside-down mode, every landing on Ground flips gravity again.
		if (gravityUpDown) 
		{
			if (collis.gameObject.CompareTag ("Ground"))
			{

				MoveGravity ();
			}
		}
		// A collision with anything, whatever its tag, ends the jump pose.
		jumpAnimFlag = false;
	}

	void OnCollisionExit2D (Collision2D collis)
	{

		if (collis.gameObject.CompareTag ("Ground"))
		{

			// This stays cleared until the next OnCollisionStay2D sets it again.
			isGround = false;
		}
	}

}
