/*
 * Plain data holders for reported items: Record carries a category and message, RangedRecord adds
 * a value with its min and max, and FixRecord adds a callback, the object it is passed, button
 * labels and a completion flag.
 */
using Assets.OVR.Scripts;
using UnityEngine;

namespace Assets.OVR.Scripts
{
	/// <summary>
	/// Fix callback of a FixRecord; it acts on the record's target object.
	/// </summary>
	public delegate void FixMethodDelegate(Object obj);

    public class Record
	{
		public string category;
		public string message;

		public Record(string cat, string msg)
		{
			category = cat;
			message = msg;
		}
	}

	public class RangedRecord : Record
	{
		public float value;
		public float min;
		public float max;

		public RangedRecord(string cat, string msg, float val, float minVal, float maxVal) : base(cat, msg)
		{
			value = val;
			min = minVal;
			max = maxVal;
		}
	}

	public class FixRecord : Record
	{
		public FixMethodDelegate fixMethod;
		public Object targetObject;
		public string[] buttonNames;
		public bool complete;

		public FixRecord(string cat, string msg, FixMethodDelegate fix, Object target, string[] buttons) : base(cat, msg)
		{
			buttonNames = buttons;
			fixMethod = fix;
			targetObject = target;
			// A new FixRecord always starts incomplete, and building one never runs its fix.
			complete = false;
		}
	}
}
