/*
 * Declares an empty Passenger class that has only a parameterless constructor.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class Passenger
	{
		public Passenger ()
		{
		}
	}
}
