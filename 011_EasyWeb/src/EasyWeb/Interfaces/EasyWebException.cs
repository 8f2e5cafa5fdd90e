using System;

namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Исключительная ситуация, возникающая в бизнес-логике системы
    /// </summary>
    [Serializable]
    public class EasyWebException : EasyWebBaseException
    {
        /// <summary>
        /// Создает экземпляр класса <see cref="EasyWebException"/>
        /// </summary>
        public EasyWebException()
        {
            
        }

        /// <summary>
        /// Создает экземпляр класса <see cref="EasyWebException"/>
        /// </summary>
        /// <param name="message">
        /// Текст сообщения исключительной ситуации
        /// </param>
        public EasyWebException(string message)
            : base(message)
        {
           
        }

        /// <summary>
        /// Создает экземпляр класса <see cref="EasyWebException"/>
        /// </summary>
        /// <param name="message">
        /// Текст сообщения исключительной ситуации
        /// </param>
        /// <param name="innerException">
        /// Внутреннее исключение
        /// </param>
        public EasyWebException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
