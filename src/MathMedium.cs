/*
 * Fills the same kind of tables as the easy class. The constructor matches one of eleven modes, 0
 * to 10, fills startPosition and endPosition with orderings of 1 to 4, and builds four point lists
 * from five fixed positions. Here each point list holds four to six points. A mode outside that
 * range leaves all six lists empty. In every case squareN begins with posN, and each mode's
 * endPosition differs from its own startPosition.
 */
using UnityEngine;
using System.Collections.Generic;

public class MathMedium {
	/// <summary>
	/// The mode is stored as given; only values 0 to 10 fill anything.
	/// </summary>
	public int mode;
	/// <summary>
	/// Each mode's startPosition equals the previous mode's endPosition: mode 0 ends 3,4,1,2 and
	/// mode 1 starts 3,4,1,2. Mode 10 ends 2,1,4,3, which is mode 0's start, so the chain closes
	/// into a cycle.
	/// </summary>
	public List<int> startPosition = new List<int>();
	public List<int> endPosition = new List<int>();

	/// <summary>
	/// These hold the same numbers as MathEasy's points but are separate fields, so editing one
	/// class's positions does not move the other's.
	/// </summary>
	public Vector3 pos1 = new Vector3(-7.41f, -13.29f, -0.1f);
	public Vector3 pos2 = new Vector3(-14.52f, -6.79f, -0.1f);
	public Vector3 pos3 = new Vector3(-7.57f, 0.03f, -0.1f);
	public Vector3 pos4 = new Vector3(-0.025f, -6.51f, -0.1f);
	public Vector3 pos5 = new Vector3(-7.61f, -6.51f, -0.1f);

