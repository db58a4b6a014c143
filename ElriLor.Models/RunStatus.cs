using System;

namespace ElriLor.Models
{
    /// <summary>
    /// Blog运行状态数据
    /// </summary>
    [Serializable]
    public class RunStatus
    {
        #region     构造函数
        /// <summary>
        /// Creating an instance starts the timer, because _beginTime is set by its field
        /// initializer.
        /// </summary>
        public RunStatus()
        {
        }
        #endregion

        #region 定义字段
        /// <summary>
        /// Captured once when the object is built; all elapsed-time values are measured from here.
        /// </summary>
        private DateTime _beginTime = DateTime.Now;
        private int _caches;
        private int _querys;
        private double _processTime;
        private double _memory;
        private string _baseQueryString;
        #endregion

        #region 公共属性

        /// <summary>
        /// 准备开始执行的时间
        /// </summary>
        public DateTime BeginTime
        {
            get { return _beginTime; }
            set { _beginTime = value; }
        }

        /// <summary>
        /// 使用的缓存量
        /// </summary>
        public int Caches
        {
            get { return _caches; }
            set { _caches = value; }
        }

        /// <summary>
        /// 读取数据库的次数
        /// </summary>
        public int Querys
        {
            get { return _querys; }
            set { _querys = value; }
        }

        /// <summary>
        /// 基础连接数据库的字符串
        /// </summary>
        public string BaseQueryString
        {
            get { return _baseQueryString; }
            set { _baseQueryString = value; }
        }

        /// <summary>
        /// 执行功能耗时
        /// </summary>
        public double ProcessTime
        {
            get
            {
                var ts = DateTime.Now - _beginTime;

                // Recomputed on every read from the whole minutes, Seconds and Milliseconds.
                // Example: 1 h 1 min 2 s 500 ms gives 3660 + 2 + 0.5 = 3662.5. A setter value is
                // replaced at the next read.
                _processTime = (int)ts.TotalMinutes * 60 + ts.Seconds + ts.Milliseconds / 1000.0;

                return _processTime;
            }
            set { _processTime = value; }
        }

        /// <summary>
        /// 占用的系统内存
        /// </summary>
        public double Memory
        {
            get
            {
                // Integer division truncates to whole MB before the *100/100.0, so 157,286,400
                // bytes gives 150.0. The value is read again on every get.
                _memory = Environment.WorkingSet / 1024 / 1024 * 100 / 100.0;
                return _memory;
            }
            set { _memory = value; }
        }
        #endregion

        #region 自定义函数

        /// <summary>
        /// 获取运行结束状态
        /// </summary>
        public void EndExecute()
        {
            // Same formula as ProcessTime; it only refreshes the stored field, and the getter
            // recomputes anyway.
            var ts = DateTime.Now - _beginTime;

            _processTime = (int)ts.TotalMinutes * 60 + ts.Seconds + ts.Milliseconds / 1000.0;
        }
        #endregion

    }
}
