/*
 * Holds only start and end orderings, for six modes from 0 to 5, with no point lists. Each case
 * puts 1 to 4 into both lists, once each. Any other mode leaves both lists empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class MathHard {

	public int mode;
	public List<int> startPosition = new List<int>();
	public List<int> endPosition = new List<int>();
	public MathHard(int mode)
	{
		this.mode = mode;

		if(mode == 0)
		{
			
			// Modes 0, 1 and 2 match MathEasy's modes 0, 1 and 2 exactly. For example, mode 0 is
			// start 2,1,4,3 and end 2,4,1,3.
			startPosition.Add(2);
			startPosition.Add(1);
			startPosition.Add(4);
			startPosition.Add(3);
			
			endPosition.Add(2);
			endPosition.Add(4);
			endPosition.Add(1);
			endPosition.Add(3);
			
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
			
			
		}else if (mode == 2)
		{
			startPosition.Add(3);
			startPosition.Add(4);
			startPosition.Add(1);
			startPosition.Add(2);
			
			endPosition.Add(2);
			endPosition.Add(4);
			endPosition.Add(1);
			endPosition.Add(3);
			
		}else if (mode == 3)
		{
			startPosition.Add(2);
			startPosition.Add(4);
			startPosition.Add(1);
			startPosition.Add(3);			
			
			endPosition.Add(2);
			endPosition.Add(1);
			endPosition.Add(4);
			endPosition.Add(3);
			
			
		}else if (mode == 4)
		{
			startPosition.Add(2);
			startPosition.Add(3);
			startPosition.Add(4);
			startPosition.Add(1);

			endPosition.Add(1);
			endPosition.Add(4);
			endPosition.Add(2);
			endPosition.Add(3);
			
		}else if (mode == 5)
		{
			// Mode 5 starts where mode 4 ends, 1,4,2,3, and ends 2,1,4,3, as mode 3 does.
			startPosition.Add(1);
			startPosition.Add(4);
			startPosition.Add(2);
			startPosition.Add(3);

			endPosition.Add(2);
			endPosition.Add(1);
			endPosition.Add(4);
			endPosition.Add(3);
			

		}
		
		
		
		
	}
}
