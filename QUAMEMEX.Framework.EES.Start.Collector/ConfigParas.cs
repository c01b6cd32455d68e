namespace QUAMEMEX.Framework.Public.Other
{
    /// <summary>
    /// 配置参数
    /// </summary>
    public class ConfigParas
    {
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// 服务器端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 系统名称
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// 采集文件的保存目录
        /// </summary>
        public string SavePath { get; set; }

        /// <summary>
        /// 采集完成后是否删除设备上的文件（"true" 时删除，不分大小写）
        /// </summary>
        public string CompleteAutoDelete { get; set; }
    }
}
