/*
 * Holds one validation result: its message type, the object that was validated, the property
 * concerned and the message text, all set once by the constructor.
 */
namespace Welteren.Utils.Common.Validation
{
    public class ValidationMessage
	{
        public static readonly ValidationMessage Success;
        public MessageType Type { get; private set; }
		public object ValidationObject { get; private set; }
		public string Message { get; private set; }
		public string PropertyName { get; private set; }
		
		/// <summary>
		/// Arguments go in the order type, object, property name, message; both strings share a
		/// type, so swapping them still compiles.
		/// </summary>
		public ValidationMessage(MessageType type, object @object, string propertyName, string message)
		{
			Type = type;
			ValidationObject = @object;
			Message = message;
            PropertyName = propertyName;
		}
	}
}
