/*
 * Declares an exception whose public constructors pass an optional message and inner exception
 * straight to the base Exception.
 */
using System;
using System.Runtime.Serialization;

namespace VELTALOR.Util.SolvaRel
{
	public class MirrorsNotAvailableException : Exception
	{
		/// <summary>
		/// The parameterless form sets no message, so the base class supplies its default text.
		/// </summary>
		public MirrorsNotAvailableException() { }
		public MirrorsNotAvailableException(string message) : base(message) { }
		public MirrorsNotAvailableException(string message, Exception inner) : base(message, inner) { }
		protected MirrorsNotAvailableException(SerializationInfo info, StreamingContext context) { }
	}
}
