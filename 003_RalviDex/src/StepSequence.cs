/*
 * Holds a lazily created list of integer steps whose reported Length depends on State, counting an
 * implicit leading zero entry when expanded.
 */
using System.Collections.Generic;

public struct StepSequence
{
	private List<int> steps;

	internal int Origin;

	internal int Cursor;

	internal int Marker;

	public StepState State;

	public StepSequence(int origin)
	{
		steps = null;
		State = StepState.Expanded;
		Origin = origin;
		Cursor = 0;
		Marker = 0;
	}

	public List<int> Steps
	{
		get
		{
			// Allocation happens on first read; as this is a struct, a copy that reads Steps gets
			// its own list.
			if (steps == null)
			{
				steps = new List<int>();
			}
			return steps;
		}
	}

	public int Length
	{
		get
		{
			switch (State)
			{
			default:
				return 0;
			case StepState.Expanded:
				if (steps == null)
				{
					return 1;
				}
				// With steps {3,7}, Length is 3: the implicit zero plus two stored steps.
				return steps.Count + 1;
			case StepState.Collapsed:
				return 1;
			case StepState.Hidden:
				return 0;
			}
		}
	}

	internal int GetStep(int index)
	{
		if (index == 0)
		{
			return 0;
		}
		return Steps[index - 1];
	}

	internal int GetRemaining(int index, System.Collections.ICollection stepList)
	{
		if (Length <= 0)
		{
			return 0;
		}
		if (index != Length - 1)
		{
			return Steps[index] - 1;
		}
		return stepList.Count - 1;
	}

	public int FindIndexAbove(int value)
	{
		if (steps != null && steps.Count != 0)
		{
			int result = 0;
			// Stops at the first step above value; with {2,5,9} and value 5 this returns 2.
			while (result < steps.Count && steps[result] <= value)
			{
				result++;
			}
			return result;
		}
		return 0;
	}
}
