namespace CnControls 
{

	using UnityEngine;

	using System;



	/// <summary>

	/// Defines movement pattern.

	/// </summary>

	[Flags]

	public enum ControlMovementDirection

	{

		/// <summary>

		/// Movement along the X axis.

		/// </summary>

		Horizontal = 1,



		/// <summary>

		/// Movement along the Y axis.

		/// </summary>

		Vertical = 2,



		/// <summary>

		/// Movement along the both axes.

		/// </summary>

		Both = 3,

	}

}
