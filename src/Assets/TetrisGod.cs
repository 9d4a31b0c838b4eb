using UnityEngine;
using System;

// The God of Tetris controls the spawning of the falling blocks.

[Serializable]
public class TetrisGod : MonoBehaviour
{ 
    public Transform linepiece;  // ____  blocks
    public Transform squiggely;  // |__   blocks
    public Transform lBlock;     // |     blocks
    public Transform square;     //  []   blocks
    public Transform tBlock;     // |_|   blocks

	public Vector3 startPosition = new Vector3(0, 150, 0);
	
	public Transform CreateBlock ()
	{
		// rotates the generated block to create the full variety of blocks, just flipping it upside down.
		Quaternion rotation = Quaternion.identity;  
        // The seed is milliseconds since level load, for example 2.5 s gives 2500, so two spawns
        // in one millisecond get identical choices.
        UnityEngine.Random.seed = (int)(Time.timeSinceLevelLoad * 1000);
        float shape = UnityEngine.Random.value;
        if ( shape < 0.5f) 
            rotation = Quaternion.AngleAxis(180, Vector3.up);   // rotate the object to get all standard tetris blocks
        
        
        // shape determines the block shape returned 
        shape = UnityEngine.Random.value;
        // Five equal bands of 0.2 each; a value of exactly 1 goes to tBlock.
        if ( shape < 0.2f) 
            return (Transform)Instantiate(linepiece, startPosition, rotation);
        else if (shape < 0.4f)
            return (Transform)Instantiate(squiggely, startPosition, rotation);
        else if (shape < 0.6f)
            return (Transform)Instantiate(lBlock, startPosition, rotation);
        else if (shape < 0.8f)
            return (Transform)Instantiate(square, startPosition, rotation);
        else
            return (Transform)Instantiate(tBlock, startPosition, rotation);
	}
} 
