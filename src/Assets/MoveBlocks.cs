using UnityEngine;
using System;


[Serializable]
public class MoveBlocks : MonoBehaviour
{
	public bool moveable = true;

	public void Update()
	{
		// Move the object along a world axis:
		Vector3 position = this.transform.position;
		// Pin the block to the z = 0 plane every frame so it stays on the board.
		position.z = 0;
		this.transform.position = position;
		if (moveable)
		{
			if (Input.GetButtonDown("Horizontal"))
			{
				float horizontal = Input.GetAxisRaw ("Horizontal");
				// GetAxisRaw gives -1, 0 or 1, so one press shifts 5 units along world x.
				Vector3 worldMove = new Vector3(5*horizontal, 0, 0);
			   	Quaternion inverse = Quaternion.Inverse(transform.rotation);  // transform the rotation of the world frame into the frame of the object
			    transform.Translate(inverse*worldMove);  // rotate the world direction into the object's frame of reference, then travel along that joint
			}
			else if (Input.GetButtonDown("Vertical"))
			{ 
				float vertical = Input.GetAxisRaw ("Vertical");
				transform.Rotate(0, 0, 90*vertical);
			}
			else if (Input.GetButtonDown("Jump"))
			{
			    Quaternion inverse = Quaternion.Inverse(transform.rotation);  // transform the rotation of the world frame into the frame of the object
			    rigidbody.AddForce(inverse*(transform.up*-20000)); // add's a force to make the block fall quickly, where the direction is in the object's frame of reference
			}
		}
	}

	public void OnCollisionEnter(Collision collisionInfo)
	{
		// Only the first contact spawns the next block; the large mass makes the landed block hard
		// to shove.
		if (moveable)
		{
			TetrisGod script = GetComponent<TetrisGod>();
			script.CreateBlock();
			rigidbody.mass = 1000;
		}
		moveable = false;  // the object stops being moveable and becomes the platform to catch incoming blocks
	}
   
	public void OnBecameInvisible()
	{ 
		Destroy(gameObject);
		// Destroy waits until the end of the frame, so a block lost while still falling can still
		// spawn its replacement.
		if (moveable)
		{
			TetrisGod script = GetComponent<TetrisGod>();
			script.CreateBlock();
		}
	}
} 