	/// <summary>
	/// Example lengths: mode 0 gives 5, 5, 5 and 6 points; mode 3 gives 5, 5, 5 and 4.
	/// </summary>
	public List<Vector3> square1 = new List<Vector3>();
	public List<Vector3> square2 = new List<Vector3>();
	public List<Vector3> square3 = new List<Vector3>();
	public List<Vector3> square4 = new List<Vector3>();
	public MathMedium(int mode)
	{
		// Field initializers have already set pos1..pos5, and each Add below stores a copy of the
		// Vector3 value.
		this.mode = mode;
		
		if(mode == 0)
		{
			
			// Mode 0's square4 has six points, pos4, pos1, pos4, pos3, pos5, pos1, so it visits
			// pos4 and pos1 twice each.
			startPosition.Add(2);
			startPosition.Add(1);
			startPosition.Add(4);
			startPosition.Add(3);
			
			endPosition.Add(3);
			endPosition.Add(4);
			endPosition.Add(1);
			endPosition.Add(2);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos2);
			square1.Add(pos1);
			square1.Add(pos5);
			square1.Add(pos4);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos3);
			square2.Add(pos1);
			square2.Add(pos3);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos4);
			square3.Add(pos5);
			square3.Add(pos1);
			square3.Add(pos2);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos4);
			square4.Add(pos3);
			square4.Add(pos5);
			square4.Add(pos1);
			
			
		}else if(mode == 1)
		{
			startPosition.Add(3);
			startPosition.Add(4);
			startPosition.Add(1);
			startPosition.Add(2);
			
			endPosition.Add(2);
			endPosition.Add(1);
			endPosition.Add(4);
			endPosition.Add(3);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos5);
			square1.Add(pos4);
			square1.Add(pos1);
			square1.Add(pos4);

			
			//--square2
			square2.Add(pos2);
			square2.Add(pos1);
			square2.Add(pos2);	
			square2.Add(pos3);
			
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos2);
			square3.Add(pos3);
			square3.Add(pos5);
			square3.Add(pos2);
			
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos3);
			square4.Add(pos4);
			square4.Add(pos2);
			square4.Add(pos1);

			
		}else if (mode == 2)
		{
			startPosition.Add(2);
			startPosition.Add(1);
			startPosition.Add(4);
			startPosition.Add(3);

			
			endPosition.Add(1);
			endPosition.Add(3);
			endPosition.Add(2);
			endPosition.Add(4);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos2);
			square1.Add(pos5);
			square1.Add(pos4);
			square1.Add(pos3);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos3);
			square2.Add(pos2);
			square2.Add(pos1);
			
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos4);
			square3.Add(pos1);
			square3.Add(pos5);
			square3.Add(pos4);
			
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos2);
			square4.Add(pos3);
			square4.Add(pos2);
			
		}else if (mode == 3)
		{
			startPosition.Add(1);
			startPosition.Add(3);
			startPosition.Add(2);
			startPosition.Add(4);
			
			endPosition.Add(4);
			endPosition.Add(2);
			endPosition.Add(3);
			endPosition.Add(1);

			
			//--square1
			square1.Add(pos1);
			square1.Add(pos2);
			square1.Add(pos5);
			square1.Add(pos3);
			square1.Add(pos4);

			
			//--square2
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos1);
			square2.Add(pos4);
			square2.Add(pos3);

			
			//--square3
			square3.Add(pos3);
			square3.Add(pos4);
			square3.Add(pos3);
			square3.Add(pos5);
			square3.Add(pos2);

			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos2);
			square4.Add(pos1);
			
			
		}else if (mode == 4)
		{
			startPosition.Add(4);
			startPosition.Add(2);
			startPosition.Add(3);
			startPosition.Add(1);

			endPosition.Add(4);
			endPosition.Add(3);
			endPosition.Add(2);
			endPosition.Add(1);
			
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos2);
			square1.Add(pos3);
			square1.Add(pos4);
			square1.Add(pos1);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos3);
			square2.Add(pos2);
			square2.Add(pos5);
			square2.Add(pos3);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos4);
			square3.Add(pos1);
			square3.Add(pos2);
			square3.Add(pos5);
			square3.Add(pos2);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos5);
			square4.Add(pos1);
			square4.Add(pos4);
			
			
		}else if (mode == 5)
		{

			startPosition.Add(4);
			startPosition.Add(3);
			startPosition.Add(2);
			startPosition.Add(1);

			endPosition.Add(1);
			endPosition.Add(4);
			endPosition.Add(2);
			endPosition.Add(3);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos4);
			square1.Add(pos1);
			square1.Add(pos5);
			square1.Add(pos2);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos3);
			square2.Add(pos5);
			square2.Add(pos1);
			square2.Add(pos4);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos5);
			square3.Add(pos1);
			square3.Add(pos2);
			square3.Add(pos5);
			square3.Add(pos3);

			//--square4
			square4.Add(pos4);
			square4.Add(pos3);
			square4.Add(pos2);
			square4.Add(pos5);
			square4.Add(pos4);
			square4.Add(pos1);
			
		}else if(mode == 6)
		{

			startPosition.Add(1);
			startPosition.Add(4);
			startPosition.Add(2);
			startPosition.Add(3);

			endPosition.Add(3);
			endPosition.Add(4);
			endPosition.Add(2);
			endPosition.Add(1);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos4);
			square1.Add(pos3);
			square1.Add(pos5);
			square1.Add(pos4);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos1);
			square2.Add(pos5);
			square2.Add(pos3);
			square2.Add(pos2);
			
			//--square3
			square3.Add(pos3);
			// This square3 is identical to mode 5's. Modes 7 and 10 share its first five points
			// and differ only in the sixth.
			square3.Add(pos5);
			square3.Add(pos1);
			square3.Add(pos2);
			square3.Add(pos5);
			square3.Add(pos3);
			
			//--square4
			square4.Add(pos4);
			square4.Add(pos3);
			square4.Add(pos5);
			square4.Add(pos2);
			square4.Add(pos1);

			
		}else if(mode == 7)
		{
			startPosition.Add(3);
			startPosition.Add(4);
			startPosition.Add(2);
			startPosition.Add(1);
			
			endPosition.Add(1);
			endPosition.Add(3);
			endPosition.Add(4);
			endPosition.Add(2);

			
			//--square1
			square1.Add(pos1);
			square1.Add(pos4);
			square1.Add(pos3);
			square1.Add(pos5);
			square1.Add(pos2);
			
			//--square2
			square2.Add(pos2);
			square2.Add(pos1);
			square2.Add(pos5);
			square2.Add(pos4);
			square2.Add(pos3);

			
			//--square3
			square3.Add(pos3);
			square3.Add(pos5);
			square3.Add(pos1);
			square3.Add(pos2);
			square3.Add(pos5);
			square3.Add(pos4);

			
			//--square4
			square4.Add(pos4);
			// This square4 is the same five points as mode 6's square4.
			square4.Add(pos3);
			square4.Add(pos5);
			square4.Add(pos2);
			square4.Add(pos1);


			
		}else if (mode == 8)
		{
			// Mode 8 starts where mode 7 ends, 1,3,4,2, and ends 3,4,2,1, the same ordering mode 6
			// ends with.
			startPosition.Add(1);
			startPosition.Add(3);
			startPosition.Add(4);
			startPosition.Add(2);

			
			endPosition.Add(3);
			endPosition.Add(4);
			endPosition.Add(2);
			endPosition.Add(1);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos3);
			square1.Add(pos2);
			square1.Add(pos5);
			square1.Add(pos4);

			
			//--square2
			square2.Add(pos2);
			square2.Add(pos3);
			square2.Add(pos5);
			square2.Add(pos2);
			square2.Add(pos1);
			
			//--square3
			square3.Add(pos3);
			square3.Add(pos5);
			square3.Add(pos4);
			square3.Add(pos2);
			square3.Add(pos3);
			square3.Add(pos2);

			//--square4
			square4.Add(pos4);
			square4.Add(pos3);
			square4.Add(pos5);
			square4.Add(pos1);
			square4.Add(pos3);
			
			
		}else if (mode == 9)
		{
			startPosition.Add(3);
			startPosition.Add(4);
			startPosition.Add(2);
			startPosition.Add(1);
			
			endPosition.Add(4);
			endPosition.Add(3);
			endPosition.Add(2);
			endPosition.Add(1);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos2);
			square1.Add(pos5);
			square1.Add(pos3);
			square1.Add(pos2);

			
			//--square2
			square2.Add(pos2);
			square2.Add(pos3);
			square2.Add(pos5);
			square2.Add(pos4);
			square2.Add(pos1);

			
			//--square3
			square3.Add(pos3);
			square3.Add(pos2);
			square3.Add(pos1);
			square3.Add(pos4);
			square3.Add(pos5);
			square3.Add(pos3);

			
			//--square4
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos5);
			square4.Add(pos3);
			square4.Add(pos4);

			
		}else if (mode == 10)
		{
			startPosition.Add(4);
			startPosition.Add(3);
			startPosition.Add(2);
			startPosition.Add(1);
			
			endPosition.Add(2);
			endPosition.Add(1);
			endPosition.Add(4);
			endPosition.Add(3);
			
			//--square1
			square1.Add(pos1);
			square1.Add(pos4);
			square1.Add(pos3);
			square1.Add(pos5);
			square1.Add(pos3);

			//--square2
			square2.Add(pos2);
			square2.Add(pos1);
			square2.Add(pos5);
			square2.Add(pos3);
			square2.Add(pos4);

			//--square3
			square3.Add(pos3);
			square3.Add(pos5);
			square3.Add(pos1);
			square3.Add(pos2);
			square3.Add(pos5);
			square3.Add(pos1);

			//--square4
			square4.Add(pos4);
			square4.Add(pos3);
			square4.Add(pos4);
			square4.Add(pos1);
			square4.Add(pos2);

			
		}
		
		
		
		
	}
}
