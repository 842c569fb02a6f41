/*
 * Holds fixed board tables chosen by mode. The constructor matches one of eleven cases, 0 to 10,
 * and fills two four-entry orderings of the numbers 1 to 4, plus four point lists built from five
 * fixed positions. Nothing is computed; callers read the filled lists after construction. A mode
 * outside 0 to 10 matches no branch and leaves every list empty, so indexing any of them throws
 * ArgumentOutOfRangeException.
 */
using UnityEngine;
using System.Collections.Generic;

public class MathEasy {
	/// <summary>
	/// The mode is stored as passed in; its range is not checked.
	/// </summary>
	public int mode;
	/// <summary>
	/// In every case both lists hold each of 1 to 4 exactly once. Each mode's startPosition equals
	/// the previous mode's endPosition, and mode 10's end, 2,1,4,3, equals mode 0's start. For
	/// example, mode 0 ends 2,4,1,3 and mode 1 starts 2,4,1,3.
	/// </summary>
	public List<int> startPosition = new List<int>();
	public List<int> endPosition = new List<int>();

	/// <summary>
	/// All five points share z = -0.1 and form a cross. pos1 is lowest (y -13.29), pos3 highest (y
	/// 0.03), pos2 leftmost (x -14.52) and pos4 rightmost (x -0.025). pos5 sits near the centre:
	/// its x is close to pos1 and pos3, and its y equals pos4's -6.51.
	/// </summary>
	public Vector3 pos1 = new Vector3(-7.41f, -13.29f, -0.1f);
	public Vector3 pos2 = new Vector3(-14.52f, -6.79f, -0.1f);
	public Vector3 pos3 = new Vector3(-7.57f, 0.03f, -0.1f);
	public Vector3 pos4 = new Vector3(-0.025f, -6.51f, -0.1f);
	public Vector3 pos5 = new Vector3(-7.61f, -6.51f, -0.1f);

