/*
 * Exception subclass with no members of its own; its four constructors pass message, inner
 * exception or serialization data straight to System.Exception.
 */
using System;

namespace Drarira.Mass.Platform
{
	public class MassExpressionException :Exception
	{
		public MassExpressionException() :base() 
		{}
		
		public MassExpressionException(string message) : base(message)
		{}

		public MassExpressionException(string message, Exception inner):base(message,inner)
		{}

		/// <summary>
		/// Deserialization constructor; the base class rebuilds message and inner exception from
		/// info.
		/// </summary>
		protected MassExpressionException(System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context) : base(info,context)
		{}	
	}
}
