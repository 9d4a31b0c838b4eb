using UnityEngine;
using System;

[Serializable]
public class StartGame : MonoBehaviour
{
	public void Awake ()
	{
		// Needs a TetrisGod on this same object.
		TetrisGod script = GetComponent<TetrisGod>();
		script.CreateBlock();  // Create the first falling block
	}
}
