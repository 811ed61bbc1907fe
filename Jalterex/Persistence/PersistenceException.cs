using System;
using System.Runtime.Serialization;

namespace Jalterex.Persistence
{
	/// <summary>
	/// Описывает ошибку хранения информации
	/// </summary>
	[Serializable]
	public class PersistenceException : BaseException
	{
		#region Constructors

		/// <summary>
		/// Конструктор по умолчанию.
		/// </summary>
		public PersistenceException() : base()
		{
		}

		/// <summary>
		/// Конструктор принимающий сообщение ошибки при создании объекта.
		/// </summary>
		/// <param name="message">Сообщение об ошибке.</param>
		public PersistenceException(string message): base(message)
		{
		}

		/// <summary>
		/// Конструктор принимающий объект ошибки и сообщение ошибки при создании объекта.
		/// </summary>
		/// <param name="message">Сообщение об ошибке.</param>
		/// <param name="innerException">Параметр задает ссылку на объект ошибки.</param>
		public PersistenceException(string message, Exception innerException) : base (message, innerException)
		{
		}

		/// <summary>
		/// Специальный конструктор для сериализации данных
		/// </summary>
		/// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
		protected PersistenceException(SerializationInfo info, StreamingContext context) 
			: base( info, context )
		{
		}

		#endregion
	}
}
