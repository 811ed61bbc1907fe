using System;
using System.Runtime.Serialization;

namespace Jalterex 
{
	/// <summary>
	/// Serializable together with the protected serialization constructor, so instances can be
	/// serialized across remoting or AppDomain boundaries. Subclasses need the same constructor, as
	/// PersistenceException has.
	/// </summary>
	[Serializable]
	public class BaseException : ApplicationException
	{

		#region Constructors

		/// <summary>
		/// Конструктор по умолчанию.
		/// </summary>
		public BaseException() : base()
		{
		}

		/// <summary>
		/// Конструктор принимающий сообщение ошибки при создании объекта.
		/// </summary>
		/// <param name="message">Сообщение об ошибке.</param>
		public BaseException(string message): base(message)
		{
		}

		/// <summary>
		/// Конструктор принимающий обьект ошибки и сообщение ошибки при создании объекта.
		/// </summary>
		/// <param name="message">Сообщение об ошибке.</param>
		/// <param name="innerException">Параметр задает ссылку на обьет ошибки.</param>
		public BaseException(string message, Exception innerException) : base (message, innerException)
		{
		}

		/// <summary>
		/// Специальный конструктор для сериализации данных
		/// </summary>
		/// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
		protected BaseException(SerializationInfo info, StreamingContext context) 
			: base( info, context )
		{
		}

		#endregion
	}
}
