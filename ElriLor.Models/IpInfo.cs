/*
 * Describes one IP range with an id, a start value, an end value, a country and a city or region.
 * It is a plain holder with a parameterless and a full constructor, and no check keeps Ip1 at or
 * below Ip2.
 */
namespace ElriLor.Models
{

    /// <summary>
    /// IP实体
    /// </summary>
    public class IpInfo
    {
        #region 构造函数

        /// <summary>
        /// Leaves the id and both bounds at 0 and both strings null.
        /// </summary>
        public IpInfo()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">IPid</param>
        /// <param name="ip1">开始IP</param>
        /// <param name="ip2">结束IP</param>
        /// <param name="country">国家</param>
        /// <param name="city">所在城市</param>
        public IpInfo(int id, double ip1, double ip2, string country, string city)
        {
            _id = id;
            _ip1 = ip1;
            _ip2 = ip2;
            _country = country;
            _city = city;
        }
        #endregion

        #region 定义字段
        private int _id;
        /// <summary>
        /// A double stores whole numbers up to 2^53 exactly, so a bound such as 123456789 keeps its
        /// exact value; fractional values are accepted as well.
        /// </summary>
        private double _ip1;
        private double _ip2;
        private string _country;
        private string _city;
        #endregion

        #region 公共属性
        /// <summary>
        /// ip id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 起始IP
        /// </summary>
        public double Ip1
        {
            get { return _ip1; }
            set { _ip1 = value; }
        }

        /// <summary>
        /// 结束IP
        /// </summary>
        public double Ip2
        {
            get { return _ip2; }
            set { _ip2 = value; }
        }

        /// <summary>
        /// 国家
        /// </summary>
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }

        /// <summary>
        /// 区域
        /// </summary>
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
        #endregion
    }
}
