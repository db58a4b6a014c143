namespace ElriLor.Models
{
    /// <summary>
    /// 异常实体
    /// </summary>
    public class ExceptionInfo
    {
        /// <summary>
        /// Exception fields; none are set by the parameterless constructor.
        /// </summary>
        private int _value;
        private string _title;
        private string _exception;
        private string _message;

        public ExceptionInfo()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="value">错误态 1,2,3,4</param>
        /// <param name="exception">具体异常信息</param>
        public ExceptionInfo(int value, string exception)
        {
            _value = value;
            _exception = exception;
        }

        /// <summary>
        /// Passes null as the exception text and the message as the friendly description.
        /// </summary>
        public ExceptionInfo(int value, string title, string message)
            : this(value, title, null, message)
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="value">错误态 1,2,3,4</param>
        /// <param name="title">异常标题</param>
        /// <param name="exception">异常具体信息</param>
        /// <param name="description">异常友好提示</param>
        public ExceptionInfo(int value, string title, string exception, string description)
            : this(value, title)
        {
            // The chained two-argument constructor stores title as the exception text; the title
            // and the exception text are set here.
            _title = title;
            _message = description;
            _exception = exception;
        }


        /// <summary>
        /// 错误态
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// 具体异常信息
        /// </summary>
        public string Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        /// <summary>
        /// 友好提示
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }


    }
}