	/// <summary>
	/// Each case starts squareN with posN and then adds two or three more points, and a point may
	/// repeat (mode 0's square1 is pos1, pos2, pos1). Vector3 is a struct, so Add stores a copy,
	/// and later changes to pos1..pos5 do not reach these lists.
	/// </summary>
	public List<Vector3> square1 = new List<Vector3>();
	public List<Vector3> square2 = new List<Vector3>();
	public List<Vector3> square3 = new List<Vector3>();
	public List<Vector3> square4 = new List<Vector3>();
	public MathEasy(int mode)
	{
		// Field initializers run before this body, so pos1..pos5 already hold their values when
		// the branches below add them.
		this.mode = mode;
		
		if(mode == 0)
		{
			
			// Example, mode 0: startPosition is 2,1,4,3 and endPosition is 2,4,1,3. square3 gets
			// four points and the other three lists get three each.
			startPosition.Add(2);
			startPosition.Add(1);
			startPosition.Add(4);
			startPosition.Add(3);
			
			endPosition.Add(2);
			endPosition.Add(4);
			endPosition.Add(1);
			endPosition.Add(3);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos2);
			square1.Add(pos1);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos3);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos4);
			square3.Add(pos5);
			square3.Add(pos2);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos4);
			
			
		}else if(mode == 1)
		{

			startPosition.Add(2);
			startPosition.Add(4);
			startPosition.Add(1);
			startPosition.Add(3);
			
			endPosition.Add(3);
			endPosition.Add(4);
			endPosition.Add(1);
			endPosition.Add(2);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos5);
			square1.Add(pos4);
			
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos1);
			square2.Add(pos2);
			
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos2);
			square3.Add(pos3);
			
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos3);
			square4.Add(pos5);
			square4.Add(pos1);
			
		}else if (mode == 2)
		{

			// Mode 2 reuses mode 1's square1, square2 and square4, and its start and end are mode
			// 1's end and start swapped.
			startPosition.Add(3);
			startPosition.Add(4);
			startPosition.Add(1);
			startPosition.Add(2);
			
			endPosition.Add(2);
			endPosition.Add(4);
			endPosition.Add(1);
			endPosition.Add(3);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos5);
			square1.Add(pos4);
			
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos1);
			square2.Add(pos2);
			
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos4);
			square3.Add(pos3);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos3);
			square4.Add(pos5);
			square4.Add(pos1);
			
		}else if (mode == 3)
		{
			startPosition.Add(2);
			startPosition.Add(4);
			startPosition.Add(1);
			startPosition.Add(3);
			
			endPosition.Add(2);
			endPosition.Add(3);
			endPosition.Add(4);
			endPosition.Add(1);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos4);
			square1.Add(pos1);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos3);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos2);
			square3.Add(pos5);
			square3.Add(pos4);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos2);
			
		}else if (mode == 4)
		{

			startPosition.Add(2);
			startPosition.Add(3);
			startPosition.Add(4);
			startPosition.Add(1);
			
			endPosition.Add(4);
			endPosition.Add(2);
			endPosition.Add(3);
			endPosition.Add(1);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos4);
			square1.Add(pos5);
			square1.Add(pos2);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos3);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos2);
			square3.Add(pos1);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos4);
			
		}else if (mode == 5)
		{

			startPosition.Add(4);
			startPosition.Add(2);
			startPosition.Add(3);
			startPosition.Add(1);
			
			endPosition.Add(3);
			endPosition.Add(4);
			endPosition.Add(1);
			endPosition.Add(2);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos4);
			square1.Add(pos5);
			square1.Add(pos2);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos4);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos2);
			square3.Add(pos1);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos3);
			
		}else if(mode == 6)
		{

			startPosition.Add(3);
			startPosition.Add(4);
			startPosition.Add(1);
			startPosition.Add(2);
			
			endPosition.Add(1);
			endPosition.Add(4);
			endPosition.Add(2);
			endPosition.Add(3);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos3);
			square1.Add(pos4);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos3);
			square2.Add(pos2);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos4);
			square3.Add(pos1);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos3);
			
		}else if(mode == 7)
		{
			// Mode 7 is the only case whose four point lists all hold four points. Modes 6 and 8
			// give three to every list.
			startPosition.Add(1);
			startPosition.Add(4);
			startPosition.Add(2);
			startPosition.Add(3);
			
			endPosition.Add(4);
			endPosition.Add(1);
			endPosition.Add(3);
			endPosition.Add(2);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos4);
			square1.Add(pos5);
			square1.Add(pos2);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos4);
			square2.Add(pos1);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos2);
			square3.Add(pos5);
			square3.Add(pos4);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos5);
			square4.Add(pos3);
			
		}else if (mode == 8)
		{
			startPosition.Add(4);
			startPosition.Add(1);
			startPosition.Add(3);
			startPosition.Add(2);
			
			endPosition.Add(4);
			endPosition.Add(2);
			endPosition.Add(1);
			endPosition.Add(3);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos5);
			square1.Add(pos1);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos3);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos1);
			square3.Add(pos4);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos3);
			square4.Add(pos2);
			
		}else if (mode == 9)
		{
			startPosition.Add(4);
			startPosition.Add(2);
			startPosition.Add(1);
			startPosition.Add(3);
			
			endPosition.Add(4);
			endPosition.Add(2);
			endPosition.Add(3);
			endPosition.Add(1);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos5);
			square1.Add(pos1);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos2);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos2);
			square3.Add(pos5);
			square3.Add(pos4);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos5);
			square4.Add(pos3);
			
		}else if (mode == 10)
		{
			startPosition.Add(4);
			startPosition.Add(2);
			startPosition.Add(3);
			startPosition.Add(1);
			
			endPosition.Add(2);
			endPosition.Add(1);
			endPosition.Add(4);
			endPosition.Add(3);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos5);
			square1.Add(pos3);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos3);
			square2.Add(pos4);
			square2.Add(pos1);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos2);
			square3.Add(pos5);
			square3.Add(pos4);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos2);
			
		}
		
		
		
		
	}
}
