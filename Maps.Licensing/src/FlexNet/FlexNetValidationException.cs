using ULM.FlexNet;
using System;

namespace Maps.Licensing.FlexNet
{
	/// <summary>
	/// An exception that is thrown if a license validation failed.
	/// </summary>
	class FlexNetValidationException : Exception
	{
		/// <summary>
		/// The error name from FlexNet, which may be null.
		/// </summary>
		public string ErrorCode { get; private set; }
		internal FlexNetValidationException(string message, string errorCode, Exception e) : base(message, e)
		{
			this.ErrorCode = errorCode;
		}
	}
}
